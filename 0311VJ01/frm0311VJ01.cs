/*
 * A small calculator window with two number boxes, an operator drop-down and a button that writes
 * the result into a read-only box. Load fills the operator list and clears the placeholder texts.
 * The shared focus handlers recolor whichever input control is active. Keystroke filtering is
 * wired to the first number box only, so just that box is limited to digits, one decimal point and
 * Backspace. The click handler parses both numbers, picks the operation by exact comparison of the
 * combo text, and on a parse failure moves focus to the box that failed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace _0311VJ01
{
	public class frm0311VJ01 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtNum1;
		private System.Windows.Forms.ComboBox cboTerm;
		private System.Windows.Forms.TextBox txtNum2;
		private System.Windows.Forms.Button cmdCalc;
		private System.Windows.Forms.TextBox txtAns;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frm0311VJ01()
		{
			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtNum1 = new System.Windows.Forms.TextBox();
			this.cboTerm = new System.Windows.Forms.ComboBox();
			this.txtNum2 = new System.Windows.Forms.TextBox();
			this.cmdCalc = new System.Windows.Forms.Button();
			this.txtAns = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtNum1
			// 
			this.txtNum1.Location = new System.Drawing.Point(64, 8);
			this.txtNum1.MaxLength = 10;
			this.txtNum1.Name = "txtNum1";
			this.txtNum1.Size = new System.Drawing.Size(216, 19);
			this.txtNum1.TabIndex = 0;
			this.txtNum1.Text = "txtNum1";
			this.txtNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNum1.KeyPress += new KeyPressEventHandler(this.subNumCheck);
			this.txtNum1.Leave += new EventHandler(this.subLostFocus);
			this.txtNum1.Enter += new EventHandler(this.subGotFocus);
			// 
			// cboTerm
			// 
			this.cboTerm.Location = new System.Drawing.Point(8, 32);
			this.cboTerm.Name = "cboTerm";
			this.cboTerm.Size = new System.Drawing.Size(48, 20);
			this.cboTerm.TabIndex = 1;
			this.cboTerm.Text = "comboBox1";
			this.cboTerm.Leave += new EventHandler(this.subLostFocus);
			this.cboTerm.Enter += new EventHandler(this.subGotFocus);
			// 
			// txtNum2
			// 
			this.txtNum2.Location = new System.Drawing.Point(64, 32);
			this.txtNum2.MaxLength = 10;
			this.txtNum2.Name = "txtNum2";
			this.txtNum2.Size = new System.Drawing.Size(216, 19);
			this.txtNum2.TabIndex = 2;
			this.txtNum2.Text = "txtNum2";
			this.txtNum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNum2.Leave += new EventHandler(this.subLostFocus);
			this.txtNum2.Enter += new EventHandler(this.subGotFocus);
			// 
			// cmdCalc
			// 
			this.cmdCalc.Location = new System.Drawing.Point(8, 56);
			this.cmdCalc.Name = "cmdCalc";
			this.cmdCalc.Size = new System.Drawing.Size(272, 24);
			this.cmdCalc.TabIndex = 3;
			this.cmdCalc.Text = "計算(&C)";
			this.cmdCalc.Click += new EventHandler(this.cmdCalc_Click);
			// 
			// txtAns
			// 
			this.txtAns.Location = new System.Drawing.Point(64, 88);
			this.txtAns.Name = "txtAns";
			this.txtAns.ReadOnly = true;
			this.txtAns.Size = new System.Drawing.Size(216, 19);
			this.txtAns.TabIndex = 4;
			this.txtAns.Text = "txtAns";
			this.txtAns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// frm0311VJ01
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 118);
			this.Controls.Add(this.txtAns);
			this.Controls.Add(this.cmdCalc);
			this.Controls.Add(this.txtNum2);
			this.Controls.Add(this.cboTerm);
			this.Controls.Add(this.txtNum1);
			this.Name = "frm0311VJ01";
			this.Text = "J#.NET Form Sample 1";
			this.Load += new EventHandler(this.frm0311VJ01_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		public static void Main(String[] args)
		{
			System.Windows.Forms.Application.Run(new frm0311VJ01());
		}

		private void frm0311VJ01_Load(Object sender, System.EventArgs e)
		{
		
			// DropDownList makes the combo non-editable, so its Text is empty or one of the four
			// symbols; the click handler compares against exactly these strings.
			cboTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboTerm.BeginUpdate();
			cboTerm.Items.AddRange(new Object[]{"＋", "－", "×", "÷"});
			cboTerm.EndUpdate();
			// Replaces the designer placeholder texts such as "txtNum1" with empty boxes.
			txtNum1.Text = "";
			txtNum2.Text = "";
			txtAns.Text = "";
		
		}

		private void subNumCheck(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
			if (e.KeyChar == '.')
			{
				// A second decimal point is swallowed; the first is accepted at any position.
				if (((TextBox)sender).Text.IndexOf('.') >= 0)
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				// Backspace must pass through or the user could not erase digits.
				if (e.KeyChar != (char)Keys.Back)
				{
					e.Handled = true;
				}
			}
		
		}

		/// <summary>
		/// All three input controls share this handler, so the sender decides which control turns
		/// green.
		/// </summary>
		private void subGotFocus(Object sender, System.EventArgs e)
		{
		
			((Control)sender).BackColor = System.Drawing.Color.Lime;
		
		}

		/// <summary>
		/// Leaving a control sets the Info color rather than restoring the color it had before.
		/// </summary>
		private void subLostFocus(Object sender, System.EventArgs e)
		{
		
			((Control)sender).BackColor = System.Drawing.SystemColors.Info;
		
		}

		private void cmdCalc_Click(Object sender, System.EventArgs e)
		{
		
			try
			{
				double num1 = System.Convert.ToDouble(txtNum1.Text);
				try
				{
					double num2 = System.Convert.ToDouble(txtNum2.Text);
					if (string.Compare(cboTerm.Text, "＋") == 0)
					{
						txtAns.Text = System.Convert.ToString(num1 + num2);
					}
					else if (string.Compare(cboTerm.Text, "－") == 0)
					{
						txtAns.Text = System.Convert.ToString(num1 - num2);
					}
					else if (string.Compare(cboTerm.Text, "×") == 0)
					{
						txtAns.Text = System.Convert.ToString(num1 * num2);
					}
					else if (string.Compare(cboTerm.Text, "÷") == 0)
					{
						// Double division by zero yields infinity or NaN instead of throwing, so
						// no catch fires here.
						txtAns.Text = System.Convert.ToString(num1 / num2);
					}
					else
					{
						// Reached when no operator is selected, because the combo text is then
						// empty.
						System.Windows.Forms.MessageBox.Show("演算子を選択してください。", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
				catch (System.Exception)
				{
					System.Windows.Forms.MessageBox.Show("数値を指定してください。", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					txtNum2.Focus();
				}
			}
			catch (System.Exception)
			{
				System.Windows.Forms.MessageBox.Show("数値を指定してください。", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				txtNum1.Focus();
			}
		
		}
	}
}
