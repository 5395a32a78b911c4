/*
 * Provides a dialog for creating or editing one SPItems record. A positive id passed to the
 * constructor makes the Load handler fill every control from the stored record; otherwise the form
 * opens on defaults. Save copies the controls into a new SPItems and requires a non-empty trimmed
 * name. It then looks up any record already using that name, and either updates, inserts, or warns
 * and keeps the dialog open. After a successful write the dialog closes with DialogResult.OK.
 */
using QuaroRo.Business.BaseData;
using System;
using System.Windows.Forms;

namespace App.Deposits
{
    /// <summary>
    /// 特殊物品管理
    /// </summary>
    public class ItemEditForm : Form
    {
        private ComboBox comboBox_Status;
        private Label label_Status;
        private GroupBox groupBox_Bonus;
        private NumericUpDown num_CallBonusMoney;
        private Label label_CallBonusMoney;
        private NumericUpDown num_NumPrice;
        private NumericUpDown num_BonusMoney;
        private Label label_NumPrice;
        private Label label_UnitPrice;
        private NumericUpDown num_UnitPrice;
        private NumericUpDown num_Convert;
        private Label label_BonusMoney;
        private Label label_Convert;
        private Button button_Cancel;
        private Button button_Save;
        private TextBox textBox_Readme;
        private Label label_Readme;
        private NumericUpDown num_Amount;
        private Label label_Amount;
        private NumericUpDown num_FatPrice;
        private TextBox textBox_Name;
        private ComboBox comboBox_Type;
        private Label label_FatPrice;
        private Label label_Name;
        private Label label_Type;
        private Label label_Hint;
        private CheckBox checkBox_IsBonus;
        private CheckBox checkBox_IsTiCheng;

        /// <summary>
        /// 当前操作项。0为新添，大于0为原始值，当点击确认按钮后添加或者更新到数据库
        /// </summary>
        private int itemId = 0;
        private System.ComponentModel.IContainer components = null;

        public ItemEditForm()
        {
            InitializeComponent();
        }

        public ItemEditForm(int id)
        {
            InitializeComponent();
            // The id is read only when Load fires, so storing it after InitializeComponent still
            // takes effect.
            this.itemId = id;
        }

        /// <summary>
        /// 窗口初始化业务
        /// </summary>
        private void ItemEditForm_Load(object sender, EventArgs e)
        {
            // Index 0 is the default for a new item, so neither list starts blank; for an existing
            // item both are overwritten below.
            this.comboBox_Type.SelectedIndex = 0;
            this.comboBox_Status.SelectedIndex = 0;

            if (itemId > 0)
            {
                SPItems item = new SPItems(itemId);
                // Type and Status are used directly as list indices, so they must fall within the
                // four type entries and two status entries added in InitializeComponent, or
                // SelectedIndex throws ArgumentOutOfRangeException.
                this.comboBox_Type.SelectedIndex = item.Type;
                this.textBox_Name.Text = item.Name;
                // NumericUpDown throws ArgumentOutOfRangeException for stored values outside its
                // range, which is 0 to 99999, or 0 to 9999 for the two bonus-money boxes.
                this.num_FatPrice.Value = item.FatPrice;
                this.num_Amount.Value = item.Amount;
                this.comboBox_Status.SelectedIndex = item.Status;

                this.num_UnitPrice.Value = item.UnitPrice;
                this.num_NumPrice.Value = item.NumPrice;

                this.num_BonusMoney.Value = item.BonusMoney;
                this.num_CallBonusMoney.Value = item.CallBonusMoney;
                this.num_Convert.Value = item.Convert;

                this.textBox_Readme.Text = item.Readme;

                // Only the value 1 ticks a box; any other stored value leaves it unchecked.
                if (item.IsBonus == 1)
                {
                    this.checkBox_IsBonus.Checked = true;
                }

                if (item.IsTiCheng == 1)
                {
                    this.checkBox_IsTiCheng.Checked = true;
                }
            }
        }

        /// <summary>
        /// “保存”业务
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            SPItems item = new SPItems();
            item.Type = this.comboBox_Type.SelectedIndex;
            item.Name = this.textBox_Name.Text.Trim();
            item.FatPrice = this.num_FatPrice.Value;
            // F0 formats the decimal with no fraction, for example 12 becomes "12", so int.Parse
            // accepts it, and the 99999 maximum keeps it within int range.
            item.Amount = int.Parse(this.num_Amount.Value.ToString("F0"));
            item.Status = this.comboBox_Status.SelectedIndex;

