/*
 * Shows one member's details and that member's deposit records for a chosen month in a fixed
 * dialog. The constructor stores the member id. On Load, LoadMember fills the header labels from a
 * Member looked up by that id. LoadDeposits then queries Deposit.SelectList with the id and the
 * filter's year and month, fills the grid and sets the total label. The loaded flag is set only
 * after both loads, so later filter changes reload the grid and earlier ones do nothing.
 */
namespace App.Deposits {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using App.Filters;
    using QuaroRo.Business.BaseData;
    using QuaroRo.Business.Table;

    public class MemberDepositForm : Form {
        private Label labelTotal;
        private Label label4;
        private DataGridView dataGridViewDeposits;
        private GroupBox groupBox1;
        private Label labelCardState;
        private Label labelSex;
        private Label labelBalance;
        private Label labelPhone;
        private Label labelCardName;
        private Label labelCustomeName;
        private Label labelCardID;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label10;
        private Label label11;
        private DateFilterControl dateFilterControl1;
        private DataGridViewTextBoxColumn columnDate;
        private DataGridViewTextBoxColumn columnMode;
        private DataGridViewTextBoxColumn columnMoney;
        private DataGridViewTextBoxColumn columnRemark;
        /// <summary>
        /// Key for both the Member lookup and the deposit query; set once by the constructor.
        /// </summary>
        private string memberId = string.Empty;
        /// <summary>
        /// Stays false until the first load completes; the filter handler checks it before
        /// reloading.
        /// </summary>
        private bool loaded = false;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before memberId is assigned; memberId is read only from Load
        /// onward.
        /// </summary>
        public MemberDepositForm(string memberId) {
            this.InitializeComponent();
            this.memberId = memberId;
        }

        /// <summary>
        /// Member labels are filled first, then the grid, and only then is the filter handler
        /// enabled.
        /// </summary>
        private void MemberDepositForm_Load(object sender, EventArgs e) {
            this.LoadMember();
            this.LoadDeposits();
            this.loaded = true;
        }

        private void LoadMember() {
            Member member = new Member(this.memberId);
            this.labelCardID.Text = member.ID;
            this.labelCustomeName.Text = member.Name;
            this.labelCardName.Text = member.Card.CardName;
            this.labelPhone.Text = member.Phone;
            this.labelSex.Text = member.SexText;
            // The label text is a decoded prefix followed by Balance formatted with a decoded
            // format string.
            this.labelBalance.Text = TextCodec.DecodeText("￤") + member.Balance.ToString(TextCodec.DecodeText("dĳ"));
            this.labelCardState.Text = member.StatusText;
        }

        private void LoadDeposits() {
            List<Deposit> list = new Deposit().SelectList(this.memberId, this.dateFilterControl1.Year, this.dateFilterControl1.Month);
            this.dataGridViewDeposits.AutoGenerateColumns = false;
            // Clearing first keeps repeated reloads from appending to the previous month's rows.
            this.dataGridViewDeposits.Rows.Clear();
            foreach (Deposit current in list) {
                // Cell order must match the designed column order: Date, Mode, Money, Remark. The
                // date column formats values as "yyyy-MM-dd HH:mm".
                this.dataGridViewDeposits.Rows.Add(new object[] { current.Date, current.ModeText, current.Money, current.Remark });
            }
            // The total is computed from the same list that fills the grid, so it always matches
            // the rows shown.
            this.labelTotal.Text = App.Accounting.DepositDockContent.TotalsText(list);
        }

