/*
 * A dialog that loads four settings into its controls when it opens and writes them back when Save
 * is clicked. LoadSettings reads each value through a SystemConfig built from an index and a name.
 * btnSave_Click reuses one SystemConfig, setting VarName and VarValue and calling UpdateValue once
 * per setting, using the same names LoadSettings reads. Only the first tab's values are saved; in
 * every case the form then shows a message and closes.
 */
namespace App.Filters
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SettingsForm : Form
    {
        private Button btnSave;
        private Button btnClose;
        private Label lblFileCount;
        private Label lblMemorySize;
        private Label lblFileCountHint;
        private Label lblMemorySizeHint;
        private Label lblBeginDate;
        private Label lblEnd;
        private Label lblValidityHint;
        private Label lblAdvantageHint;
        private IContainer components = null;
        private NumericUpDown numFileCount;
        private NumericUpDown numMemorySize;
        private TabControl tabControl;
        private TabPage tabDatabase;
        private TabPage tabSystem;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpBegin;

        public SettingsForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// decimal.Parse and DateTime.Parse throw when a stored value is not a number or a date.
        /// NumericUpDown.Value throws when the number falls outside the control's range, which is
        /// 100 to 10000 for numMemorySize.
        /// </summary>
        private void LoadSettings()
        {
            QuaroRo.Business.SystemConfig config = new QuaroRo.Business.SystemConfig(0, "0");
            this.numMemorySize.Value = decimal.Parse(config.VarValue);
            config = new QuaroRo.Business.SystemConfig(1, "数据库最保留备份份数");
            this.numFileCount.Value = decimal.Parse(config.VarValue);
            config = new QuaroRo.Business.SystemConfig(2, "数据库备份有效期开始日期");
            this.dtpBegin.Value = DateTime.Parse(config.VarValue);
            config = new QuaroRo.Business.SystemConfig(3, "数据库备份有效期结束日期");
            this.dtpEnd.Value = DateTime.Parse(config.VarValue);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            QuaroRo.Business.SystemConfig config = new QuaroRo.Business.SystemConfig();
            // What gets saved depends on the visible tab: with the second tab selected nothing is
            // written, yet the message and close still follow.
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    config.VarName = "0";
                    config.VarValue = this.numMemorySize.Value.ToString();
                    config.UpdateValue();
                    config.VarName = "数据库最保留备份份数";
                    config.VarValue = this.numFileCount.Value.ToString();
                    config.UpdateValue();
                    config.VarName = "数据库备份有效期开始日期";
                    // The time of day is replaced by midnight. The short date is formatted with
                    // the current culture, and LoadSettings reads it back with DateTime.Parse,
                    // which also uses the current culture.
                    config.VarValue = this.dtpBegin.Value.ToShortDateString() + " 00:00:00";
                    config.UpdateValue();
                    config.VarName = "数据库备份有效期结束日期";
                    config.VarValue = this.dtpEnd.Value.ToShortDateString() + " 00:00:00";
                    config.UpdateValue();
                    break;

                case 1:
                    break;
            }
            MessageBox.Show(TextCodec.DecodeText("糲翗凅晶镈穪搓喝\uF700"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            base.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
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
            this.tabControl = new TabControl();
            this.tabDatabase = new TabPage();
            this.lblAdvantageHint = new Label();
            this.lblValidityHint = new Label();
            this.dtpEnd = new DateTimePicker();
            this.lblEnd = new Label();
            this.dtpBegin = new DateTimePicker();
            this.lblBeginDate = new Label();
            this.lblFileCountHint = new Label();
            this.lblMemorySizeHint = new Label();
            this.numFileCount = new NumericUpDown();
            this.numMemorySize = new NumericUpDown();
            this.lblFileCount = new Label();
            this.lblMemorySize = new Label();
            this.tabSystem = new TabPage();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.tabControl.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.numFileCount.BeginInit();
            this.numMemorySize.BeginInit();
            base.SuspendLayout();
            this.tabControl.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Top) | AnchorStyles.Left) | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tabDatabase);
            this.tabControl.Controls.Add(this.tabSystem);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "kgŰɭ͍ъ";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(399, 0x148);
            this.tabControl.TabIndex = 0;
            this.tabDatabase.Controls.Add(this.lblAdvantageHint);
            this.tabDatabase.Controls.Add(this.lblValidityHint);
            this.tabDatabase.Controls.Add(this.dtpEnd);
            this.tabDatabase.Controls.Add(this.lblEnd);
            this.tabDatabase.Controls.Add(this.dtpBegin);
            this.tabDatabase.Controls.Add(this.lblBeginDate);
            this.tabDatabase.Controls.Add(this.lblFileCountHint);
            this.tabDatabase.Controls.Add(this.lblMemorySizeHint);
            this.tabDatabase.Controls.Add(this.numFileCount);
            this.tabDatabase.Controls.Add(this.numMemorySize);
            this.tabDatabase.Controls.Add(this.lblFileCount);
            this.tabDatabase.Controls.Add(this.lblMemorySize);
            this.tabDatabase.Location = new System.Drawing.Point(4, 0x15);
            this.tabDatabase.Name = "`ɜ掽ղ敧";
            this.tabDatabase.Padding = new Padding(3);
            this.tabDatabase.Size = new System.Drawing.Size(391, 303);
            this.tabDatabase.TabIndex = 0;
            this.tabDatabase.Text = TextCodec.DecodeText("兇儽");
            this.tabDatabase.UseVisualStyleBackColor = true;
            this.lblAdvantageHint.AutoSize = true;
            this.lblAdvantageHint.Location = new System.Drawing.Point(0x20, 0x72);
            this.lblAdvantageHint.Name = "_̬ɴĿ";
            this.lblAdvantageHint.Size = new System.Drawing.Size(299, 12);
            this.lblAdvantageHint.TabIndex = 11;
            this.lblAdvantageHint.Text = TextCodec.DecodeText("彊ㄈ媉錗闄鶉㘂䤨ࠡ泦\uF503塽䍲娤椂橂眖䂍屘崋嬟督鹏侜蠀");
            this.lblValidityHint.AutoSize = true;
            this.lblValidityHint.Location = new System.Drawing.Point(6, 0x5e);
            this.lblValidityHint.Name = "ɦɭɦώȧΆŰМ";
            this.lblValidityHint.Size = new System.Drawing.Size(0xdd, 12);
            this.lblValidityHint.TabIndex = 10;
            this.lblValidityHint.Text = TextCodec.DecodeText("泺\uFE0B㈀宑鐏铜麑㜚潉齙匯䖉㰖樌歌櫦眝ℐ");
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日一时刻";
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(0xe3, 60);
            this.dtpEnd.Name = "̺Ɍ̓ƦίʆŨʜƩ";
            this.dtpEnd.Size = new System.Drawing.Size(120, 0x15);
            this.dtpEnd.TabIndex = 9;
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(0xcc, 0x40);
            this.lblEnd.Name = "̺ʂɽųςɓC";
            this.lblEnd.Size = new System.Drawing.Size(0x11, 12);
            this.lblEnd.TabIndex = 8;
            this.lblEnd.Text = TextCodec.DecodeText("臲");
            this.dtpBegin.CustomFormat = "yyyy年MM月dd日一时刻";
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(0x4d, 60);
            this.dtpBegin.Name = "к̗̙ῳίĮζ";
            this.dtpBegin.Size = new System.Drawing.Size(120, 0x15);
            this.dtpBegin.TabIndex = 7;
            this.lblBeginDate.AutoSize = true;
            this.lblBeginDate.Location = new System.Drawing.Point(6, 0x40);
            this.lblBeginDate.Name = "ɽ̈ϦϲΣ̹Ϩ";
            this.lblBeginDate.Size = new System.Drawing.Size(0x41, 12);
            this.lblBeginDate.TabIndex = 6;
            this.lblBeginDate.Text = "起始时间:";
            this.lblFileCountHint.AutoSize = true;
            this.lblFileCountHint.Location = new System.Drawing.Point(0xcb, 0x23);
            this.lblFileCountHint.Name = "̗̽˼مטǣͩʯǀ";
            this.lblFileCountHint.Size = new System.Drawing.Size(0x9b, 12);
            this.lblFileCountHint.TabIndex = 5;
            this.lblFileCountHint.Text = "注意:该参数内存不能高于:6";
            this.lblMemorySizeHint.AutoSize = true;
            this.lblMemorySizeHint.Location = new System.Drawing.Point(0xcb, 8);
            this.lblMemorySizeHint.Name = "˼˶ʯǜƑмǃԦʪɗ";
            this.lblMemorySizeHint.Size = new System.Drawing.Size(0xa1, 12);
            this.lblMemorySizeHint.TabIndex = 4;
            this.lblMemorySizeHint.Text = "注意:该参数内存不能高于:100";
            this.numFileCount.Location = new System.Drawing.Point(0x4d, 33);
            this.numFileCount.Name = "̺̬ͬذ̫ݹͤͭС";
            this.numFileCount.Size = new System.Drawing.Size(120, 0x15);
            this.numFileCount.TabIndex = 3;
            this.numMemorySize.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMemorySize.Location = new System.Drawing.Point(0x4d, 6);
            this.numMemorySize.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.numMemorySize.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numMemorySize.Name = "Ʈʩ˫ɏɫ˴Ȝ";
            this.numMemorySize.Size = new System.Drawing.Size(120, 0x15);
            this.numMemorySize.TabIndex = 2;
            this.numMemorySize.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.lblFileCount.AutoSize = true;
            this.lblFileCount.Location = new System.Drawing.Point(6, 0x23);
            this.lblFileCount.Name = "˿ɴ̌ҶȖٮКͣ";
            this.lblFileCount.Size = new System.Drawing.Size(0x41, 12);
            this.lblFileCount.TabIndex = 1;
            this.lblFileCount.Text = "文件数量:";
            this.lblMemorySize.AutoSize = true;
            this.lblMemorySize.Location = new System.Drawing.Point(6, 8);
            this.lblMemorySize.Name = "ή˽ˏ׽̴ʓīȸ";
            this.lblMemorySize.Size = new System.Drawing.Size(0x41, 12);
            this.lblMemorySize.TabIndex = 0;
            this.lblMemorySize.Text = "内存大小:";
            this.tabSystem.Location = new System.Drawing.Point(4, 0x15);
            this.tabSystem.Name = "ƿƛýɯζʧǹ";
            this.tabSystem.Padding = new Padding(3);
            this.tabSystem.Size = new System.Drawing.Size(391, 303);
            this.tabSystem.TabIndex = 1;
            this.tabSystem.Text = TextCodec.DecodeText("宋偩");
            this.tabSystem.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(0xff, 346);
            this.btnSave.Name = TextCodec.DecodeText("gŰɭ͍ъ");
            this.btnSave.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += this.btnSave_Click;
            this.btnClose.Location = new System.Drawing.Point(0x150, 346);
            this.btnClose.Name = "̫ŷɗʦ˦©ɉȉԫŤ";
            this.btnClose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += this.btnClose_Click;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1a7, 0x17d);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.tabControl);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "̿Ǽݭɠũǁƀ";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("糿翜覼籯");
            base.Load += new EventHandler(this.SettingsForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabDatabase.ResumeLayout(false);
            this.tabDatabase.PerformLayout();
            this.numFileCount.EndInit();
            this.numMemorySize.EndInit();
            base.ResumeLayout(false);
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            this.LoadSettings();
        }
    }
}
