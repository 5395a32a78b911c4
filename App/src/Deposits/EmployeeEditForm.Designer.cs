namespace App.Deposits
{
    partial class EmployeeEditForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.cancelBt = new System.Windows.Forms.Button();
            this.hiddenBt = new System.Windows.Forms.Button();
            this.okBt = new System.Windows.Forms.Button();
            this.detailGroup = new System.Windows.Forms.GroupBox();
            this.outputPicker = new System.Windows.Forms.DateTimePicker();
            this.outputLbl = new System.Windows.Forms.Label();
            this.remarkTxt = new System.Windows.Forms.TextBox();
            this.remarkLbl = new System.Windows.Forms.Label();
            this.addressTxt = new System.Windows.Forms.TextBox();
            this.addressLbl = new System.Windows.Forms.Label();
            this.phoneTxt = new System.Windows.Forms.TextBox();
            this.phoneLbl = new System.Windows.Forms.Label();
            this.cardTxt = new System.Windows.Forms.TextBox();
            this.cardLbl = new System.Windows.Forms.Label();
            this.sexComb = new System.Windows.Forms.ComboBox();
            this.sexLbl = new System.Windows.Forms.Label();
            this.baseGroup = new System.Windows.Forms.GroupBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.mobieTxt = new System.Windows.Forms.TextBox();
            this.inputLbl = new System.Windows.Forms.Label();
            this.mobileLbl = new System.Windows.Forms.Label();
            this.bonusUD = new System.Windows.Forms.NumericUpDown();
            this.salaryUD = new System.Windows.Forms.NumericUpDown();
            this.bonusLbl = new System.Windows.Forms.Label();
            this.salaryLbl = new System.Windows.Forms.Label();
            this.postComb = new System.Windows.Forms.ComboBox();
            this.statusComb = new System.Windows.Forms.ComboBox();
            this.postLbl = new System.Windows.Forms.Label();
            this.statusLbl = new System.Windows.Forms.Label();
            this.nameTxt = new System.Windows.Forms.TextBox();
            this.nameLbl = new System.Windows.Forms.Label();
            this.codeTxt = new System.Windows.Forms.TextBox();
            this.codeLbl = new System.Windows.Forms.Label();
            this.detailGroup.SuspendLayout();
            this.baseGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bonusUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salaryUD)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelBt
            // 
            this.cancelBt.Location = new System.Drawing.Point(283, 316);
            this.cancelBt.Name = "cancelBt";
            this.cancelBt.Size = new System.Drawing.Size(75, 23);
            this.cancelBt.TabIndex = 9;
            this.cancelBt.Text = "";
            this.cancelBt.UseVisualStyleBackColor = true;
            this.cancelBt.Click += new System.EventHandler(this.cancelBt_Click);
            // 
            // hiddenBt
            // 
            this.hiddenBt.Location = new System.Drawing.Point(12, 316);
            this.hiddenBt.Name = "hiddenBt";
            this.hiddenBt.Size = new System.Drawing.Size(75, 23);
            this.hiddenBt.TabIndex = 8;
            this.hiddenBt.Text = TextCodec.DecodeText("渁筹姄笀");
            this.hiddenBt.UseVisualStyleBackColor = true;
            this.hiddenBt.Visible = false;
            // 
            // okBt
            // 
            this.okBt.Location = new System.Drawing.Point(202, 316);
            this.okBt.Name = "okBt";
            this.okBt.Size = new System.Drawing.Size(75, 23);
            this.okBt.TabIndex = 7;
            this.okBt.Text = "";
            this.okBt.UseVisualStyleBackColor = true;
            this.okBt.Click += new System.EventHandler(this.okBt_Click);
            // 
            // detailGroup
            // 
            this.detailGroup.Controls.Add(this.outputPicker);
            this.detailGroup.Controls.Add(this.outputLbl);
            this.detailGroup.Controls.Add(this.remarkTxt);
            this.detailGroup.Controls.Add(this.remarkLbl);
            this.detailGroup.Controls.Add(this.addressTxt);
            this.detailGroup.Controls.Add(this.addressLbl);
            this.detailGroup.Controls.Add(this.phoneTxt);
            this.detailGroup.Controls.Add(this.phoneLbl);
            this.detailGroup.Controls.Add(this.cardTxt);
            this.detailGroup.Controls.Add(this.cardLbl);
            this.detailGroup.Controls.Add(this.sexComb);
            this.detailGroup.Controls.Add(this.sexLbl);
            this.detailGroup.Location = new System.Drawing.Point(12, 150);
            this.detailGroup.Name = "detailGroup";
            this.detailGroup.Size = new System.Drawing.Size(346, 160);
            this.detailGroup.TabIndex = 6;
            this.detailGroup.TabStop = false;
            this.detailGroup.Text = "";
            // 
            // outputPicker
            // 
            this.outputPicker.CustomFormat = "";
            this.outputPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.outputPicker.Location = new System.Drawing.Point(77, 128);
            this.outputPicker.Name = "outputPicker";
            this.outputPicker.Size = new System.Drawing.Size(90, 21);
            this.outputPicker.TabIndex = 12;
            this.outputPicker.Visible = false;
            // 
            // outputLbl
            // 
            this.outputLbl.AutoSize = true;
            this.outputLbl.Location = new System.Drawing.Point(6, 131);
            this.outputLbl.Name = "outputLbl";
            this.outputLbl.Size = new System.Drawing.Size(65, 12);
            this.outputLbl.TabIndex = 10;
            this.outputLbl.Text = "";
            // 
            // remarkTxt
            // 
            this.remarkTxt.Location = new System.Drawing.Point(77, 101);
            this.remarkTxt.MaxLength = 300;
            this.remarkTxt.Name = "remarkTxt";
            this.remarkTxt.Size = new System.Drawing.Size(257, 21);
            this.remarkTxt.TabIndex = 9;
            // 
            // remarkLbl
            // 
            this.remarkLbl.AutoSize = true;
            this.remarkLbl.Location = new System.Drawing.Point(30, 104);
            this.remarkLbl.Name = "remarkLbl";
            this.remarkLbl.Size = new System.Drawing.Size(41, 12);
            this.remarkLbl.TabIndex = 8;
            this.remarkLbl.Text = TextCodec.DecodeText("处淪ﴛ");
            // 
            // addressTxt
            // 
            this.addressTxt.Location = new System.Drawing.Point(77, 47);
            this.addressTxt.MaxLength = 100;
            this.addressTxt.Name = "addressTxt";
            this.addressTxt.Size = new System.Drawing.Size(257, 21);
            this.addressTxt.TabIndex = 5;
            // 
            // addressLbl
            // 
            this.addressLbl.AutoSize = true;
            this.addressLbl.Location = new System.Drawing.Point(6, 50);
            this.addressLbl.Name = "addressLbl";
            this.addressLbl.Size = new System.Drawing.Size(65, 12);
            this.addressLbl.TabIndex = 4;
            this.addressLbl.Text = "";
            // 
            // phoneTxt
            // 
            this.phoneTxt.Location = new System.Drawing.Point(244, 20);
            this.phoneTxt.MaxLength = 15;
            this.phoneTxt.Name = "phoneTxt";
            this.phoneTxt.Size = new System.Drawing.Size(90, 21);
            this.phoneTxt.TabIndex = 3;
            // 
            // phoneLbl
            // 
            this.phoneLbl.AutoSize = true;
            this.phoneLbl.Location = new System.Drawing.Point(173, 23);
            this.phoneLbl.Name = "phoneLbl";
            this.phoneLbl.Size = new System.Drawing.Size(65, 12);
            this.phoneLbl.TabIndex = 2;
            this.phoneLbl.Text = "";
            // 
            // cardTxt
            // 
            this.cardTxt.Location = new System.Drawing.Point(77, 74);
            this.cardTxt.MaxLength = 18;
            this.cardTxt.Name = "cardTxt";
            this.cardTxt.Size = new System.Drawing.Size(257, 21);
            this.cardTxt.TabIndex = 7;
            // 
            // cardLbl
            // 
            this.cardLbl.AutoSize = true;
            this.cardLbl.Location = new System.Drawing.Point(18, 77);
            this.cardLbl.Name = "cardLbl";
            this.cardLbl.Size = new System.Drawing.Size(53, 12);
            this.cardLbl.TabIndex = 6;
            this.cardLbl.Text = TextCodec.DecodeText("躯俾觃ﰛ");
            // 
            // sexComb
            // 
            this.sexComb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComb.FormattingEnabled = true;
            this.sexComb.Items.AddRange(new object[] {
            TextCodec.DecodeText("甶"),
            TextCodec.DecodeText("奲")});
            this.sexComb.Location = new System.Drawing.Point(77, 20);
            this.sexComb.Name = "sexComb";
            this.sexComb.Size = new System.Drawing.Size(90, 20);
            this.sexComb.TabIndex = 1;
            // 
            // sexLbl
            // 
            this.sexLbl.AutoSize = true;
            this.sexLbl.Location = new System.Drawing.Point(30, 23);
            this.sexLbl.Name = "sexLbl";
            this.sexLbl.Size = new System.Drawing.Size(41, 12);
            this.sexLbl.TabIndex = 0;
            this.sexLbl.Text = TextCodec.DecodeText("怤匩ﴛ");
            // 
            // baseGroup
            // 
            this.baseGroup.Controls.Add(this.dateTimePicker1);
            this.baseGroup.Controls.Add(this.mobieTxt);
            this.baseGroup.Controls.Add(this.inputLbl);
            this.baseGroup.Controls.Add(this.mobileLbl);
            this.baseGroup.Controls.Add(this.bonusUD);
            this.baseGroup.Controls.Add(this.salaryUD);
            this.baseGroup.Controls.Add(this.bonusLbl);
            this.baseGroup.Controls.Add(this.salaryLbl);
            this.baseGroup.Controls.Add(this.postComb);
            this.baseGroup.Controls.Add(this.statusComb);
            this.baseGroup.Controls.Add(this.postLbl);
            this.baseGroup.Controls.Add(this.statusLbl);
            this.baseGroup.Controls.Add(this.nameTxt);
            this.baseGroup.Controls.Add(this.nameLbl);
            this.baseGroup.Controls.Add(this.codeTxt);
            this.baseGroup.Controls.Add(this.codeLbl);
            this.baseGroup.Location = new System.Drawing.Point(12, 12);
            this.baseGroup.Name = "baseGroup";
            this.baseGroup.Size = new System.Drawing.Size(346, 132);
            this.baseGroup.TabIndex = 5;
            this.baseGroup.TabStop = false;
            this.baseGroup.Text = "";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(244, 99);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(90, 21);
            this.dateTimePicker1.TabIndex = 15;
            // 
            // mobieTxt
            // 
            this.mobieTxt.Location = new System.Drawing.Point(77, 100);
            this.mobieTxt.MaxLength = 11;
            this.mobieTxt.Name = "mobieTxt";
            this.mobieTxt.Size = new System.Drawing.Size(90, 21);
            this.mobieTxt.TabIndex = 13;
            // 
            // inputLbl
            // 
            this.inputLbl.AutoSize = true;
            this.inputLbl.Location = new System.Drawing.Point(173, 103);
            this.inputLbl.Name = "inputLbl";
            this.inputLbl.Size = new System.Drawing.Size(65, 12);
            this.inputLbl.TabIndex = 14;
            this.inputLbl.Text = "";
            // 
            // mobileLbl
            // 
            this.mobileLbl.AutoSize = true;
            this.mobileLbl.Location = new System.Drawing.Point(30, 103);
            this.mobileLbl.Name = "mobileLbl";
            this.mobileLbl.Size = new System.Drawing.Size(41, 12);
            this.mobileLbl.TabIndex = 12;
            this.mobileLbl.Text = TextCodec.DecodeText("扈昸ﴛ");
            // 
            // bonusUD
            // 
            this.bonusUD.DecimalPlaces = 2;
            this.bonusUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.bonusUD.Location = new System.Drawing.Point(244, 73);
            this.bonusUD.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bonusUD.Name = "bonusUD";
            this.bonusUD.Size = new System.Drawing.Size(90, 21);
            this.bonusUD.TabIndex = 11;
            // 
            // salaryUD
            // 
            this.salaryUD.DecimalPlaces = 2;
            this.salaryUD.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.salaryUD.Location = new System.Drawing.Point(77, 73);
            this.salaryUD.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.salaryUD.Name = "salaryUD";
            this.salaryUD.Size = new System.Drawing.Size(90, 21);
            this.salaryUD.TabIndex = 9;
            // 
            // bonusLbl
            // 
            this.bonusLbl.AutoSize = true;
            this.bonusLbl.Location = new System.Drawing.Point(197, 75);
            this.bonusLbl.Name = "bonusLbl";
            this.bonusLbl.Size = new System.Drawing.Size(41, 12);
            this.bonusLbl.TabIndex = 10;
            this.bonusLbl.Text = TextCodec.DecodeText("揓挒ﴛ");
            // 
            // salaryLbl
            // 
            this.salaryLbl.AutoSize = true;
            this.salaryLbl.Location = new System.Drawing.Point(30, 75);
            this.salaryLbl.Name = "salaryLbl";
            this.salaryLbl.Size = new System.Drawing.Size(41, 12);
            this.salaryLbl.TabIndex = 8;
            this.salaryLbl.Text = TextCodec.DecodeText("庖蒨ﴛ");
            // 
            // postComb
            // 
            this.postComb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.postComb.FormattingEnabled = true;
            this.postComb.Location = new System.Drawing.Point(77, 47);
            this.postComb.Name = "postComb";
            this.postComb.Size = new System.Drawing.Size(90, 20);
            this.postComb.TabIndex = 5;
            this.postComb.SelectedIndexChanged += new System.EventHandler(this.HandlePostChange);
            // 
            // statusComb
            // 
            this.statusComb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statusComb.FormattingEnabled = true;
            this.statusComb.Items.AddRange(new object[] {
            TextCodec.DecodeText("诗琩"),
            TextCodec.DecodeText("孤啙"),
            TextCodec.DecodeText("歡帎")});
            this.statusComb.Location = new System.Drawing.Point(244, 47);
            this.statusComb.Name = "statusComb";
            this.statusComb.Size = new System.Drawing.Size(90, 20);
            this.statusComb.TabIndex = 7;
            this.statusComb.SelectedIndexChanged += new System.EventHandler(this.HandleStatusChange);
            // 
            // postLbl
            // 
            this.postLbl.AutoSize = true;
            this.postLbl.Location = new System.Drawing.Point(6, 50);
            this.postLbl.Name = "postLbl";
            this.postLbl.Size = new System.Drawing.Size(65, 12);
            this.postLbl.TabIndex = 4;
            this.postLbl.Text = "";
            // 
            // statusLbl
            // 
            this.statusLbl.AutoSize = true;
            this.statusLbl.Location = new System.Drawing.Point(173, 50);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(65, 12);
            this.statusLbl.TabIndex = 6;
            this.statusLbl.Text = "";
            // 
            // nameTxt
            // 
            this.nameTxt.Location = new System.Drawing.Point(244, 20);
            this.nameTxt.MaxLength = 30;
            this.nameTxt.Name = "nameTxt";
            this.nameTxt.Size = new System.Drawing.Size(90, 21);
            this.nameTxt.TabIndex = 3;
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new System.Drawing.Point(173, 23);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(65, 12);
            this.nameLbl.TabIndex = 2;
            this.nameLbl.Text = "";
            // 
            // codeTxt
            // 
            this.codeTxt.Location = new System.Drawing.Point(77, 20);
            this.codeTxt.MaxLength = 4;
            this.codeTxt.Name = "codeTxt";
            this.codeTxt.Size = new System.Drawing.Size(90, 21);
            this.codeTxt.TabIndex = 1;
            // 
            // codeLbl
            // 
            this.codeLbl.AutoSize = true;
            this.codeLbl.Location = new System.Drawing.Point(6, 23);
            this.codeLbl.Name = "codeLbl";
            this.codeLbl.Size = new System.Drawing.Size(65, 12);
            this.codeLbl.TabIndex = 0;
            this.codeLbl.Text = "";
            // 
            // EmployeeEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 353);
            this.Controls.Add(this.cancelBt);
            this.Controls.Add(this.hiddenBt);
            this.Controls.Add(this.okBt);
            this.Controls.Add(this.detailGroup);
            this.Controls.Add(this.baseGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmployeeEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("斶妛噜廦䯣敮");
            this.Load += new System.EventHandler(this.Frm_Load);
            this.detailGroup.ResumeLayout(false);
            this.detailGroup.PerformLayout();
            this.baseGroup.ResumeLayout(false);
            this.baseGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bonusUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salaryUD)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cancelBt;
        private System.Windows.Forms.Button hiddenBt;
        private System.Windows.Forms.Button okBt;
        private System.Windows.Forms.GroupBox detailGroup;
        private System.Windows.Forms.DateTimePicker outputPicker;
        private System.Windows.Forms.Label outputLbl;
        private System.Windows.Forms.TextBox remarkTxt;
        private System.Windows.Forms.Label remarkLbl;
        private System.Windows.Forms.TextBox addressTxt;
        private System.Windows.Forms.Label addressLbl;
        private System.Windows.Forms.TextBox phoneTxt;
        private System.Windows.Forms.Label phoneLbl;
        private System.Windows.Forms.TextBox cardTxt;
        private System.Windows.Forms.Label cardLbl;
        private System.Windows.Forms.ComboBox sexComb;
        private System.Windows.Forms.Label sexLbl;
        private System.Windows.Forms.GroupBox baseGroup;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox mobieTxt;
        private System.Windows.Forms.Label inputLbl;
        private System.Windows.Forms.Label mobileLbl;
        private System.Windows.Forms.NumericUpDown bonusUD;
        private System.Windows.Forms.NumericUpDown salaryUD;
        private System.Windows.Forms.Label bonusLbl;
        private System.Windows.Forms.Label salaryLbl;
        private System.Windows.Forms.ComboBox postComb;
        private System.Windows.Forms.ComboBox statusComb;
        private System.Windows.Forms.Label postLbl;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.TextBox nameTxt;
        private System.Windows.Forms.Label nameLbl;
        private System.Windows.Forms.TextBox codeTxt;
        private System.Windows.Forms.Label codeLbl;
    }
}