            item.UnitPrice = this.num_UnitPrice.Value;
            item.NumPrice = this.num_NumPrice.Value;

            item.BonusMoney = this.num_BonusMoney.Value;
            item.CallBonusMoney = this.num_CallBonusMoney.Value;
            item.Convert = int.Parse(this.num_Convert.Value.ToString("F0"));

            item.Readme = this.textBox_Readme.Text.Trim();
            // Flags start at 0 and become 1 only when ticked, matching how Load reads them back.
            item.IsBonus = 0;
            if (this.checkBox_IsBonus.Checked)
            {
                item.IsBonus = 1;
            }

            item.IsTiCheng = 0;
            if (this.checkBox_IsTiCheng.Checked)
            {
                item.IsTiCheng = 1;
            }

            // The name was already trimmed, so a name made only of spaces counts as empty.
            if (item.Name != "")
            {
                // A result of zero or less is treated as no record using this name.
                int existingId = item.ExistsPostName(item.Name);
                if (itemId > 0)
                {
                    // Setting ID makes the update target the record loaded in Load.
                    item.ID = itemId;
                    // An edit may keep its own name. For example, editing id 5 with match 5
                    // updates, while match 8 belongs to another record and triggers the warning.
                    if (existingId <= 0 || existingId == itemId)
                    {
                        //进行更新
                        item.UpdateSPItems();
                    }
                    else
                    {
                        MessageBox.Show(TextCodec.DecodeText("啚嗚倍譱䨵壥磙屍弼崟帟幗壑\uF203藹䄷鯩䑍䛋瀎侒嬇堬䈪嘄䴎揲⬃"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.textBox_Name.Focus();
                        return;
                    }
                }
                else
                {
                    // A new item is allowed only when no record has the name.
                    if (existingId <= 0)
                    {
                        //进行添加
                        item.InsertSPItems();
                    }
                    else
                    {
                        MessageBox.Show(TextCodec.DecodeText("啚嗚倍譱䨵壥磙屍弼崟帟幗壑\uF203藹䄷鯩䑍䛋瀎侒嬇堬䈪嘄䴎揲⬃"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.textBox_Name.Focus();
                        return;
                    }
                }

                // OK is set only after a successful write, so the caller can tell a save from a
                // cancel or a rejected name.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("商品名称不能为空，请填写！", TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.textBox_Name.Focus();
                return;
            }
        }

        /// <summary>
        /// “取消”业务
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // This closes without setting DialogResult.OK, so the caller sees no save.
            Close();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control and hooks up the Load and button Click handlers. Each
        /// numeric box is wrapped in BeginInit and EndInit, so its Maximum and DecimalPlaces are
        /// applied together.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Status = new ComboBox();
            this.label_Status = new Label();
            this.groupBox_Bonus = new GroupBox();
            this.label_Hint = new Label();
            this.num_CallBonusMoney = new NumericUpDown();
            this.label_CallBonusMoney = new Label();
            this.num_NumPrice = new NumericUpDown();
            this.num_BonusMoney = new NumericUpDown();
            this.label_NumPrice = new Label();
            this.label_UnitPrice = new Label();
            this.num_UnitPrice = new NumericUpDown();
            this.num_Convert = new NumericUpDown();
            this.label_BonusMoney = new Label();
            this.label_Convert = new Label();
            this.button_Cancel = new Button();
            this.button_Save = new Button();
            this.textBox_Readme = new TextBox();
            this.label_Readme = new Label();
            this.num_Amount = new NumericUpDown();
            this.label_Amount = new Label();
            this.num_FatPrice = new NumericUpDown();
            this.textBox_Name = new TextBox();
            this.comboBox_Type = new ComboBox();
            this.label_FatPrice = new Label();
            this.label_Name = new Label();
            this.label_Type = new Label();
            this.checkBox_IsBonus = new CheckBox();
            this.checkBox_IsTiCheng = new CheckBox();
            this.groupBox_Bonus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CallBonusMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_NumPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_BonusMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Convert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_FatPrice)).BeginInit();
            this.SuspendLayout();

            this.comboBox_Status.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Status.FormattingEnabled = true;
            this.comboBox_Status.Items.AddRange(new object[] {
            TextCodec.DecodeText("叭琩"),
            TextCodec.DecodeText("三暷")});
            this.comboBox_Status.Location = new System.Drawing.Point(403, 38);
            this.comboBox_Status.Name = "gŰɭ͍Ѫ";
            this.comboBox_Status.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Status.TabIndex = 24;

            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(350, 41);
            this.label_Status.Name = "ʮίӨ֊ؚׄۮݥߙࣧॲעਣ";
            this.label_Status.Size = new System.Drawing.Size(41, 12);
            this.label_Status.TabIndex = 23;
            this.label_Status.Text = TextCodec.DecodeText("犵愃ﴛ");

            this.groupBox_Bonus.Controls.Add(this.checkBox_IsTiCheng);
            this.groupBox_Bonus.Controls.Add(this.label_Hint);
            this.groupBox_Bonus.Controls.Add(this.num_CallBonusMoney);
            this.groupBox_Bonus.Controls.Add(this.label_CallBonusMoney);
            this.groupBox_Bonus.Controls.Add(this.num_NumPrice);
            this.groupBox_Bonus.Controls.Add(this.num_BonusMoney);
            this.groupBox_Bonus.Controls.Add(this.label_NumPrice);
            this.groupBox_Bonus.Controls.Add(this.label_UnitPrice);
            this.groupBox_Bonus.Controls.Add(this.num_UnitPrice);
            this.groupBox_Bonus.Controls.Add(this.num_Convert);
            this.groupBox_Bonus.Controls.Add(this.label_BonusMoney);
            this.groupBox_Bonus.Controls.Add(this.label_Convert);

            this.groupBox_Bonus.Location = new System.Drawing.Point(12, 66);
            this.groupBox_Bonus.Name = "४ୣడเ໰༺ཿ࿃ฦ༖്༴෢ஔ෌ಛกၷሞ၃࿞࿚࿁Ⴏ࿔ྲྀွ၊ၡၳྟ࿎྆࿋Ⴂྰྸူযအသ";
            this.groupBox_Bonus.Size = new System.Drawing.Size(477, 99);
            this.groupBox_Bonus.TabIndex = 25;
            this.groupBox_Bonus.TabStop = false;
            this.groupBox_Bonus.Text = TextCodec.DecodeText("啁嗇圫䷳埉曒搑");

            this.label_Hint.AutoSize = true;
            this.label_Hint.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label_Hint.Location = new System.Drawing.Point(6, 78);
            this.label_Hint.Name = "᯽ᯭ᱈᱐ᱎᱏ᯽᱒᯽᯽᯽᱐ᱏ᱓ᯯᱼᱡᱰᱼ᱃᱑ᱟ᱈᱄᯾᱑ᱳᱶ᱋᱙᱗᱂᯾᱀ᱦᱦᱞ᱈᯽᱔ᱶ᱊᱅᱔ᱦᱦᱰ᱅᱔᱊᱗ᱬ";
            this.label_Hint.Size = new System.Drawing.Size(257, 12);
            this.label_Hint.TabIndex = 30;
            this.label_Hint.Text = TextCodec.DecodeText("歱堐懃愂闀鶍䠁瞷穁櫜栛䗏漎御稁禂䷠幘燓焒␃");

            this.num_CallBonusMoney.DecimalPlaces = 2;
            this.num_CallBonusMoney.Location = new System.Drawing.Point(234, 49);
            this.num_CallBonusMoney.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.num_CallBonusMoney.Name = "ԄԦԂԁԍԏԎԦԭԭ԰ԮԸ԰ԪԤԸԢԵԦԫԧԱԧԪԱԣԭԫԧ԰ԤԪԿԦԫԩԦԪԲԪԧԪԯԶԥԽԦԭԧԪ԰ԲԢԧԪԭԲԹԦԴԦԳԨ԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰԰";
            this.num_CallBonusMoney.Size = new System.Drawing.Size(80, 21);
            this.num_CallBonusMoney.TabIndex = 9;

            this.label_CallBonusMoney.AutoSize = true;
            this.label_CallBonusMoney.Location = new System.Drawing.Point(163, 51);
            this.label_CallBonusMoney.Name = "ԑԵԱԴԾԠԢԡԵԬԬԯԭԹԯԫԣԹԥԶԧԪԶԫԥԪԤԧ԰ԩԭԥԶԧԤԶԧԺԴԶԢԦԹԯԦ԰Բ԰ԩԦԥԥԩԸԧԤԶԣԨԪԯԴ԰١٠١ԯԠԴԱԫԫԦԭԯԤԶԥԪԨԦԵԢԥًًًٟڈڌڎڏڌڍڌ";
            this.label_CallBonusMoney.Size = new System.Drawing.Size(65, 12);
            this.label_CallBonusMoney.TabIndex = 8;
            this.label_CallBonusMoney.Text = TextCodec.DecodeText("");

            this.num_NumPrice.DecimalPlaces = 2;
            this.num_NumPrice.Location = new System.Drawing.Point(234, 20);
            this.num_NumPrice.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_NumPrice.Name = "ڔڒڎڑڋڙڃڙڒڙڡڒڙڣڕڙڡڙڙڙڡڂڒڙڙڡڢڙڡڪڡڢڜڙڡڙڂڡڙڙڂڡڢڒڏڙڒ";
            this.num_NumPrice.Size = new System.Drawing.Size(80, 21);
            this.num_NumPrice.TabIndex = 5;

            this.num_BonusMoney.DecimalPlaces = 2;
            this.num_BonusMoney.Location = new System.Drawing.Point(77, 49);
            this.num_BonusMoney.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.num_BonusMoney.Name = "ڥڇڛڙڤڝڤڒڙڏڤڙڙڡڙڙڥڠڙڙڢڡڙڡڞڪڙڗڙڡڣڤڙڋڙڙڥڗڙڠڙڥڟڤڝڟڥڙڙڥڟڤڢڇڕڣڙڗڙڥڙڒڙڤڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙڙ";
            this.num_BonusMoney.Size = new System.Drawing.Size(80, 21);
            this.num_BonusMoney.TabIndex = 7;

            this.label_NumPrice.AutoSize = true;
            this.label_NumPrice.Location = new System.Drawing.Point(163, 22);
            this.label_NumPrice.Name = "ڦڥڨڇڦڃڪਗڤڨڕڢڧڡڤڇڧڇڒڀڤڢڜڙڜڥڡڢڣڙڜڙڙڥڜڦڡڠڙڙڥکڧڢڛڥڜڪڙڙڥڞڛڙڪڙ";
            this.label_NumPrice.Size = new System.Drawing.Size(65, 12);
            this.label_NumPrice.TabIndex = 4;
            this.label_NumPrice.Text = TextCodec.DecodeText("");

            this.label_UnitPrice.AutoSize = true;
            this.label_UnitPrice.Location = new System.Drawing.Point(6, 22);
            this.label_UnitPrice.Name = "ڲڜڲڒڲڴڲڬڲڶڲڥڲکڲڪڲڥڲڧڲڨڲ";
            this.label_UnitPrice.Size = new System.Drawing.Size(65, 12);
            this.label_UnitPrice.TabIndex = 0;
            this.label_UnitPrice.Text = TextCodec.DecodeText("");

            this.num_UnitPrice.DecimalPlaces = 2;
            this.num_UnitPrice.Location = new System.Drawing.Point(77, 20);
            this.num_UnitPrice.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_UnitPrice.Name = "ڿڼڗڏڸڞڷڙݲߖࡖॊस\u08fcট\u09fe평थ઻જ\u0af7ദ्ค༁ఄ༎્༚ൕ༝፨༠᎓ៀؖڝؒؕؗحخزٍؘؙ";
            this.num_UnitPrice.Size = new System.Drawing.Size(80, 21);
            this.num_UnitPrice.TabIndex = 1;

            this.num_Convert.Location = new System.Drawing.Point(391, 20);
            this.num_Convert.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_Convert.Name = "ڼڙژڇڴڡڤڙڛښڄڙڄژڜڙڜڝڟڙڟڜڜڙڜڟڙڙڠەڄێژڙڙڎڙڛڙڛڙڛڙڎڙڙڎڎژڕڞ";
            this.num_Convert.Size = new System.Drawing.Size(80, 21);
            this.num_Convert.TabIndex = 11;

            this.label_BonusMoney.AutoSize = true;
            this.label_BonusMoney.Location = new System.Drawing.Point(6, 51);
            this.label_BonusMoney.Name = "ڳڎڴڏڵڬڷڜڱڊڮډگڑڰڒڱڝڮڒڥڮڑڼڟڸڭڵڛڸ";
            this.label_BonusMoney.Size = new System.Drawing.Size(65, 12);
            this.label_BonusMoney.TabIndex = 6;
            this.label_BonusMoney.Text = TextCodec.DecodeText("");

            this.label_Convert.AutoSize = true;
            this.label_Convert.Location = new System.Drawing.Point(320, 22);
            this.label_Convert.Name = "ڱڙڛڙڱڟڙڰڜڙڵڙڭڙڦڙڡڙڛڙڧڙڛڜڙڈڙڱڙۊۋیۏۊڑۊۊۊڈڏ";
            this.label_Convert.Size = new System.Drawing.Size(65, 12);
            this.label_Convert.TabIndex = 10;
            this.label_Convert.Text = TextCodec.DecodeText("");

            this.button_Cancel.Location = new System.Drawing.Point(414, 219);
            this.button_Cancel.Name = "ځۂۀہۂۀۀۀہۃۃۃہۃۄہۅۀۆۋۇۈۉۆۊۋۄۋۄۋۊۊۂ";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 29;
            this.button_Cancel.Text = TextCodec.DecodeText("");
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);

