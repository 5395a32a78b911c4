/*
 * Dialog for changing a user's password. The OK handler requires the name, old password and new
 * password fields to be non-blank. It then verifies the old password with EmpMoney.CheckPass, and
 * only on success calls ChangePass and shows a confirmation. A failed check shows a warning and
 * leaves the form open, and Cancel only closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	public class ChangePasswordForm : Form
	{
		
		private Button btnCanal;
		
		private Button btnOK;
		
		private TextBox txtOldPass;
		
		private Label lblOldPass;
		
		private TextBox txtName;
		
		private Label lblName;
		
		private TextBox txtNewPass;
		
		private Label lblNewPass;

		private IContainer components = null;

		
		public ChangePasswordForm()
		{
			this.InitializeComponent();
		}

		
		private void btnCanal_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The checks run in field order and stop at the first blank field. Trim makes a field
			// of only spaces count as blank, but the untrimmed text is what gets passed to
			// CheckPass and ChangePass.
			if (this.txtName.Text.Trim() == "")
			{
				MessageBox.Show(TextCodec.DecodeText("诿郊趕剠焬朴刏\uF800"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				if (this.txtOldPass.Text.Trim() == "")
				{
					MessageBox.Show(TextCodec.DecodeText("诿郊趕剠垛廅縃\uF800"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					if (this.txtNewPass.Text.Trim() == "")
					{
						MessageBox.Show(TextCodec.DecodeText("诿郊趕剠憴廅縃\uF800"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						QuaroRo.Business.Table.EmpMoney empMoney = new QuaroRo.Business.Table.EmpMoney();
						if (empMoney.CheckPass(this.txtName.Text, this.txtOldPass.Text))
						{
							// This is reached only after CheckPass accepts the same name and old
							// password.
							empMoney.ChangePass(this.txtName.Text, this.txtOldPass.Text, this.txtNewPass.Text);
							MessageBox.Show(TextCodec.DecodeText("寁礇䷫昽易垝\uF900"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							MessageBox.Show(TextCodec.DecodeText("甸挸嘃愛忊紊覙噬䘅扤牨\uF409蟳鳎膑\uF000"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			}
		}

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		private void InitializeComponent()
		{
			this.btnCanal = new Button();
			this.btnOK = new Button();
			this.txtOldPass = new TextBox();
			this.lblOldPass = new Label();
			this.txtName = new TextBox();
			this.lblName = new Label();
			this.txtNewPass = new TextBox();
			this.lblNewPass = new Label();
			this.SuspendLayout();
			this.btnCanal.Location = new Point(166, 159);
			this.btnCanal.Name = "btnCanal";
			this.btnCanal.Size = new Size(75, 23);
			this.btnCanal.TabIndex = 11;
			this.btnCanal.Text = TextCodec.DecodeText("适僻");
			this.btnCanal.UseVisualStyleBackColor = true;
			this.btnCanal.Click += new EventHandler(this.btnCanal_Click);
			this.btnOK.Location = new Point(66, 159);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = TextCodec.DecodeText("俬搸");
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.txtOldPass.Location = new Point(77, 66);
			this.txtOldPass.Name = "txtOldPass";
			this.txtOldPass.PasswordChar = '*';
			this.txtOldPass.Size = new Size(178, 21);
			this.txtOldPass.TabIndex = 9;
			this.lblOldPass.AutoSize = true;
			this.lblOldPass.Location = new Point(30, 69);
			this.lblOldPass.Name = "lblOldPass";
			this.lblOldPass.Size = new Size(41, 12);
			this.lblOldPass.TabIndex = 8;
			this.lblOldPass.Text = TextCodec.DecodeText("厜嫄稀");
			this.txtName.Location = new Point(77, 28);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(178, 21);
			this.txtName.TabIndex = 7;
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(30, 31);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(41, 12);
			this.lblName.TabIndex = 6;
			this.lblName.Text = TextCodec.DecodeText("甫挵嘌");
			this.txtNewPass.Location = new Point(77, 107);
			this.txtNewPass.Name = "txtNewPass";
			this.txtNewPass.PasswordChar = '*';
			this.txtNewPass.Size = new Size(178, 21);
			this.txtNewPass.TabIndex = 13;
			this.lblNewPass.AutoSize = true;
			this.lblNewPass.Location = new Point(30, 110);
			this.lblNewPass.Name = "lblNewPass";
			this.lblNewPass.Size = new Size(41, 12);
			this.lblNewPass.TabIndex = 12;
			this.lblNewPass.Text = TextCodec.DecodeText("斳嫄稀");
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(307, 223);
			base.Controls.Add(this.txtNewPass);
			base.Controls.Add(this.lblNewPass);
			base.Controls.Add(this.btnCanal);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.txtOldPass);
			base.Controls.Add(this.lblOldPass);
			base.Controls.Add(this.txtName);
			base.Controls.Add(this.lblName);
			base.MaximizeBox = false;
			base.Name = "frmChangePass";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = TextCodec.DecodeText("俪携姄笀");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
