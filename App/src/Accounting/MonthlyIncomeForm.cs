/*
 * Builds a twelve-row monthly income table for the year chosen in the combo box, plus a footer
 * with the yearly total. LoadIncome pulls three record sets for that year: payments, deposits and
 * cash-book entries. It buckets their amounts by month and works out each month's net as cash plus
 * deposits plus other income minus expenditure. Form_Load fills the year list, selects the current
 * year and loads once before setting the load flag, so selection events raised during that setup
 * are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.Table;
using WeifenLuo.WinFormsUI.Docking;

namespace App.Accounting
{
    public class MonthlyIncomeForm : DockContent
    {
        private Label label1;
        private ComboBox comboBox1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn monthColumn;
        private DataGridViewTextBoxColumn cashColumn;
        private DataGridViewTextBoxColumn depositColumn;
        private DataGridViewTextBoxColumn incomeColumn;
        private DataGridViewTextBoxColumn expendColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private Label label2;
        /// <summary>
        /// Keeps comboBox1_SelectedIndexChanged from reloading until Form_Load has done the first
        /// load.
        /// </summary>
        private bool load = false;
        private IContainer components = null;

        public MonthlyIncomeForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            for (int i = 2011; i <= DateTime.Now.Year; i++)
                comboBox1.Items.Add(i.ToString());
            comboBox1.Text = DateTime.Now.Year.ToString();
            LoadIncome();
            load = true;
        }

        /// <summary>
        /// 每月收入：现金结算的单据、会员充值、日记账收入，减去日记账支出
        /// </summary>
        private void LoadIncome()
        {
            // The year is read from the combo box text, and a non-numeric text makes int.Parse
            // throw.
            int year = int.Parse(comboBox1.Text);
            // There are thirteen slots so that a month number from 1 to 12 can be used directly as
            // the index; slot 0 is never filled or shown.
            decimal[] cash = new decimal[13];
            decimal[] deposit = new decimal[13];
            decimal[] income = new decimal[13];
            decimal[] expend = new decimal[13];
            // Only payments with PayType 0 are counted as cash here; the other filter arguments
            // are passed exactly as written.
            foreach (Pays p in new Pays().SelectList("", "", year, 0, 1, null, null))
            {
                if (p.PayType == 0) cash[p.PayDate.Month] += p.Money;
            }
            foreach (Deposit d in new Deposit().SelectList("", year, 0))
            {
                // Only deposits of mode 0 are added to the deposit column.
                if (d.Mode == 0) deposit[d.Date.Month] += d.Money;
            }
            foreach (WasteBook w in new WasteBook().SelectList(year, 0))
            {
                income[w.Date.Month] += w.Income;
                expend[w.Date.Month] += w.Expend;
            }
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Rows.Clear();
            decimal yearTotal = 0;
            for (int m = 1; m <= 12; m++)
            {
                // Example: cash 300, deposit 200, income 50 and expend 120 give 430 for that
                // month; a month comes out negative when expenditure is larger than the other
                // three combined.
                decimal total = cash[m] + deposit[m] + income[m] - expend[m];
                // yearTotal adds up the twelve monthly nets, so it equals the year's total inflows
                // minus its total expenditure.
                yearTotal = yearTotal + total;
                dataGridView1.Rows.Add(m + "月", cash[m], deposit[m], income[m], expend[m], total);
            }
            label2.Text = "全年合计：" + yearTotal.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load) return;
            LoadIncome();
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StaticValue.ShowRows_DataGridView_RowPostPaint(dataGridView1, sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.dataGridView1 = new DataGridView();
            this.monthColumn = new DataGridViewTextBoxColumn();
            this.cashColumn = new DataGridViewTextBoxColumn();
            this.depositColumn = new DataGridViewTextBoxColumn();
            this.incomeColumn = new DataGridViewTextBoxColumn();
            this.expendColumn = new DataGridViewTextBoxColumn();
            this.totalColumn = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "年份：";

            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(59, 12);
            this.comboBox1.MaxDropDownItems = 12;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(60, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.monthColumn,
                this.cashColumn,
                this.depositColumn,
                this.incomeColumn,
                this.expendColumn,
                this.totalColumn});
            this.dataGridView1.Location = new Point(12, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 403);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);

            this.monthColumn.HeaderText = "月份";
            this.monthColumn.Name = "monthColumn";
            this.monthColumn.ReadOnly = true;
            this.monthColumn.Width = 80;

            dataGridViewCellStyle1.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle1.NullValue = null;
            this.cashColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.cashColumn.HeaderText = "现金消费";
            this.cashColumn.Name = "cashColumn";
            this.cashColumn.ReadOnly = true;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle2.NullValue = null;
            this.depositColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.depositColumn.HeaderText = "会员充值";
            this.depositColumn.Name = "depositColumn";
            this.depositColumn.ReadOnly = true;

            dataGridViewCellStyle3.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle3.NullValue = null;
            this.incomeColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.incomeColumn.HeaderText = "其他收入";
            this.incomeColumn.Name = "incomeColumn";
            this.incomeColumn.ReadOnly = true;

            dataGridViewCellStyle4.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle4.NullValue = null;
            this.expendColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.expendColumn.HeaderText = "支出";
            this.expendColumn.Name = "expendColumn";
            this.expendColumn.ReadOnly = true;

            dataGridViewCellStyle5.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle5.NullValue = null;
            this.totalColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.totalColumn.HeaderText = "合计";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.ReadOnly = true;

            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 447);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "全年合计：";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(740, 465);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Name = "MonthlyIncomeForm";
            this.TabText = "月收入统计";
            this.Text = "月收入统计";
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