            this.button_Save.Location = new System.Drawing.Point(333, 219);
            this.button_Save.Name = TextCodec.DecodeText("gŰɭ͍Ѫ");
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 28;
            this.button_Save.Text = TextCodec.DecodeText("");
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);

            this.textBox_Readme.Location = new System.Drawing.Point(89, 171);
            this.textBox_Readme.MaxLength = 300;
            this.textBox_Readme.Multiline = true;
            this.textBox_Readme.Name = "ڛڙߗߍߌߊߍߌߊߌߓߑߊߌߊߓߌߓߕߟߌߌߊߌߓߞߌߑߊߊߌߑߚߑߓߚߊߌߓߊߌߓߊߌߊߊߌߑߓߊߊߌߑߓߌߓ";
            this.textBox_Readme.Size = new System.Drawing.Size(394, 42);
            this.textBox_Readme.TabIndex = 27;

            this.label_Readme.AutoSize = true;
            this.label_Readme.Location = new System.Drawing.Point(18, 174);
            this.label_Readme.Name = "ߦߙࠁࠀߵߙߥߙߙߙߵߙߙߗࠈࠈߙߙߵߙߛߙߙߙߔߔߙߙࠆߙߙߔߙࠃߙߵߚࠁࠃߙߙߙߘࠀߙߙߙߙߙʆ";
            this.label_Readme.Size = new System.Drawing.Size(65, 12);
            this.label_Readme.TabIndex = 26;
            this.label_Readme.Text = TextCodec.DecodeText("");

