/*
 * Computes a two-operand arithmetic result from text inputs and an operator symbol, reporting bad
 * input through an error event instead of throwing. pdblCalc parses both numbers, chooses the
 * operation by matching full-width operator symbols, and calls OnError with a numeric code when
 * parsing or matching fails; subscribers attach through pevtError, which wraps a private event
 * field.
 */
namespace _0311VJ04
{
    public class cls0311VJ04
    {
        public delegate void ErrorEventHandler(int intError, string strError);
        private event ErrorEventHandler merrError;

        /// <summary>
        /// Define an event raised when a class encounters a recoverable error.
        /// </summary>
        public virtual event ErrorEventHandler pevtError
        {
            add { merrError += value; }
            remove { merrError -= value; }
        }

        /// <summary>
        /// Raise the error event.
        /// </summary>
        public virtual void OnError(System.Int32 intError, System.String strError)
        {
            // The null check skips raising when no handler is attached.
            if (merrError != null) { merrError(intError, strError); }
        }

        public virtual double pdblCalc(System.String vstrNum1, System.String vstrNum2, System.String vstrTerm)
        {
            // Stays 0 and is returned after any reported error, so a 0 result alone doesn't show
            // success.
            double dblCalc = 0;

            try
            {
                double num1 = System.Convert.ToDouble(vstrNum1);
                // The nested try lets code 1 mean the first number failed to parse and code 2 the
                // second.
                try
                {
                    double num2 = System.Convert.ToDouble(vstrNum2);
                    if (string.Compare(vstrTerm, "＋") == 0)
                    {
                        dblCalc = num1 + num2;
                    }
                    else if (string.Compare(vstrTerm, "－") == 0)
                    {
                        dblCalc = num1 - num2;
                    }
                    else if (string.Compare(vstrTerm, "×") == 0)
                    {
                        dblCalc = num1 * num2;
                    }
                    else if (string.Compare(vstrTerm, "÷") == 0)
                    {
                        // Double division doesn't throw on a zero divisor; "1" and "0" give
                        // positive infinity.
                        dblCalc = num1 / num2;
                    }
                    else
                    {
                        // Code 3 means the operator matched none of the four symbols.
                        OnError(3, "演算子を選択してください。");
                    }
                }
                catch (System.Exception)
                {
                    OnError(2, "数値を指定してください。");
                }

            }
            catch (System.Exception)
            {
                OnError(1, "数値を指定してください。");
            }

            return dblCalc;
        }
    }
}
