/*
 * Shows every employee returned by Employee.SelectList in a read-only grid and opens
 * EmployeeEditForm to add or change one. The grid is filled on Load and rebuilt from scratch after
 * any dialog that returns OK, so single rows are never patched in place. A hidden first column
 * carries each employee's ID, which EditSelectedEmployee parses back to open the editor for the
 * current row. Double-clicking a data row and the edit button take that same path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    public class StaffPanel : DockContent
    {
        private DataGridView staffGrid;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn postColumn;
        private DataGridViewTextBoxColumn phoneColumn;
        private DataGridViewTextBoxColumn mobileColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private Button addButton;
        private Button editButton;
        private System.ComponentModel.IContainer components = null;

        //员工状态，与 EmployeeEditForm 的状态下拉框同序
        private static readonly string[] statusTexts = {
            TextCodec.DecodeText("诗琩"),
            TextCodec.DecodeText("孤啙"),
            TextCodec.DecodeText("歡帎"),
            "作废"};

        public StaffPanel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.staffGrid = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.codeColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.postColumn = new DataGridViewTextBoxColumn();
            this.phoneColumn = new DataGridViewTextBoxColumn();
            this.mobileColumn = new DataGridViewTextBoxColumn();
            this.statusColumn = new DataGridViewTextBoxColumn();
            this.addButton = new Button();
            this.editButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.staffGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // staffGrid
            // 
            this.staffGrid.AllowUserToAddRows = false;
            this.staffGrid.AllowUserToDeleteRows = false;
            this.staffGrid.AllowUserToResizeRows = false;
            this.staffGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.staffGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.staffGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.idColumn,
            this.codeColumn,
            this.nameColumn,
            this.postColumn,
            this.phoneColumn,
            this.mobileColumn,
            this.statusColumn});
            this.staffGrid.Location = new System.Drawing.Point(12, 39);
            this.staffGrid.MultiSelect = false;
            this.staffGrid.Name = "staffGrid";
            this.staffGrid.ReadOnly = true;
            this.staffGrid.RowTemplate.Height = 23;
            this.staffGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.staffGrid.Size = new System.Drawing.Size(660, 366);
            this.staffGrid.TabIndex = 2;
            this.staffGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.staffGrid_CellMouseDoubleClick);
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // codeColumn
            // 
            this.codeColumn.HeaderText = "员工编号";
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.ReadOnly = true;
            this.codeColumn.Width = 80;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "姓名";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // postColumn
            // 
            this.postColumn.HeaderText = "岗位";
            this.postColumn.Name = "postColumn";
            this.postColumn.ReadOnly = true;
            // 
            // phoneColumn
            // 
            this.phoneColumn.HeaderText = "电话";
            this.phoneColumn.Name = "phoneColumn";
            this.phoneColumn.ReadOnly = true;
            // 
            // mobileColumn
            // 
            this.mobileColumn.HeaderText = "手机";
            this.mobileColumn.Name = "mobileColumn";
            this.mobileColumn.ReadOnly = true;
            // 
            // statusColumn
            // 
            this.statusColumn.HeaderText = "状态";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.ReadOnly = true;
            this.statusColumn.Width = 80;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(12, 10);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "添加员工";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(93, 10);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(75, 23);
            this.editButton.TabIndex = 1;
            this.editButton.Text = "修改员工";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // StaffPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 417);
            this.Controls.Add(this.staffGrid);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Name = "StaffPanel";
            this.TabText = "员工资料";
            this.Text = "员工资料";
            this.Load += new System.EventHandler(this.StaffPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.staffGrid)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void StaffPanel_Load(object sender, EventArgs e)
        {
            LoadStaff();
        }

        private void LoadStaff()
        {
            // Each row's post name comes from a separate Post lookup by PostId, and the status
            // text is statusTexts[Status], so Status must be 0 to 3; any other value throws
            // IndexOutOfRangeException.
            List<Employee> employees = new Employee().SelectList();
            staffGrid.Rows.Clear();
            foreach (Employee employee in employees)
            {
                staffGrid.Rows.Add(employee.ID, employee.Code, employee.Name, new Post(employee.PostId).Name,
                    employee.Phone, employee.Mobile, statusTexts[employee.Status]);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            EmployeeEditForm form = new EmployeeEditForm();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadStaff();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            EditSelectedEmployee();
        }

        private void EditSelectedEmployee()
        {
            if (staffGrid.CurrentRow == null)
            {
                return;
            }
            // Cell 0 is the hidden ID column, and its value is turned back into an int through its
            // string form.
            int id = int.Parse(staffGrid.CurrentRow.Cells[0].Value.ToString());
            EmployeeEditForm form = new EmployeeEditForm(id);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadStaff();
        }

        private void staffGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on the column header, so header double-clicks don't open the editor.
            if (e.RowIndex <= -1)
            {
                return;
            }
            EditSelectedEmployee();
        }
    }
}
