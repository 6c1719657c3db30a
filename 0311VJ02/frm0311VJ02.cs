/*
 * Builds a small calculator window with two number boxes, an operator drop-down, a calculate
 * button and a read-only answer box. Load fills the drop-down with four operator symbols and
 * clears the placeholder texts, while focus handlers shared by the input controls recolor
 * whichever one is active. Clicking calculate parses both boxes, stops at the first that fails,
 * and hands both numbers and the selected symbol to cls0311VJ02.pdblCalc, writing its result to
 * the answer box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _0311VJ02
{
    public class frm0311VJ02 : Form //フォームの定義。System.Windows.Forms.Form基底クラスから派生
    {
        private TextBox txtNum1;
        private ComboBox cboTerm;
        private TextBox txtNum2;
        private Button cmdCalc;
        private TextBox txtAns;
        private System.ComponentModel.Container components;
        public frm0311VJ02()
        {
            components = null;
            InitializeComponent();
        }

        // Dispose メソッドはコンポーネントの一覧をクリーンアップするために
        // フォームから呼出されます。
        // 注意: 下のプロシージャは、Windows フォーム デザイナーで必要です。
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        // ノート: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        // Windows フォーム デザイナーを使って変更できます。
        // コード エディタを使って変更しないでください。
        private void InitializeComponent()
        {
            this.txtNum1 = new System.Windows.Forms.TextBox();
            this.cboTerm = new System.Windows.Forms.ComboBox();
            this.txtNum2 = new System.Windows.Forms.TextBox();
            this.cmdCalc = new System.Windows.Forms.Button();
            this.txtAns = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtNum1.Location = new System.Drawing.Point(64, 8);
            this.txtNum1.MaxLength = 10;
            this.txtNum1.Name = "txtNum1";
            this.txtNum1.Size = new System.Drawing.Size(216, 19);
            this.txtNum1.TabIndex = 0;
            this.txtNum1.Text = "txtNum1";
            this.txtNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.subNumCheck);
            this.txtNum1.Leave += new System.EventHandler(this.subLostFocus);
            this.txtNum1.Enter += new System.EventHandler(this.subGotFocus);
            this.cboTerm.Location = new System.Drawing.Point(8, 32);
            this.cboTerm.Name = "cboTerm";
            this.cboTerm.Size = new System.Drawing.Size(48, 20);
            this.cboTerm.TabIndex = 1;
            this.cboTerm.Text = "comboBox1";
            this.cboTerm.Leave += new System.EventHandler(this.subLostFocus);
            this.cboTerm.Enter += new System.EventHandler(this.subGotFocus);
            this.txtNum2.Location = new System.Drawing.Point(64, 32);
            this.txtNum2.MaxLength = 10;
            this.txtNum2.Name = "txtNum2";
            this.txtNum2.Size = new System.Drawing.Size(216, 19);
            this.txtNum2.TabIndex = 2;
            this.txtNum2.Text = "txtNum2";
            this.txtNum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNum2.Leave += new System.EventHandler(this.subLostFocus);
            this.txtNum2.Enter += new System.EventHandler(this.subGotFocus);
            this.cmdCalc.Location = new System.Drawing.Point(8, 56);
            this.cmdCalc.Name = "cmdCalc";
            this.cmdCalc.Size = new System.Drawing.Size(272, 24);
            this.cmdCalc.TabIndex = 3;
            this.cmdCalc.Text = "計算(&C)";
            this.cmdCalc.Click += new System.EventHandler(this.cmdCalc_Click);
            this.txtAns.Location = new System.Drawing.Point(64, 88);
            this.txtAns.Name = "txtAns";
            this.txtAns.ReadOnly = true;
            this.txtAns.Size = new System.Drawing.Size(216, 19);
            this.txtAns.TabIndex = 4;
            this.txtAns.Text = "txtAns";
            this.txtAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(288, 118);
            this.Controls.Add(this.txtAns);
            this.Controls.Add(this.cmdCalc);
            this.Controls.Add(this.txtNum2);
            this.Controls.Add(this.cboTerm);
            this.Controls.Add(this.txtNum1);
            this.Name = "frm0311VJ02";
            this.Text = "J#.NET Module Sample 2";
            this.Load += new System.EventHandler(this.frm0311VJ02_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        public static void Main(String[] args)
        {
            // Blocks on the message loop until the form closes.
            Application.Run(new frm0311VJ02());
        }

        private void frm0311VJ02_Load(object sender, System.EventArgs e) //フォームロード時の処理
        {
            // DropDownList forbids typing, so cboTerm.Text is one of the four symbols pdblCalc
            // matches, or empty before any choice, which makes pdblCalc warn and return 0.
            cboTerm.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTerm.BeginUpdate();
            cboTerm.Items.AddRange(new Object[] { "＋", "－", "×", "÷" });
            cboTerm.EndUpdate();

            //テキストボックスの初期化
            txtNum1.Text = "";
            txtNum2.Text = "";
            txtAns.Text = "";
        }

        private void subNumCheck(object sender, System.Windows.Forms.KeyPressEventArgs e) //半角数字のチェック
        {
            // '.' is allowed only once per box; digits and backspace pass, every other key is
            // swallowed.
            if (e.KeyChar == '.') //キーが「.」の場合
            {
                if (((TextBox)sender).Text.IndexOf('.') >= 0) //イベントを起こしたコントロールに既に「.」が入力されていた場合
                {
                    e.Handled = true; //キーイベントは、これ以上処理が行わない
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // Backspace passes so the user can still delete; a minus sign is blocked, so
                // negative numbers cannot be typed into txtNum1.
                if (e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Wired to Enter of txtNum1, cboTerm and txtNum2; subLostFocus resets the color on Leave.
        /// </summary>
        private void subGotFocus(object sender, System.EventArgs e) //テキストボックスにフォーカスが移った際の背景色変更
        {
            ((Control)sender).BackColor = Color.Lime;
        }

        private void subLostFocus(object sender, System.EventArgs e) //テキストボックスからフォーカスが外れた際の背景色変更
        {
            ((Control)sender).BackColor = SystemColors.Info;
        }

        private void cmdCalc_Click(System.Object sender, System.EventArgs e) //「計算」ボタンがクリックされたときの処理
        {
            double dblNum1, dblNum2;
            cls0311VJ02 cls0311VJ0201 = new cls0311VJ02();

            //txtNum1の値チェック
            try
            {
                // Empty or non-numeric text throws here.
                dblNum1 = Convert.ToDouble(txtNum1.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("数値を指定してください。", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus returns to the box that failed, and return stops before any calculation.
                txtNum1.Focus();
                return;
            }

            //txtNum2の値チェック
            try
            {
                // txtNum2 has no key filter, so this is its only check.
                dblNum2 = Convert.ToDouble(txtNum2.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("数値を指定してください。", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNum2.Focus();
                return;
            }

            //cls0311VJ02クラスのpdblCalcファンクションの実行と演算結果の取得
            txtAns.Text = Convert.ToString(cls0311VJ0201.pdblCalc(dblNum1, dblNum2, cboTerm.Text));

        }
    }
}
