/*
 * Shows one member's details and that member's payment records for a chosen year and month, with
 * three totals under the grid. On load, LoadMember fills the header labels from a Member built
 * from memberId, and then LoadPays queries Pays. After that the loaded flag lets each date-filter
 * change reload only the grid and totals. Double-clicking a row opens PayEditForm for that row's
 * pay ID as a modal dialog.
 */
namespace App.Deposits {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using App.Filters;
    using App.Payments;
    using QuaroRo.Business;
    using QuaroRo.Business.BaseData;
    using QuaroRo.Business.Table;

    public class MemberPaymentForm : Form {
        private Label labelToVIP;
        private Label labelMinus;
        private Label labelAdd;
        private Label label4;
        private DataGridView dataGridViewBalances;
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
        private DataGridViewTextBoxColumn columnCardID;
        private DataGridViewTextBoxColumn columnType;
        private DataGridViewTextBoxColumn columnUser;
        private DataGridViewTextBoxColumn columnOccur;
        private DataGridViewTextBoxColumn columnHappen;
        private DataGridViewTextBoxColumn columnRemark;
        /// <summary>
        /// Stays empty when the parameterless constructor is used, so both loads then run with an
        /// empty member ID.
        /// </summary>
        private string memberId = string.Empty;
        /// <summary>
        /// Stays false until Load has filled the form, so filter change events raised before then
        /// do not query payments.
        /// </summary>
        private bool loaded = false;
        private IContainer components = null;

        public MemberPaymentForm() {
            this.InitializeComponent();
        }

        public MemberPaymentForm(string memberId) {
            this.InitializeComponent();
            this.memberId = memberId;
        }

        private void MemberPaymentForm_Load(object sender, EventArgs e) {
            this.LoadMember();
            this.LoadPays();
            this.loaded = true;
        }

        private void LoadMember() {
            Member member = new Member(this.memberId);
            this.labelCardID.Text = member.ID;
            this.labelCustomeName.Text = member.Name;
            this.labelCardName.Text = member.Card.CardName;
            this.labelPhone.Text = member.Phone;
            this.labelBalance.Text = TextCodec.DecodeText("￤") + member.Balance.ToString(TextCodec.DecodeText("dĳ"));
            this.labelCardState.Text = member.StatusText;
        }

        private void LoadPays() {
            // Records are filtered by memberId and by the date filter's current Year and Month.
            List<Pays> list = new Pays().SelectList(string.Empty, this.memberId, this.dateFilterControl1.Year, this.dateFilterControl1.Month, 0, null, null);
            this.dataGridViewBalances.AutoGenerateColumns = false;
            // Clearing first makes a reload replace the rows instead of appending to them.
            this.dataGridViewBalances.Rows.Clear();
            decimal total = 0M;
            decimal payTypeOneTotal = 0M;
            decimal otherTotal = 0M;
            foreach (Pays current in list) {
                // Only status 1 records count toward the totals, but every record still gets a
                // grid row. For example, 50 (status 1, type 1), 30 (status 1, type 2) and 20
                // (status 0) give total 80, type-one 50 and other 30, with three rows shown.
                if (current.Status == 1) {
                    total += current.Money;
                    if (current.PayType == 1) {
                        payTypeOneTotal += current.Money;
                    }
                    else {
                        otherTotal += current.Money;
                    }
                }
                this.dataGridViewBalances.Rows.Add(new object[] { current.PayID, current.Money, current.PayContent, current.PayDate, current.PayTypeText, current.Remark });
            }
            // labelMinus receives the PayType 1 sum and labelToVIP receives the sum of all other
            // types.
            this.labelAdd.Text = "" + total.ToString(TextCodec.DecodeText("dĳ"));
            this.labelMinus.Text = "" + payTypeOneTotal.ToString(TextCodec.DecodeText("dĳ"));
            this.labelToVIP.Text = "" + otherTotal.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void dateFilterControl1_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.loaded) {
                this.LoadPays();
            }
        }

