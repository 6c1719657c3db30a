/*
 * Performs one arithmetic step on two doubles, chosen by matching a full-width operator symbol;
 * the form's calculate button passes its drop-down text as that symbol.
 */
using System.Windows.Forms;

namespace _0311VJ02
{
    public class cls0311VJ02 //クラスの定義
    {
        public virtual double pdblCalc(double vdblNum1, double vdblNum2, string vstrTerm) //2つの数値を演算するメソッド
        {
            // Stays 0 when no symbol matches, so the warning case returns 0.
            double dblCalc = 0;
            if (string.Compare(vstrTerm, "＋") == 0) //演算子が「＋」の場合
            {
                dblCalc = vdblNum1 + vdblNum2;
            }
            else if (string.Compare(vstrTerm, "－") == 0) //演算子が「－」の場合
            {
                dblCalc = vdblNum1 - vdblNum2;
            }
            else if (string.Compare(vstrTerm, "×") == 0) //演算子が「×」の場合
            {
                dblCalc = vdblNum1 * vdblNum2;
            }
            else if (string.Compare(vstrTerm, "÷") == 0) //演算子が「÷」の場合
            {
                // Double division does not throw: 1 ÷ 0 gives positive infinity and 0 ÷ 0 gives
                // NaN.
                dblCalc = vdblNum1 / vdblNum2;
            }
            else
            {
                MessageBox.Show("演算子を選択してください。", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return dblCalc;
        }
    }
}
