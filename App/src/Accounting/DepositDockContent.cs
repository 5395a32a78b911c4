/*
 * Shows deposit records for the year and month picked in the date filter in a read-only grid, with
 * a footer giving the overall total and one total per mode. Form_Load does the first fill and only
 * then sets the load flag, so filter events raised while the form is still being set up do not
 * reload. After that, each filter change reruns LoadDeposits, which clears the grid, queries again
 * and rebuilds the footer through TotalsText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Filters;
using QuaroRo.Business;
using QuaroRo.Business.Table;
using WeifenLuo.WinFormsUI.Docking;

namespace App.Accounting
{
    public class DepositDockContent : DockContent
    {
        private Label label1;
        private DateFilterControl dateFilterControl1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn memberColumn;
        private DataGridViewTextBoxColumn modeColumn;
        private DataGridViewTextBoxColumn moneyColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private Label label2;
        /// <summary>
        /// Stays false until the first load finishes; the filter handler checks it to skip reloads
        /// before then.
        /// </summary>
        private bool load = false;
        private IContainer components = null;

        public DepositDockContent()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            LoadDeposits();
            load = true;
        }

        private void LoadDeposits()
        {
            // The first argument is passed as an empty string, and the year and month come
            // straight from the filter control.
            List<Deposit> list = new Deposit().SelectList("", dateFilterControl1.Year, dateFilterControl1.Month);
            dataGridView1.AutoGenerateColumns = false;
            // The grid is cleared before rows are added, so a reload replaces the rows instead of
            // appending to them.
            dataGridView1.Rows.Clear();
            foreach (Deposit d in list)
            {
                dataGridView1.Rows.Add(d.Date, d.MemberID, d.ModeText, d.Money, d.Remark);
            }
            label2.Text = TotalsText(list);
        }

        /// <summary>
        /// 存款的合计，以及每种方式的合计
        /// </summary>
        internal static string TotalsText(List<Deposit> list)
        {
            decimal total = 0;
            // There is one slot per mode name, and a deposit's Mode is used directly as the index,
            // so a Mode outside 0 to ModeNames.Length-1 throws IndexOutOfRangeException.
            decimal[] modeTotals = new decimal[Deposit.ModeNames.Length];
            foreach (Deposit d in list)
            {
                total = total + d.Money;
                // Example: deposits of 100 with mode 0 and 50 with mode 1 give a total of 150 and
                // modeTotals {100, 50, ...}.
                modeTotals[d.Mode] = modeTotals[d.Mode] + d.Money;
            }
            string text = "合计：" + total.ToString(TextCodec.DecodeText("dĳ"));
            // Every mode is listed, including those with a zero total, so an empty list still
            // gives the total label plus each mode at zero.
            for (int mode = 0; mode < modeTotals.Length; mode++)
            {
                text = text + "    " + Deposit.ModeNames[mode] + "：" + modeTotals[mode].ToString(TextCodec.DecodeText("dĳ"));
            }
            return text;
        }

        private void dateFilterControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load) return;
            LoadDeposits();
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
            this.label1 = new Label();
            this.dateFilterControl1 = new DateFilterControl();
            this.dataGridView1 = new DataGridView();
            this.dateColumn = new DataGridViewTextBoxColumn();
            this.memberColumn = new DataGridViewTextBoxColumn();
            this.modeColumn = new DataGridViewTextBoxColumn();
            this.moneyColumn = new DataGridViewTextBoxColumn();
            this.remarkColumn = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "月份：";

            this.dateFilterControl1.IsAllMonth = true;
            this.dateFilterControl1.Location = new Point(59, 12);
            this.dateFilterControl1.Name = "dateFilterControl1";
            this.dateFilterControl1.ShowMode = ToggleState.Off;
            this.dateFilterControl1.Size = new Size(237, 20);
            this.dateFilterControl1.TabIndex = 1;
            this.dateFilterControl1.SelectedIndexChanged += new EventHandler(this.dateFilterControl1_SelectedIndexChanged);

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.dateColumn,
                this.memberColumn,
                this.modeColumn,
                this.moneyColumn,
                this.remarkColumn});
            this.dataGridView1.Location = new Point(12, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 403);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);

            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm";
            this.dateColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dateColumn.HeaderText = "日期";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.ReadOnly = true;
            this.dateColumn.Width = 120;

            this.memberColumn.HeaderText = "会员卡号";
            this.memberColumn.Name = "memberColumn";
            this.memberColumn.ReadOnly = true;

            this.modeColumn.HeaderText = "方式";
            this.modeColumn.Name = "modeColumn";
            this.modeColumn.ReadOnly = true;
            this.modeColumn.Width = 80;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle2.NullValue = null;
            this.moneyColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.moneyColumn.HeaderText = "金额";
            this.moneyColumn.Name = "moneyColumn";
            this.moneyColumn.ReadOnly = true;

            this.remarkColumn.HeaderText = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.ReadOnly = true;
            this.remarkColumn.Width = 270;

            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 447);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "合计：";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(740, 465);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dateFilterControl1);
            this.Controls.Add(this.label1);
            this.Name = "DepositDockContent";
            this.TabText = "存款记录";
            this.Text = "存款记录";
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
