/*
 * Command-line example that subscribes subError to pevtError on a new cls0311VJ04, then prints
 * what pdblCalc returns for the first three arguments; any error is printed as its code and
 * message.
 */
using System;

namespace _0311VJ04
{
    /// <summary>
    /// cls0311VJ04 の使用例です: Example0311VJ04.exe 数値1 数値2 演算子
    /// </summary>
    public class Example0311VJ04
    {
        public static void Main(String[] args)
        {
            // UTF-8 with no byte-order mark, so the Japanese error messages are written as UTF-8.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            cls0311VJ04 cls0311VJ0401 = new cls0311VJ04();
            cls0311VJ0401.pevtError += new cls0311VJ04.ErrorEventHandler(subError);
            Console.WriteLine(cls0311VJ0401.pdblCalc(args[0], args[1], args[2]));
        }

        private static void subError(int intError, string strError) //pevtError イベントの処理
        {
            Console.WriteLine(intError + " " + strError);
        }
    }
}
