/*
 * Shows a dockable window with one month's salary rows and a footer total. On load, LoadCombox
 * fills the year and month lists and selects the current year and month. LoadSalary then reads
 * those two values, fetches the rows with SalaryTable.SelectList, fills the grid and sums
 * LastTotal into label5. The load flag stays false until that first fill is done, so the
 * SelectedIndexChanged handlers only requery for later user changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaroRo.Business.Table;
using QuaroRo.Business;
using QuaroRo;
using WeifenLuo.WinFormsUI.Docking;

namespace App.Accounting
{
    public class SalaryReportForm : DockContent
    {
        private Label label2;
        private ComboBox comboBox1;
        private Label label3;
        private ComboBox comboBox2;
        private Label label4;
        private DataGridView dataGridView1;
        private Label label1;
        private DataGridViewTextBoxColumn 工号CodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 姓名DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 人事岗位DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 月完成提成Column4;
        private DataGridViewTextBoxColumn 基本工资DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 奖金DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 补助DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 扣除DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 小计DataGridViewTextBoxColumn;
        private Label label5;
        /// <summary>
        /// Set only at the end of Form_Load; while it is false, both SelectedIndexChanged handlers
        /// return without querying.
        /// </summary>
        private bool load = false;
        private IContainer components = null;

        public SalaryReportForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // LoadCombox must come first because LoadSalary runs int.Parse on the combo Text,
            // which is empty until LoadCombox sets it.
            LoadCombox();
            LoadSalary();
            load = true;
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StaticValue.ShowRows_DataGridView_RowPostPaint(dataGridView1, sender, e);

        }

        private void LoadCombox()
        {
            // The year list runs from 2011 to the current year inclusive; with a current year of
            // 2013, the items would be 2011, 2012 and 2013.
            for (int i = 2011; i <= DateTime.Now.Year; i++)
                comboBox1.Items.Add(i.ToString());
            for (int m = 1; m <= 12; m++)
                comboBox2.Items.Add(m.ToString());
            comboBox1.Text = DateTime.Now.Year.ToString();
            comboBox2.Text = DateTime.Now.Month.ToString();
        }

        private void LoadSalary()
        {
            int year = int.Parse(comboBox1.Text);
            int month = int.Parse(comboBox2.Text);

            List<SalaryTable> listSalary = SalaryTable.SelectList(year, month);
            dataGridView1.AutoGenerateColumns = false;
            // Rows are cleared so that each reload replaces the grid rather than appending to it.
            // With AutoGenerateColumns off, the grid keeps only the nine designer columns.
            dataGridView1.Rows.Clear();

            decimal xiaoJi = 0;
            foreach (SalaryTable s in listSalary)
            {
                // The running total adds the value shown in the last column. For example, rows of
                // 3000.50 and 2500 give 5500.50; an empty list leaves it at 0.
                xiaoJi = xiaoJi + s.LastTotal;
                // Values are positional and must follow the order of the columns added in
                // InitializeComponent.
                dataGridView1.Rows.Add(
                    s.WorkNumber,
                    s.Name,
                    s.PostName,
                    s.MonthTotal,
                    s.Salary,
                    s.Bonus,
                    s.Award,
                    s.Deduct,
                    s.LastTotal
                    );
            }
            label5.Text = TextCodec.DecodeText("吀誦妘僔姡衇\uF918\uF8E4") + xiaoJi.ToString(TextCodec.DecodeText("dĳ"));
            // Places the label 18 pixels above the bottom of the client area, beneath the grid.
            label5.Top = this.ClientSize.Height - 18;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load) return;
            LoadSalary();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!load) return;
            LoadSalary();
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

        /// <summary>
        /// All six columns from 月完成提成Column4 onward share one decoded Format string and a null
        /// NullValue; every column is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.label3 = new Label();
            this.comboBox2 = new ComboBox();
            this.label4 = new Label();
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.工号CodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.姓名DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.人事岗位DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.月完成提成Column4 = new DataGridViewTextBoxColumn();
            this.基本工资DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.奖金DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.补助DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.扣除DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.小计DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.label5 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = TextCodec.DecodeText("挏影攌賄櫦\uFA1B");

            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(95, 12);
            this.comboBox1.MaxDropDownItems = 12;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(50, 20);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new Point(151, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = TextCodec.DecodeText("幵");

            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(174, 12);
            this.comboBox2.MaxDropDownItems = 12;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(50, 20);
            this.comboBox2.TabIndex = 3;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);

            this.label4.AutoSize = true;
            this.label4.Location = new Point(230, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(17, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = TextCodec.DecodeText("有");

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.工号CodeDataGridViewTextBoxColumn,
                this.姓名DataGridViewTextBoxColumn,
                this.人事岗位DataGridViewTextBoxColumn,
                this.月完成提成Column4,
                this.基本工资DataGridViewTextBoxColumn,
                this.奖金DataGridViewTextBoxColumn,
                this.补助DataGridViewTextBoxColumn,
                this.扣除DataGridViewTextBoxColumn,
                this.小计DataGridViewTextBoxColumn});
            this.dataGridView1.Location = new Point(12, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 403);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);

            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(253, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(353, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = TextCodec.DecodeText("泵\uFE06嵈兗嚆藥䠭橝菀鼢憦\uF41E樯琪歿池䏧幐䇉錉\uEB05嬅奛夼缅柌罳硬Ⰳ");

            this.工号CodeDataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("巧勶");
            this.工号CodeDataGridViewTextBoxColumn.Name = "工号CodeDataGridViewTextBoxColumn";
            this.工号CodeDataGridViewTextBoxColumn.ReadOnly = true;

            this.姓名DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("姑唌");
            this.姓名DataGridViewTextBoxColumn.Name = "姓名DataGridViewTextBoxColumn";
            this.姓名DataGridViewTextBoxColumn.ReadOnly = true;

            this.人事岗位DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("聎乌");
            this.人事岗位DataGridViewTextBoxColumn.Name = "人事岗位DataGridViewTextBoxColumn";
            this.人事岗位DataGridViewTextBoxColumn.ReadOnly = true;

            dataGridViewCellStyle1.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle1.NullValue = null;
            this.月完成提成Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.月完成提成Column4.HeaderText = TextCodec.DecodeText("丘翨");
            this.月完成提成Column4.Name = "月完成提成Column4";
            this.月完成提成Column4.ReadOnly = true;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle2.NullValue = null;
            this.基本工资DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.基本工资DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("店蒫");
            this.基本工资DataGridViewTextBoxColumn.Name = "基本工资DataGridViewTextBoxColumn";
            this.基本工资DataGridViewTextBoxColumn.ReadOnly = true;

            dataGridViewCellStyle3.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle3.NullValue = null;
            this.奖金DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.奖金DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("插挑");
            this.奖金DataGridViewTextBoxColumn.Name = "奖金DataGridViewTextBoxColumn";
            this.奖金DataGridViewTextBoxColumn.ReadOnly = true;

            dataGridViewCellStyle4.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle4.NullValue = null;
            this.补助DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.补助DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("奔郐");
            this.补助DataGridViewTextBoxColumn.Name = "补助DataGridViewTextBoxColumn";
            this.补助DataGridViewTextBoxColumn.ReadOnly = true;

            dataGridViewCellStyle5.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle5.NullValue = null;
            this.扣除DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.扣除DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("扡樿");
            this.扣除DataGridViewTextBoxColumn.Name = "扣除DataGridViewTextBoxColumn";
            this.扣除DataGridViewTextBoxColumn.ReadOnly = true;

            dataGridViewCellStyle6.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle6.NullValue = null;
            this.小计DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.小计DataGridViewTextBoxColumn.HeaderText = TextCodec.DecodeText("宜勐");
            this.小计DataGridViewTextBoxColumn.Name = "小计DataGridViewTextBoxColumn";
            this.小计DataGridViewTextBoxColumn.ReadOnly = true;

            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 447);
            this.label5.Name = "label5";
            this.label5.Size = new Size(101, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = TextCodec.DecodeText("吀誦妘僔姡衇\uF918\uF8E4");

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(740, 465);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Name = "SalaryReportForm";
            this.TabText = TextCodec.DecodeText("呞峠忡蹇竝躠");
            this.Text = TextCodec.DecodeText("呞峠忡蹇竝躠");
            this.Load += new EventHandler(this.Form_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
