/*
 * Lists cash-book entries for the year and month chosen in the date filter, with income and
 * expenditure totals in a footer. It lets the user add an income entry, add an expenditure entry
 * or edit the selected entry, each in a modal WasteBookForm dialog. When a dialog closes with OK,
 * LoadWasteBook runs; it clears the grid, queries again and recomputes both totals, so the view
 * shows the stored data again after a change. The load flag keeps filter events from reloading
 * before Form_Load finishes the first fill.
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
    public class WasteBookForm2 : DockContent
    {
        private Label label1;
        private DateFilterControl dateFilterControl1;
        private Button incomeButton;
        private Button expendButton;
        private Button editButton;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn subjectColumn;
        private DataGridViewTextBoxColumn incomeColumn;
        private DataGridViewTextBoxColumn expendColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private Label label2;
        /// <summary>
        /// Stays false until Form_Load completes; dateFilterControl1_SelectedIndexChanged reads it.
        /// </summary>
        private bool load = false;
        private IContainer components = null;

        public WasteBookForm2()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            LoadWasteBook();
            load = true;
        }

        private void LoadWasteBook()
        {
            List<WasteBook> list = new WasteBook().SelectList(dateFilterControl1.Year, dateFilterControl1.Month);
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Rows.Clear();
            decimal income = 0;
            decimal expend = 0;
            // Both totals are added up in the same pass that fills the grid, and an empty list
            // leaves them at zero.
            foreach (WasteBook w in list)
            {
                income = income + w.Income;
                expend = expend + w.Expend;
                // The ID goes into the hidden first column, where editButton_Click reads it back.
                dataGridView1.Rows.Add(w.ID, w.Date, w.SubjectName, w.Income, w.Expend, w.Remark);
            }
            label2.Text = "收入合计：" + income.ToString(TextCodec.DecodeText("dĳ"))
                + "    支出合计：" + expend.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void dateFilterControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load) return;
            LoadWasteBook();
        }

        private void incomeButton_Click(object sender, EventArgs e)
        {
            // The constructor gets a string argument here and in expendButton_Click, while
            // editButton_Click passes a decimal id. The grid reloads only when the dialog returns
            // OK, so a cancel leaves the rows as they were.
            if (new WasteBookForm("h").ShowDialog() == DialogResult.OK)
                LoadWasteBook();
        }

        private void expendButton_Click(object sender, EventArgs e)
        {
            if (new WasteBookForm(TextCodec.DecodeText("d")).ShowDialog() == DialogResult.OK)
                LoadWasteBook();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            // With no current row there is nothing to edit, so the click is ignored.
            if (dataGridView1.CurrentRow == null) return;
            // Cells[0] is the hidden id column, and its value is converted back to decimal to
            // choose the record the dialog opens.
            decimal id = Convert.ToDecimal(dataGridView1.CurrentRow.Cells[0].Value);
            if (new WasteBookForm(id).ShowDialog() == DialogResult.OK)
                LoadWasteBook();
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
            this.label1 = new Label();
            this.dateFilterControl1 = new DateFilterControl();
            this.incomeButton = new Button();
            this.expendButton = new Button();
            this.editButton = new Button();
            this.dataGridView1 = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.dateColumn = new DataGridViewTextBoxColumn();
            this.subjectColumn = new DataGridViewTextBoxColumn();
            this.incomeColumn = new DataGridViewTextBoxColumn();
            this.expendColumn = new DataGridViewTextBoxColumn();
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

            this.incomeButton.Location = new Point(320, 10);
            this.incomeButton.Name = "incomeButton";
            this.incomeButton.Size = new Size(75, 23);
            this.incomeButton.TabIndex = 2;
            this.incomeButton.Text = "添加收入";
            this.incomeButton.UseVisualStyleBackColor = true;
            this.incomeButton.Click += new EventHandler(this.incomeButton_Click);

            this.expendButton.Location = new Point(401, 10);
            this.expendButton.Name = "expendButton";
            this.expendButton.Size = new Size(75, 23);
            this.expendButton.TabIndex = 3;
            this.expendButton.Text = "添加支出";
            this.expendButton.UseVisualStyleBackColor = true;
            this.expendButton.Click += new EventHandler(this.expendButton_Click);

            this.editButton.Location = new Point(482, 10);
            this.editButton.Name = "editButton";
            this.editButton.Size = new Size(75, 23);
            this.editButton.TabIndex = 4;
            this.editButton.Text = "修改";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new EventHandler(this.editButton_Click);

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.idColumn,
                this.dateColumn,
                this.subjectColumn,
                this.incomeColumn,
                this.expendColumn,
                this.remarkColumn});
            this.dataGridView1.Location = new Point(12, 38);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 403);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);

            this.idColumn.HeaderText = "编号";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;

            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm";
            this.dateColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dateColumn.HeaderText = "日期";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.ReadOnly = true;
            this.dateColumn.Width = 120;

            this.subjectColumn.HeaderText = "科目";
            this.subjectColumn.Name = "subjectColumn";
            this.subjectColumn.ReadOnly = true;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle2.NullValue = null;
            this.incomeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.incomeColumn.HeaderText = "收入";
            this.incomeColumn.Name = "incomeColumn";
            this.incomeColumn.ReadOnly = true;

            dataGridViewCellStyle3.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle3.NullValue = null;
            this.expendColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.expendColumn.HeaderText = "支出";
            this.expendColumn.Name = "expendColumn";
            this.expendColumn.ReadOnly = true;

            this.remarkColumn.HeaderText = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.ReadOnly = true;
            this.remarkColumn.Width = 250;

            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 447);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "收入合计：";

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(740, 465);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.expendButton);
            this.Controls.Add(this.incomeButton);
            this.Controls.Add(this.dateFilterControl1);
            this.Controls.Add(this.label1);
            this.Name = "WasteBookForm2";
            this.TabText = "现金日记账";
            this.Text = "现金日记账";
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
