/*
 * Shared xUnit tests run against two WinForms calculator windows through the abstract FormTests
 * base, whose constructor shows the given form and whose Dispose disposes it. Controls are found
 * by name among the form's direct children, so each form must use the names txtNum1, txtNum2,
 * cboTerm, cmdCalc and txtAns. Calc runs a calculation and counts the modal warnings, closing each
 * one from a timer. Parallel runs are disabled for the assembly, as the tests share the UI thread
 * and Application.OpenForms.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // Drives each calculator window as a user would: shown, its controls found by name.
    public abstract class FormTests : IDisposable
    {
        private readonly Form form;
        /// <summary>
        /// Expected txtAns text after a calculation with no operator chosen; null means the
        /// previous answer stays.
        /// </summary>
        private readonly string answerWithoutOperator;

        protected FormTests(Form form, string answerWithoutOperator)
        {
            this.form = form;
            this.answerWithoutOperator = answerWithoutOperator;
            form.Show();
            // Processes pending messages so the shown window is ready before a test touches it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private Control Find(string name)
        {
            // Only direct children are searched; a control nested in a container would give null.
            return form.Controls[name];
        }

        // Fills the boxes, picks the operator (null for none), clicks 計算 and returns how many
        // warnings were shown; each one is closed by a timer, as the MessageBox is modal.
        private int Calc(string num1, string num2, string term)
        {
            Find("txtNum1").Text = num1;
            Find("txtNum2").Text = num2;
            ComboBox cboTerm = (ComboBox)Find("cboTerm");
            // An item that is not in the list also gives -1, which clears the selection.
            cboTerm.SelectedIndex = term == null ? -1 : cboTerm.Items.IndexOf(term);
            // Moves focus to the button as a real click would, since PerformClick does not move
            // it.
            form.ActiveControl = Find("cmdCalc");
            int warnings = 0;
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal loop
            // of any MessageBox the click opens.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Any open window other than the form under test counts as a warning; each
                        // tick closes one, so two warnings take two ticks.
                        if (open != form)
                        {
                            warnings++;
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                ((Button)Find("cmdCalc")).PerformClick();
            }
            return warnings;
        }

        [Fact]
        public void FourOperators()
        {
            Assert.Equal(0, Calc("12.5", "4", "＋"));
            Assert.Equal("16.5", Find("txtAns").Text);
            Calc("12.5", "4", "－");
            Assert.Equal("8.5", Find("txtAns").Text);
            Calc("12.5", "4", "×");
            Assert.Equal("50", Find("txtAns").Text);
            Calc("12.5", "4", "÷");
            Assert.Equal("3.125", Find("txtAns").Text);
        }

        [Fact]
        public void Warnings()
        {
            // Sets a known answer, 12.5 - 4 = 8.5, so the checks below can show that a warning
            // leaves txtAns unchanged.
            Calc("12.5", "4", "－");
            Assert.Equal(1, Calc("", "4", "＋"));
            // After a warning, focus returns to the box holding the bad value.
            Assert.Same(Find("txtNum1"), form.ActiveControl);
            Assert.Equal("8.5", Find("txtAns").Text);
            Assert.Equal(1, Calc("1", "x", "＋"));
            Assert.Same(Find("txtNum2"), form.ActiveControl);
            Assert.Equal("8.5", Find("txtAns").Text);
            Assert.Equal(1, Calc("1", "2", null));
            // Form 01 keeps 8.5 when no operator is chosen; form 02 writes 0.
            Assert.Equal(answerWithoutOperator ?? "8.5", Find("txtAns").Text);
        }

        private bool Swallowed(string text, char key)
        {
            Control txtNum1 = Find("txtNum1");
            txtNum1.Text = text;
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is called by reflection; it raises KeyPress, whose
            // handlers reject a key by setting Handled.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(txtNum1, new object[] { e });
            return e.Handled;
        }

        [Fact]
        public void KeyFilter()
        {
            // Digits, a first decimal point and backspace pass; letters and a second decimal point
            // are swallowed.
            Assert.False(Swallowed("", '7'));
            Assert.False(Swallowed("1", '.'));
            Assert.False(Swallowed("1.5", '\b'));
            Assert.True(Swallowed("1", 'a'));
            Assert.True(Swallowed("1.5", '.'));
        }

        [Fact]
        public void FocusColours()
        {
            form.ActiveControl = Find("txtNum1");
            // The focused box turns Lime, and the box it left goes back to SystemColors.Info.
            Assert.Equal(Color.Lime, Find("txtNum1").BackColor);
            form.ActiveControl = Find("txtNum2");
            Assert.Equal(SystemColors.Info, Find("txtNum1").BackColor);
            Assert.Equal(Color.Lime, Find("txtNum2").BackColor);
        }
    }

    public class Frm0311VJ01Tests : FormTests
    {
        /// <summary>
        /// With null, a calculation with no operator keeps the previous answer.
        /// </summary>
        public Frm0311VJ01Tests() : base(new _0311VJ01.frm0311VJ01(), null) { }
    }

    public class Frm0311VJ02Tests : FormTests
    {
        public Frm0311VJ02Tests() : base(new _0311VJ02.frm0311VJ02(), "0") { }
    }
}