            this.num_Amount.Location = new System.Drawing.Point(246, 38);
            this.num_Amount.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_Amount.Name = "ࠗࠗ࠙ࠛࠔࠒࠚࠒࠗࠗࠗࠗࠗࠗࠗࠗࠗࠗ࠙ࠗࠓ࠘ࠊࠗࠚࠋࠗࠗࠗࠗࠗࠗࠐࠛࠗࠗࠗࠗࠗࠗࠗࠗࠗࠝࠗࠗࠗࠗࠗࠗࠗࠔࠚ";
            this.num_Amount.Size = new System.Drawing.Size(80, 21);
            this.num_Amount.TabIndex = 22;

            this.label_Amount.AutoSize = true;
            this.label_Amount.Location = new System.Drawing.Point(175, 41);
            this.label_Amount.Name = "ࡗࡕࡏࡏࡓࡏࡑࡑࡗࡑࡓࡏࡏࡑࡑࡗࡉࡓࡏࡏࡑࡑࡗࡕࡏࡏࡑࡑࡗࡅࡑࡏࡏࡑࡑࡗࡕࡏࡏࡑࡂࡗࡅࡑࡏࡏࡑࡑࡗࡉࡓࡏࡏࡑࡑࡗࡕࡏࡏࡑࡑࡗࡅࡑࡏࡏࡑࡑࡗࡕࡏࡏࡑࡑࡗࡅࡑࡏࡏࡑࡑࡗࡕࡏࡏࡑࡂࡗࡅࡑࡏࡏࡑࡑࡗࡉࡓࡏࡏࡑࡑࡗࡕࡏࡏࡑࡂ";
            this.label_Amount.Size = new System.Drawing.Size(65, 12);
            this.label_Amount.TabIndex = 21;
            this.label_Amount.Text = TextCodec.DecodeText("");

