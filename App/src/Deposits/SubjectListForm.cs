/*
 * Edits income and expense subjects inline. The grid lists them, selecting a row copies that
 * subject into the name, type and note boxes, and the two buttons insert or update from those
 * boxes. The subjects field holds the list last loaded and stays in the same order as the grid
 * rows, so a row index is used directly as a list index. After each insert or update, the list and
 * grid are reloaded from Subject.SelectList and a row is selected again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    public class SubjectListForm : DockContent
    {
        private DataGridView subjectGrid;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn readmeColumn;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label typeLabel;
        private ComboBox typeComboBox;
        private Label readmeLabel;
        private TextBox readmeTextBox;
        private Button addButton;
        private Button saveButton;
        private System.ComponentModel.IContainer components = null;
        private List<Subject> subjects = new List<Subject>();

        public SubjectListForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.subjectGrid = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.readmeColumn = new DataGridViewTextBoxColumn();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.typeLabel = new Label();
            this.typeComboBox = new ComboBox();
            this.readmeLabel = new Label();
            this.readmeTextBox = new TextBox();
            this.addButton = new Button();
            this.saveButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.subjectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // subjectGrid
            // 
            this.subjectGrid.AllowUserToAddRows = false;
            this.subjectGrid.AllowUserToDeleteRows = false;
            this.subjectGrid.AllowUserToResizeRows = false;
            this.subjectGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.subjectGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.subjectGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.idColumn,
            this.nameColumn,
            this.typeColumn,
            this.readmeColumn});
            this.subjectGrid.Location = new System.Drawing.Point(12, 66);
            this.subjectGrid.MultiSelect = false;
            this.subjectGrid.Name = "subjectGrid";
            this.subjectGrid.ReadOnly = true;
            this.subjectGrid.RowTemplate.Height = 23;
            this.subjectGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.subjectGrid.Size = new System.Drawing.Size(560, 283);
            this.subjectGrid.TabIndex = 8;
            this.subjectGrid.SelectionChanged += new System.EventHandler(this.subjectGrid_SelectionChanged);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "编号";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 60;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "科目名称";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Width = 150;
            // 
            // typeColumn
            // 
            this.typeColumn.HeaderText = "收支类型";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            this.typeColumn.Width = 80;
            // 
            // readmeColumn
            // 
            this.readmeColumn.HeaderText = "说明";
            this.readmeColumn.Name = "readmeColumn";
            this.readmeColumn.ReadOnly = true;
            this.readmeColumn.Width = 220;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(65, 12);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "科目名称：";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(83, 12);
            this.nameTextBox.MaxLength = 50;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(120, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(209, 15);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(65, 12);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "收支类型：";
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Items.AddRange(new object[] {
            "支出",
            "收入"});
            this.typeComboBox.Location = new System.Drawing.Point(280, 12);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(80, 20);
            this.typeComboBox.TabIndex = 3;
            // 
            // readmeLabel
            // 
            this.readmeLabel.AutoSize = true;
            this.readmeLabel.Location = new System.Drawing.Point(12, 42);
            this.readmeLabel.Name = "readmeLabel";
            this.readmeLabel.Size = new System.Drawing.Size(41, 12);
            this.readmeLabel.TabIndex = 4;
            this.readmeLabel.Text = "说明：";
            // 
            // readmeTextBox
            // 
            this.readmeTextBox.Location = new System.Drawing.Point(83, 39);
            this.readmeTextBox.MaxLength = 200;
            this.readmeTextBox.Name = "readmeTextBox";
            this.readmeTextBox.Size = new System.Drawing.Size(277, 21);
            this.readmeTextBox.TabIndex = 5;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(376, 10);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 6;
            this.addButton.Text = "添加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(457, 10);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "保存修改";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // SubjectListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.subjectGrid);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.readmeTextBox);
            this.Controls.Add(this.readmeLabel);
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Name = "SubjectListForm";
            this.TabText = "收支科目";
            this.Text = "收支科目";
            this.Load += new System.EventHandler(this.SubjectListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.subjectGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SubjectListForm_Load(object sender, EventArgs e)
        {
            typeComboBox.SelectedIndex = 0;
            LoadSubjects(0);
        }

        //列出全部科目（收入与支出），并选中第 rowIndex 行
        private void LoadSubjects(int rowIndex)
        {
            // The list is replaced before the rows change, because adding rows moves the current
            // cell and fires SelectionChanged, which indexes into subjects.
            subjects = new Subject().SelectList(0, 0);
            subjectGrid.Rows.Clear();
            foreach (Subject subject in subjects)
            {
                // Type 2 is shown with the income label, and any other value with the expense
                // label.
                subjectGrid.Rows.Add(subject.ID, subject.Name, subject.Type == 2 ? "收入" : "支出", subject.Readme);
            }
            // An index out of range, such as one past the end, leaves the selection where Rows.Add
            // put it.
            if (rowIndex >= 0 && rowIndex < subjectGrid.Rows.Count)
            {
                subjectGrid.CurrentCell = subjectGrid.Rows[rowIndex].Cells[1];
            }
        }

        private void subjectGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (subjectGrid.CurrentRow == null)
            {
                return;
            }
            Subject subject = subjects[subjectGrid.CurrentRow.Index];
            nameTextBox.Text = subject.Name;
            readmeTextBox.Text = subject.Readme;
            typeComboBox.SelectedIndex = subject.Type == 2 ? 1 : 0;
        }

        //从输入框取出科目；名称为空或与 id 以外的科目同名时提示并返回 null
        private Subject ReadSubject(int id)
        {
            Subject subject = new Subject();
            subject.ID = id;
            subject.Name = nameTextBox.Text.Trim();
            subject.Readme = readmeTextBox.Text.Trim();
            // Combo index 1 maps to Type 2, and index 0 (or no selection) maps to Type 1;
            // subjectGrid_SelectionChanged uses the same mapping in the other direction.
            subject.Type = typeComboBox.SelectedIndex == 1 ? 2 : 1;
            if (subject.Name == "")
            {
                MessageBox.Show("请填写科目名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nameTextBox.Focus();
                return null;
            }
            // A positive result is the ID of the subject already using the name. It is accepted
            // only when that is the subject being saved: editing ID 7 keeps its own name, but a
            // name held by ID 3 is rejected. With id 0 for a new subject, any match is rejected.
            int existsID = subject.ExistsSubjectName(subject.Name);
            if (existsID > 0 && existsID != id)
            {
                MessageBox.Show("科目名称已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nameTextBox.Focus();
                return null;
            }
            return subject;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            Subject subject = ReadSubject(0);
            if (subject == null)
            {
                return;
            }
            subject.InsertSubject();
            // Passing the old row count selects the last row of the reloaded grid: with 5 rows
            // before, index 5 is the sixth row.
            LoadSubjects(subjectGrid.Rows.Count);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (subjectGrid.CurrentRow == null)
            {
                return;
            }
            int rowIndex = subjectGrid.CurrentRow.Index;
            Subject subject = ReadSubject(subjects[rowIndex].ID);
            if (subject == null)
            {
                return;
            }
            subject.UpdateSubject();
            LoadSubjects(rowIndex);
        }
    }
}
