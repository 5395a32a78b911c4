/*
 * Login window that checks the entered name and password with EmpMoney.CheckPass. On a match it
 * hides itself and opens MainForm for that user name. A mismatch shows a warning and keeps the
 * form for another attempt, and Close ends the whole application through Application.Exit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sunisoft.IrisSkin;

namespace App
{
	public class LoginForm : Form
	{
		
		private Label label1;
		
		private TextBox txtName;
		
		private TextBox txtPwd;
		
		private Label label2;
		
		private Button btnLogin;
		
		private Button btnClose;
		
		private PictureBox pictureBox1;

		private SkinEngine skinEngine1;

		private IContainer components = null;

		
		public LoginForm()
		{
			this.InitializeComponent();
			this.skinEngine1.SkinFile = "";
		}

		
		private void btnLogin_Click(object sender, EventArgs e)
		{
			QuaroRo.Business.Table.EmpMoney empMoney = new QuaroRo.Business.Table.EmpMoney();
			if (empMoney.CheckPass(this.txtName.Text, this.txtPwd.Text))
			{
				// The form is hidden rather than closed, so it is not disposed before MainForm is
				// created and shown.
				this.Visible = false;
				MainForm mainForm = new MainForm(this.txtName.Text);
				if (!this.IsDisposed)
				{
					mainForm.Show();
				}
				return;
			}
			MessageBox.Show(TextCodec.DecodeText("甸挸嘃愛忊紊覙噬䘅扤牨\uF409蟳鳎膑\uF000"), TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		
		private void Login_Load(object sender, EventArgs e)
		{
		}

		
		private void btnClose_Click(object sender, EventArgs e)
		{
			Application.Exit();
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LoginForm));
			this.label1 = new Label();
			this.txtName = new TextBox();
			this.txtPwd = new TextBox();
			this.label2 = new Label();
			this.btnLogin = new Button();
			this.btnClose = new Button();
			this.pictureBox1 = new PictureBox();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.skinEngine1 = new SkinEngine(this);
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(134, 34);
			this.label1.Name = "label1";
			this.label1.Size = new Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = TextCodec.DecodeText("甫挵嘌");
			this.txtName.Location = new Point(181, 31);
			this.txtName.Name = "txt%r";
			this.txtName.Size = new Size(178, 21);
			this.txtName.TabIndex = 1;
			this.txtPwd.Location = new Point(181, 69);
			this.txtPwd.Name = "txtpwd";
			this.txtPwd.PasswordChar = '*';
			this.txtPwd.Size = new Size(178, 21);
			this.txtPwd.TabIndex = 3;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(146, 72);
			this.label2.Name = "label2";
			this.label2.Size = new Size(29, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = TextCodec.DecodeText("寄礀");
			this.btnLogin.Location = new Point(148, 117);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new Size(75, 23);
			this.btnLogin.TabIndex = 4;
			this.btnLogin.Text = TextCodec.DecodeText("癹幔");
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
			this.btnClose.Location = new Point(270, 117);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = TextCodec.DecodeText("适僻");
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.pictureBox1.BackColor = Color.FromArgb(224, 224, 224);
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("系统用户");
			this.pictureBox1.Location = new Point(18, 26);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(96, 82);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.skinEngine1.SerialNumber = "";
			this.skinEngine1.SkinFile = null;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(403, 172);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.btnLogin);
			base.Controls.Add(this.txtPwd);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtName);
			base.Controls.Add(this.label1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Login";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = TextCodec.DecodeText("伖啓禫眏磳篘ثܨ瓿矜籹鵇");
			base.Load += new EventHandler(this.Login_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