            this.num_FatPrice.DecimalPlaces = 2;
            this.num_FatPrice.Location = new System.Drawing.Point(89, 39);
            this.num_FatPrice.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_FatPrice.Name = "ࡂࡕࠐ࣭ࠬࠅࠇࠆࡲࡦࡻࠍࠏࠎࡲࠆࡼࠉࠋࠊࡲࠄࡠ࠻࡟࠳ࡤ࠘ࠚ࠙ࡲࠆࡺࠝࠟࠞࡲࠆ࠾࠲࡫ࠜࠞࠝࡲࠆࡵࡐࠒࠑࡲࠥࡺࠣࠥࠤࡲࠥ࡝࡫࡭ࡗ࡮ࡄ࡭ࡧ࡭ࢄࡵ࡯࡬ࣺ௮ॳઃ៚\u0daeଣౠஶ෸\u0d6aݥ";
            this.num_FatPrice.Size = new System.Drawing.Size(80, 21);
            this.num_FatPrice.TabIndex = 20;

            this.textBox_Name.Location = new System.Drawing.Point(246, 11);
            this.textBox_Name.MaxLength = 30;
            this.textBox_Name.Name = "٫ۙۑ۔۷ۖۏ۔۔۔ۑۺۚۜۙ۔ۖۃۑ۳ۑۄ۔ۑۖۃۑۍۡۂۇۇۚۂۭۛ۔ۃۑ۔ۃ۹ۼۏ۱ۙۙۇۈۙۑۑۼۃۑۑ۔ۃۑۇۚۙۇ۹ۭۛۆۚۙۑۙۑۻۃۑ۱ۙۙۇۈۙۑۑۼۃۑۑ۔ۃۑۇۚۙۇ۹ۭۛۆۚۙۑۙۑۻۃۑ۱ۙۙۇۈۙۑۑۼۃۑۑ۔ۃۑۇۚۙۇ۹ۭۛۆۚۙۑۙۑۻۃۑ۱ۙۙۇۈ";
            this.textBox_Name.Size = new System.Drawing.Size(237, 21);
            this.textBox_Name.TabIndex = 18;