        private void dateFilterControl1_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.loaded) {
                this.LoadDeposits();
            }
        }

        /// <summary>
        /// Row painting is handed to a shared helper, which receives this grid.
        /// </summary>
        private void dataGridViewDeposits_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            QuaroRo.Business.StaticValue.ShowRows_DataGridView_RowPostPaint(this.dataGridViewDeposits, sender, e);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and sets the date and money column formats. It also wires the grid's
        /// RowPostPaint, the filter's SelectedIndexChanged and the form's Load handlers.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.labelTotal = new Label();
            this.label4 = new Label();
            this.dataGridViewDeposits = new DataGridView();
            this.columnDate = new DataGridViewTextBoxColumn();
            this.columnMode = new DataGridViewTextBoxColumn();
            this.columnMoney = new DataGridViewTextBoxColumn();
            this.columnRemark = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.labelCardState = new Label();
            this.labelSex = new Label();
            this.labelBalance = new Label();
            this.labelPhone = new Label();
            this.labelCardName = new Label();
            this.labelCustomeName = new Label();
            this.labelCardID = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.dateFilterControl1 = new DateFilterControl();
            ((ISupportInitialize) this.dataGridViewDeposits).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new Point(0x12, 0x175);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new Size(0x65, 12);
            this.labelTotal.TabIndex = 0x19;
            this.labelTotal.Text = "合计：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x4f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "选择月份：";
            this.dataGridViewDeposits.AllowUserToAddRows = false;
            this.dataGridViewDeposits.AllowUserToDeleteRows = false;
            this.dataGridViewDeposits.AllowUserToResizeRows = false;
            this.dataGridViewDeposits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDeposits.Columns.AddRange(new DataGridViewColumn[] { this.columnDate, this.columnMode, this.columnMoney, this.columnRemark });
            this.dataGridViewDeposits.Location = new Point(12, 0x65);
            this.dataGridViewDeposits.Name = "dataGridViewDeposits";
            this.dataGridViewDeposits.RowTemplate.Height = 0x17;
            this.dataGridViewDeposits.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDeposits.Size = new Size(0x251, 0x10d);
            this.dataGridViewDeposits.TabIndex = 0x13;
            this.dataGridViewDeposits.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridViewDeposits_RowPostPaint);
            dateStyle.Format = "yyyy-MM-dd HH:mm";
            this.columnDate.DefaultCellStyle = dateStyle;
            this.columnDate.HeaderText = "日期";
            this.columnDate.Name = "columnDate";
            this.columnDate.ReadOnly = true;
            this.columnDate.Width = 120;
            this.columnMode.HeaderText = "方式";
            this.columnMode.Name = "columnMode";
            this.columnMode.ReadOnly = true;
            this.columnMode.Width = 80;
            style.Format = TextCodec.DecodeText("Aĳ");
            style.NullValue = null;
            this.columnMoney.DefaultCellStyle = style;
            this.columnMoney.HeaderText = "金额";
            this.columnMoney.Name = "columnMoney";
            this.columnMoney.ReadOnly = true;
            this.columnMoney.Width = 90;
            this.columnRemark.HeaderText = "备注";
            this.columnRemark.Name = "columnRemark";
            this.columnRemark.ReadOnly = true;
            this.columnRemark.Width = 250;
            this.groupBox1.Controls.Add(this.labelCardState);
            this.groupBox1.Controls.Add(this.labelSex);
            this.groupBox1.Controls.Add(this.labelBalance);
            this.groupBox1.Controls.Add(this.labelPhone);
            this.groupBox1.Controls.Add(this.labelCardName);
            this.groupBox1.Controls.Add(this.labelCustomeName);
            this.groupBox1.Controls.Add(this.labelCardID);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x251, 0x39);
            this.groupBox1.TabIndex = 0x12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员信息";
            this.labelCardState.AutoSize = true;
            this.labelCardState.ForeColor = Color.Red;
            this.labelCardState.Location = new Point(0x1d3, 0x27);
            this.labelCardState.Name = "labelCardState";
            this.labelCardState.Size = new Size(0x47, 12);
            this.labelCardState.TabIndex = 11;
            this.labelCardState.Text = "(状态)";
            this.labelSex.AutoSize = true;
            this.labelSex.Location = new Point(0x18c, 0x27);
            this.labelSex.Name = "labelSex";
            this.labelSex.Size = new Size(0x41, 12);
            this.labelSex.TabIndex = 10;
            this.labelSex.Text = "(性别)";
            this.labelBalance.AutoSize = true;
            this.labelBalance.ForeColor = Color.Red;
            this.labelBalance.Location = new Point(0x113, 0x27);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new Size(0x4d, 12);
            this.labelBalance.TabIndex = 9;
            this.labelBalance.Text = "(余额)";
            this.labelPhone.AutoSize = true;
            this.labelPhone.ForeColor = Color.Red;
            this.labelPhone.Location = new Point(0x59, 0x27);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new Size(0x41, 12);
            this.labelPhone.TabIndex = 8;
            this.labelPhone.Text = "(电话)";
            this.labelCardName.AutoSize = true;
            this.labelCardName.ForeColor = Color.Red;
            this.labelCardName.Location = new Point(0x1d3, 0x11);
            this.labelCardName.Name = "labelCardName";
            this.labelCardName.Size = new Size(0x53, 12);
            this.labelCardName.TabIndex = 7;
            this.labelCardName.Text = "(类型名称)";
            this.labelCustomeName.AutoSize = true;
            this.labelCustomeName.ForeColor = Color.Red;
            this.labelCustomeName.Location = new Point(0x113, 0x11);
            this.labelCustomeName.Name = "labelCustomeName";
            this.labelCustomeName.Size = new Size(0x3b, 12);
            this.labelCustomeName.TabIndex = 6;
            this.labelCustomeName.Text = "(姓名)";
            this.labelCardID.AutoSize = true;
            this.labelCardID.ForeColor = Color.Red;
            this.labelCardID.Location = new Point(0x59, 0x11);
            this.labelCardID.Name = "labelCardID";
            this.labelCardID.Size = new Size(0x53, 12);
            this.labelCardID.TabIndex = 5;
            this.labelCardID.Text = "(会员卡号)";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xcc, 0x27);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "余额：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x12, 0x27);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x41, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "电话：";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x180, 0x11);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x4d, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "会员卡类型：";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(0xcc, 0x11);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x41, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "姓名：";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x12, 0x11);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x41, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "会员卡号：";
            this.dateFilterControl1.IsAllMonth = true;
            this.dateFilterControl1.Location = new Point(0x65, 0x4b);
            this.dateFilterControl1.Name = "dateFilterControl1";
            this.dateFilterControl1.ShowMode = ToggleState.Off;
            this.dateFilterControl1.Size = new Size(0xed, 20);
            this.dateFilterControl1.TabIndex = 0x1c;
            this.dateFilterControl1.SelectedIndexChanged += new EventHandler(this.dateFilterControl1_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x269, 0x189);
            base.Controls.Add(this.dateFilterControl1);
            base.Controls.Add(this.labelTotal);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.dataGridViewDeposits);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MemberDepositForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "会员存款记录";
            base.Load += new EventHandler(this.MemberDepositForm_Load);
            ((ISupportInitialize) this.dataGridViewDeposits).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