        private void dataGridViewBalances_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            QuaroRo.Business.StaticValue.ShowRows_DataGridView_RowPostPaint(this.dataGridViewBalances, sender, e);
        }

        private void dataGridViewBalances_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A RowIndex of -1 means the column header was double-clicked, so nothing opens.
            if ((e.RowIndex > -1) && (this.dataGridViewBalances.CurrentRow != null)) {
                string payId = this.dataGridViewBalances.CurrentRow.Cells[0].Value.ToString();
                // The using block disposes the dialog once it closes. The grid is not reloaded
                // afterwards.
                using (PayEditForm form = new PayEditForm(payId)) form.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.labelToVIP = new Label();
            this.labelMinus = new Label();
            this.labelAdd = new Label();
            this.label4 = new Label();
            this.dataGridViewBalances = new DataGridView();
            this.columnCardID = new DataGridViewTextBoxColumn();
            this.columnType = new DataGridViewTextBoxColumn();
            this.columnUser = new DataGridViewTextBoxColumn();
            this.columnOccur = new DataGridViewTextBoxColumn();
            this.columnHappen = new DataGridViewTextBoxColumn();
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
            ((ISupportInitialize) this.dataGridViewBalances).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.labelToVIP.AutoSize = true;
            this.labelToVIP.Location = new Point(0x18c, 0x175);
            this.labelToVIP.Name = "labelToVIP";
            this.labelToVIP.Size = new Size(0x65, 12);
            this.labelToVIP.TabIndex = 0x1b;
            this.labelToVIP.Text = "0.00";
            this.labelMinus.AutoSize = true;
            this.labelMinus.Location = new Point(0xd8, 0x175);
            this.labelMinus.Name = "labelMinus";
            this.labelMinus.Size = new Size(0x65, 12);
            this.labelMinus.TabIndex = 0x1a;
            this.labelMinus.Text = "0.00";
            this.labelAdd.AutoSize = true;
            this.labelAdd.Location = new Point(0x12, 0x175);
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Size = new Size(0x65, 12);
            this.labelAdd.TabIndex = 0x19;
            this.labelAdd.Text = "0.00";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x12, 0x4f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = TextCodec.DecodeText("挏擠攛賄櫦\uFA1B");
            this.dataGridViewBalances.AllowUserToAddRows = false;
            this.dataGridViewBalances.AllowUserToDeleteRows = false;
            this.dataGridViewBalances.AllowUserToResizeRows = false;
            this.dataGridViewBalances.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBalances.Columns.AddRange(new DataGridViewColumn[] { this.columnCardID, this.columnType, this.columnUser, this.columnOccur, this.columnHappen, this.columnRemark });
            this.dataGridViewBalances.Location = new Point(12, 0x65);
            this.dataGridViewBalances.Name = "dataGridViewBalances";
            this.dataGridViewBalances.RowTemplate.Height = 0x17;
            this.dataGridViewBalances.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBalances.Size = new Size(0x251, 0x10d);
            this.dataGridViewBalances.TabIndex = 0x13;
            this.dataGridViewBalances.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridViewBalances_RowPostPaint);
            this.dataGridViewBalances.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridViewBalances_CellMouseDoubleClick);
            this.columnCardID.DataPropertyName = "PayID";
            this.columnCardID.HeaderText = TextCodec.DecodeText("涌谺兗僶");
            this.columnCardID.Name = "columnCardID";
            this.columnCardID.ReadOnly = true;
            this.columnCardID.Width = 80;
            this.columnType.DataPropertyName = TextCodec.DecodeText("HūɭͧѸ");
            style.Format = TextCodec.DecodeText("Aĳ");
            style.NullValue = null;
            this.columnType.DefaultCellStyle = style;
            this.columnType.HeaderText = TextCodec.DecodeText("涌谺鏓鮜");
            this.columnType.Name = "columnType";
            this.columnType.ReadOnly = true;
            this.columnType.Width = 80;
            this.columnUser.DataPropertyName = "PayContent";
            this.columnUser.HeaderText = TextCodec.DecodeText("涌谺驻痯");
            this.columnUser.Name = "columnUser";
            this.columnUser.ReadOnly = true;
            this.columnUser.Width = 120;
            this.columnOccur.HeaderText = TextCodec.DecodeText("涌谺柴雵");
            this.columnOccur.Name = "columnOccur";
            this.columnOccur.ReadOnly = true;
            this.columnOccur.Width = 120;
            this.columnHappen.HeaderText = TextCodec.DecodeText("攫俛枻導");
            this.columnHappen.Name = "columnHappen";
            this.columnHappen.ReadOnly = true;
            this.columnHappen.Width = 80;
            this.columnRemark.HeaderText = TextCodec.DecodeText("夅淩");
            this.columnRemark.Name = "columnRemark";
            this.columnRemark.ReadOnly = true;
            this.columnRemark.Width = 110;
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
            this.groupBox1.Text = TextCodec.DecodeText("伞啛䷣据");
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
            this.labelCardID.Text = "(會員卡號)";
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
            this.label9.Text = TextCodec.DecodeText("伜啝入綤嘩\uFA1B");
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
            this.dateFilterControl1.ShowMode = ToggleState.On;
            this.dateFilterControl1.Size = new Size(0xed, 20);
            this.dateFilterControl1.TabIndex = 0x1c;
            this.dateFilterControl1.SelectedIndexChanged += new EventHandler(this.dateFilterControl1_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x269, 0x189);
            base.Controls.Add(this.dateFilterControl1);
            base.Controls.Add(this.labelToVIP);
            base.Controls.Add(this.labelMinus);
            base.Controls.Add(this.labelAdd);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.dataGridViewBalances);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MemberBalanceDaysForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("伜啝澌踺農婔");
            base.Load += new EventHandler(this.MemberPaymentForm_Load);
            ((ISupportInitialize) this.dataGridViewBalances).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