            this.comboBox_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            this.comboBox_Type.Items.AddRange(new object[] {
            TextCodec.DecodeText("洔卨嘸"),
            TextCodec.DecodeText("烩勐"),
            TextCodec.DecodeText("柑勐"),
            TextCodec.DecodeText("夒剕悦眇")});
            this.comboBox_Type.Location = new System.Drawing.Point(89, 12);
            this.comboBox_Type.Name = "ܑݱߣ߳ࡅࡘࡢࡰࡰࡰࡋ࡞ࡨࡥࡨ࡙ࡑ࡙ࡌࡨ࡙ࡺࡌࡨࡨ࡜ࡗࡗࠤࠉࠐࠈࠢࠂࠄࠈࠄࠈࠄࠌࠊࠄࠄࠌࠁࠁࠆࡋࠞࢠࡔࢶࢶࢿࡥࢳࢳࡷ࡜࡬࡯ࡌࡍ";
            this.comboBox_Type.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Type.TabIndex = 16;

            this.label_FatPrice.AutoSize = true;
            this.label_FatPrice.Location = new System.Drawing.Point(18, 40);
            this.label_FatPrice.Name = "ܱݐࡢࡢࠜࡢࡢࡢࠜࡕࡥࠡࠒࠞࠣࠛࠡࠡ࠙ࠬࠜࡵࢪࢬࢳࢫࢳࢌࢡࢹࢷࢲࢫࢫࢧࢩࢫࢡ࢛ࢧࣧ॔ष স੄উष৷உ\u0a4bޣ";
            this.label_FatPrice.Size = new System.Drawing.Size(65, 12);
            this.label_FatPrice.TabIndex = 19;
            this.label_FatPrice.Text = TextCodec.DecodeText("");

            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(175, 15);
            this.label_Name.Name = "ࡌࡤࡓࡓࡇࡓࡕࡕࡌࡕࡇࡓࡓࡕࡕࡌ࡞ࡇࡓࡓࡕࡕࡌࡤࡓࡓࡕࡕࡌࡪࡕࡓࡓࡕࡕࡌࡤࡓࡓࡕࡆࡌࡪࡕࡓࡓࡕࡕࡌ࡞ࡇࡓࡓࡕࡕࡌࡤࡓࡓࡕࡕࡌࡪࡕࡓࡓࡕࡕࡌࡤࡓࡓࡕࡕࡌࡪࡕࡓࡓࡕࡕࡌࡤࡓࡓࡕࡕࡌࡪࡕࡓࡓࡕࡆࡌࡪࡕࡓࡓࡕࡕࡌ࡞ࡇࡓࡓࡕࡕࡌࡤࡓࡓࡕࡆ";
            this.label_Name.Size = new System.Drawing.Size(65, 12);
            this.label_Name.TabIndex = 17;
            this.label_Name.Text = TextCodec.DecodeText("");

            this.label_Type.AutoSize = true;
            this.label_Type.Location = new System.Drawing.Point(18, 15);
            this.label_Type.Name = "ࡉ࡙࡜ࡒ߷ࠝࠏࡌ࡜࡟ࡕࡌࡁޠࠒࢄࡇࡍࡋࢄࡘࡏࡄࣣࠩࠫं\u093aব࡜ࡒߠࠊࠜࠏࡌ࡜࡟ࡕ࠺ࠕࠇࡉ࡙࡜ࡒ࡫ࠢࠤࠦࡍࣣࠩࠫं";
            this.label_Type.Size = new System.Drawing.Size(65, 12);
            this.label_Type.TabIndex = 15;
            this.label_Type.Text = "商品：";

            this.checkBox_IsBonus.AutoSize = true;
            this.checkBox_IsBonus.Location = new System.Drawing.Point(20, 223);
            this.checkBox_IsBonus.Name = "纮楜猝䶛⫢䱻漶濏追桷灸稝";
            this.checkBox_IsBonus.Size = new System.Drawing.Size(120, 16);
            this.checkBox_IsBonus.TabIndex = 30;
            this.checkBox_IsBonus.Text = TextCodec.DecodeText("语呁囇䴈埆䬍摑料");
            this.checkBox_IsBonus.UseVisualStyleBackColor = true;

            this.checkBox_IsTiCheng.AutoSize = true;
            this.checkBox_IsTiCheng.Location = new System.Drawing.Point(363, 77);
            this.checkBox_IsTiCheng.Name = "ڋڍڏڎڍڏڎڙڎڗږڐڏڎڍڌڏڌڙڍڍڙڍڕۍڍڎڙڍڈڍڍڎڙڍڈڍڎڙڏڍڋڔ";
            this.checkBox_IsTiCheng.Size = new System.Drawing.Size(108, 16);
            this.checkBox_IsTiCheng.TabIndex = 31;
            this.checkBox_IsTiCheng.Text = TextCodec.DecodeText("询呀囄䴉辢曒搑");
            this.checkBox_IsTiCheng.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 254);
            this.Controls.Add(this.checkBox_IsBonus);
            this.Controls.Add(this.comboBox_Status);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.groupBox_Bonus);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.textBox_Readme);
            this.Controls.Add(this.label_Readme);
            this.Controls.Add(this.num_Amount);
            this.Controls.Add(this.label_Amount);
            this.Controls.Add(this.num_FatPrice);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.label_FatPrice);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_Type);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = TextCodec.DecodeText("");
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("啂嗂䷣据");
            this.Load += new System.EventHandler(this.ItemEditForm_Load);
            this.groupBox_Bonus.ResumeLayout(false);
            this.groupBox_Bonus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_CallBonusMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_NumPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_BonusMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_UnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Convert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_FatPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
