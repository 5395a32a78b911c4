/*
 * Builds a new bill and handles unsettled bills in one panel. Added items go into
 * StaticValue.g_lstTempPayDetails, a static list shared beyond this panel, and detailsGrid is
 * rebuilt from it in the same order, so a grid row index is also the list index that EditItemForm
 * receives. Saving turns the member box (or the walk-in name when that box is empty) and that list
 * into a Pays record through InsertPays, then empties the list. The lower grid is filled from
 * Pays.SelectList, and settling or adding a remark opens a dialog for the selected bill's number
 * and reloads that grid on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using WeifenLuo.WinFormsUI.Docking;

namespace App.Payments
{
    /// <summary>
    /// 开单（会员或散客），列出未结算的单据并结算
    /// </summary>
    public class PaymentsPanel : DockContent
    {
        private Label memberLabel;
        private TextBox memberTextBox;
        private Label memberInfoLabel;
        private Label clientNameLabel;
        private TextBox clientNameTextBox;
        private Label itemLabel;
        private ComboBox itemComboBox;
        private Label employeeLabel;
        private ComboBox employeeComboBox;
        private Button addItemButton;
        private Button editItemButton;
        private Button saveButton;
        private DataGridView detailsGrid;
        private DataGridViewTextBoxColumn itemColumn;
        private DataGridViewTextBoxColumn employeeColumn;
        private DataGridViewTextBoxColumn unitPriceColumn;
        private DataGridViewTextBoxColumn bonusColumn;
        private DataGridViewTextBoxColumn moneyColumn;
        private Label totalLabel;
        private Label paysLabel;
        private Button payButton;
        private Button remarkButton;
        private DataGridView paysGrid;
        private DataGridViewTextBoxColumn payIdColumn;
        private DataGridViewTextBoxColumn memberIdColumn;
        private DataGridViewTextBoxColumn clientNameColumn;
        private DataGridViewTextBoxColumn payMoneyColumn;
        private DataGridViewTextBoxColumn payContentColumn;
        private DataGridViewTextBoxColumn payDateColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private IContainer components = null;

        public PaymentsPanel()
        {
            InitializeComponent();
        }

        private void PaymentsPanel_Load(object sender, EventArgs e)
        {
            // DisplayMember is set before DataSource so the combo shows each Name at once;
            // SelectedItem then yields the SPItems or Employee objects bound here, which
            // addItemButton_Click casts back.
            itemComboBox.DisplayMember = "Name";
            itemComboBox.DataSource = new SPItems().SelectList(0, "", 1);
            employeeComboBox.DisplayMember = "Name";
            employeeComboBox.DataSource = new Employee().SelectList();
            // Load calls LoadDetails, so details left in the shared list since an earlier visit
            // appear again.
            LoadDetails();
            LoadPays();
        }

        private void ShowMember()
        {
            // This runs on every keystroke, so each change performs a Member lookup. An empty box
            // means a walk-in, and a null ID on the loaded Member means no card matched.
            string id = memberTextBox.Text.Trim();
            if (id == string.Empty)
            {
                memberInfoLabel.Text = "散客";
                return;
            }
            Member member = new Member(id);
            if (member.ID == null)
            {
                memberInfoLabel.Text = "会员卡号不存在";
                return;
            }
            memberInfoLabel.Text = member.Name + "  余额：" + TextCodec.DecodeText("￤") + member.Balance.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void LoadDetails()
        {
            detailsGrid.AutoGenerateColumns = false;
            detailsGrid.Rows.Clear();
            // The total is summed from the unsaved details; for example, two items with Money 30
            // and 45 give 75.
            decimal total = 0;
            foreach (PayDetail d in StaticValue.g_lstTempPayDetails)
            {
                total = total + d.Money;
                detailsGrid.Rows.Add(d.SPItem.Name, new Employee(d.EmployeeID).Name, d.SPItem.UnitPrice, d.Bonus, d.Money);
            }
            totalLabel.Text = "合计：" + TextCodec.DecodeText("￤") + total.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void LoadPays()
        {
            List<Pays> list = new Pays().SelectList("", "", 0, 0, 2, null, null);
            paysGrid.AutoGenerateColumns = false;
            paysGrid.Rows.Clear();
            foreach (Pays p in list)
            {
                // Column 0 holds PayID, which payButton_Click and remarkButton_Click read from the
                // current row.
                paysGrid.Rows.Add(p.PayID, p.MemberId, p.ClientName, p.Money, p.PayContent, p.PayDate, p.Remark);
            }
        }

        private void memberTextBox_TextChanged(object sender, EventArgs e)
        {
            ShowMember();
        }

        private void addItemButton_Click(object sender, EventArgs e)
        {
            SPItems item = itemComboBox.SelectedItem as SPItems;
            if (item == null)
            {
                return;
            }
            PayDetail detail = new PayDetail();
            detail.SPItem = item;
            Employee employee = employeeComboBox.SelectedItem as Employee;
            if (employee != null)
            {
                // With no employee chosen, EmployeeID keeps its default value.
                detail.EmployeeID = employee.ID;
            }
            // A new detail starts with Bonus 1 and Money equal to the item's UnitPrice; for
            // example, a 50 item adds 50 to the total.
            detail.Bonus = 1;
            detail.Money = item.UnitPrice;
            StaticValue.g_lstTempPayDetails.Add(detail);
            LoadDetails();
        }

        private void editItemButton_Click(object sender, EventArgs e)
        {
            EditSelectedDetail();
        }

        private void detailsGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex <= -1)
            {
                return;
            }
            EditSelectedDetail();
        }

        private void EditSelectedDetail()
        {
            if (detailsGrid.CurrentRow == null)
            {
                return;
            }
            // The current row index is passed as the position in g_lstTempPayDetails, which holds
            // because LoadDetails adds rows in list order.
            EditItemForm form = new EditItemForm(detailsGrid.CurrentRow.Index);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadDetails();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (StaticValue.g_lstTempPayDetails.Count == 0)
            {
                MessageBox.Show("请先添加项目", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Pays pay = new Pays();
            string id = memberTextBox.Text.Trim();
            if (id == string.Empty)
            {
                // A walk-in bill gets a fixed MemberId and the name typed in clientNameTextBox,
                // which starts out with the walk-in text.
                pay.MemberId = TextCodec.DecodeText("1");
                pay.ClientName = clientNameTextBox.Text.Trim();
            }
            else
            {
                Member member = new Member(id);
                // A card number with no matching member stops the save and returns focus to the
                // box, leaving the unsaved items in place.
                if (member.ID == null)
                {
                    MessageBox.Show("会员卡号不存在", TextCodec.DecodeText("插砻"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    memberTextBox.Focus();
                    return;
                }
                pay.MemberId = member.ID;
                pay.ClientName = member.Name;
            }
            pay.PayDate = DateTime.Now;
            // On failure the method returns before clearing, so the items stay in the list and the
            // save can be tried again.
            if (!pay.InsertPays(StaticValue.g_lstTempPayDetails))
            {
                return;
            }
            StaticValue.g_lstTempPayDetails.Clear();
            // Clearing the box raises TextChanged, which runs ShowMember and resets the member
            // label.
            memberTextBox.Text = string.Empty;
            LoadDetails();
            LoadPays();
        }

        private void payButton_Click(object sender, EventArgs e)
        {
            if (paysGrid.CurrentRow == null)
            {
                return;
            }
            // The dialog gets the bill number as text from column 0, and the grid is reloaded only
            // when the dialog returns OK.
            PaymentForm form = new PaymentForm(paysGrid.CurrentRow.Cells[0].Value.ToString());
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadPays();
        }

        private void remarkButton_Click(object sender, EventArgs e)
        {
            if (paysGrid.CurrentRow == null)
            {
                return;
            }
            RemarkDialog form = new RemarkDialog(paysGrid.CurrentRow.Cells[0].Value.ToString());
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoadPays();
        }

        private void detailsGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StaticValue.ShowRows_DataGridView_RowPostPaint(detailsGrid, sender, e);
        }

        private void paysGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StaticValue.ShowRows_DataGridView_RowPostPaint(paysGrid, sender, e);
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
            this.memberLabel = new Label();
            this.memberTextBox = new TextBox();
            this.memberInfoLabel = new Label();
            this.clientNameLabel = new Label();
            this.clientNameTextBox = new TextBox();
            this.itemLabel = new Label();
            this.itemComboBox = new ComboBox();
            this.employeeLabel = new Label();
            this.employeeComboBox = new ComboBox();
            this.addItemButton = new Button();
            this.editItemButton = new Button();
            this.saveButton = new Button();
            this.detailsGrid = new DataGridView();
            this.itemColumn = new DataGridViewTextBoxColumn();
            this.employeeColumn = new DataGridViewTextBoxColumn();
            this.unitPriceColumn = new DataGridViewTextBoxColumn();
            this.bonusColumn = new DataGridViewTextBoxColumn();
            this.moneyColumn = new DataGridViewTextBoxColumn();
            this.totalLabel = new Label();
            this.paysLabel = new Label();
            this.payButton = new Button();
            this.remarkButton = new Button();
            this.paysGrid = new DataGridView();
            this.payIdColumn = new DataGridViewTextBoxColumn();
            this.memberIdColumn = new DataGridViewTextBoxColumn();
            this.clientNameColumn = new DataGridViewTextBoxColumn();
            this.payMoneyColumn = new DataGridViewTextBoxColumn();
            this.payContentColumn = new DataGridViewTextBoxColumn();
            this.payDateColumn = new DataGridViewTextBoxColumn();
            this.remarkColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.detailsGrid)).BeginInit();
            ((ISupportInitialize)(this.paysGrid)).BeginInit();
            this.SuspendLayout();

            this.memberLabel.AutoSize = true;
            this.memberLabel.Location = new Point(12, 15);
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.Size = new Size(65, 12);
            this.memberLabel.TabIndex = 0;
            this.memberLabel.Text = "会员卡号：";

            this.memberTextBox.Location = new Point(83, 12);
            this.memberTextBox.MaxLength = 50;
            this.memberTextBox.Name = "memberTextBox";
            this.memberTextBox.Size = new Size(120, 21);
            this.memberTextBox.TabIndex = 1;
            this.memberTextBox.TextChanged += new EventHandler(this.memberTextBox_TextChanged);

            this.memberInfoLabel.AutoSize = true;
            this.memberInfoLabel.ForeColor = Color.Blue;
            this.memberInfoLabel.Location = new Point(209, 15);
            this.memberInfoLabel.Name = "memberInfoLabel";
            this.memberInfoLabel.Size = new Size(29, 12);
            this.memberInfoLabel.TabIndex = 2;
            this.memberInfoLabel.Text = "散客";

            this.clientNameLabel.AutoSize = true;
            this.clientNameLabel.Location = new Point(440, 15);
            this.clientNameLabel.Name = "clientNameLabel";
            this.clientNameLabel.Size = new Size(65, 12);
            this.clientNameLabel.TabIndex = 3;
            this.clientNameLabel.Text = "散客姓名：";

            this.clientNameTextBox.Location = new Point(511, 12);
            this.clientNameTextBox.MaxLength = 50;
            this.clientNameTextBox.Name = "clientNameTextBox";
            this.clientNameTextBox.Size = new Size(100, 21);
            this.clientNameTextBox.TabIndex = 4;
            this.clientNameTextBox.Text = "散客";

            this.itemLabel.AutoSize = true;
            this.itemLabel.Location = new Point(12, 44);
            this.itemLabel.Name = "itemLabel";
            this.itemLabel.Size = new Size(41, 12);
            this.itemLabel.TabIndex = 5;
            this.itemLabel.Text = "项目：";

            this.itemComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.itemComboBox.FormattingEnabled = true;
            this.itemComboBox.Location = new Point(83, 41);
            this.itemComboBox.Name = "itemComboBox";
            this.itemComboBox.Size = new Size(150, 20);
            this.itemComboBox.TabIndex = 6;

            this.employeeLabel.AutoSize = true;
            this.employeeLabel.Location = new Point(245, 44);
            this.employeeLabel.Name = "employeeLabel";
            this.employeeLabel.Size = new Size(41, 12);
            this.employeeLabel.TabIndex = 7;
            this.employeeLabel.Text = "员工：";

            this.employeeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.employeeComboBox.FormattingEnabled = true;
            this.employeeComboBox.Location = new Point(292, 41);
            this.employeeComboBox.Name = "employeeComboBox";
            this.employeeComboBox.Size = new Size(100, 20);
            this.employeeComboBox.TabIndex = 8;

            this.addItemButton.Location = new Point(404, 39);
            this.addItemButton.Name = "addItemButton";
            this.addItemButton.Size = new Size(75, 23);
            this.addItemButton.TabIndex = 9;
            this.addItemButton.Text = "添加项目";
            this.addItemButton.UseVisualStyleBackColor = true;
            this.addItemButton.Click += new EventHandler(this.addItemButton_Click);

            this.editItemButton.Location = new Point(485, 39);
            this.editItemButton.Name = "editItemButton";
            this.editItemButton.Size = new Size(75, 23);
            this.editItemButton.TabIndex = 10;
            this.editItemButton.Text = "修改项目";
            this.editItemButton.UseVisualStyleBackColor = true;
            this.editItemButton.Click += new EventHandler(this.editItemButton_Click);

            this.saveButton.Location = new Point(566, 39);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 11;
            this.saveButton.Text = "保存单据";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);

            this.detailsGrid.AllowUserToAddRows = false;
            this.detailsGrid.AllowUserToDeleteRows = false;
            this.detailsGrid.AllowUserToResizeRows = false;
            this.detailsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.detailsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.detailsGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.itemColumn,
                this.employeeColumn,
                this.unitPriceColumn,
                this.bonusColumn,
                this.moneyColumn});
            this.detailsGrid.Location = new Point(12, 68);
            this.detailsGrid.MultiSelect = false;
            this.detailsGrid.Name = "detailsGrid";
            this.detailsGrid.ReadOnly = true;
            this.detailsGrid.RowTemplate.Height = 23;
            this.detailsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.detailsGrid.Size = new Size(736, 150);
            this.detailsGrid.TabIndex = 12;
            this.detailsGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.detailsGrid_RowPostPaint);
            this.detailsGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.detailsGrid_CellMouseDoubleClick);

            this.itemColumn.HeaderText = "项目";
            this.itemColumn.Name = "itemColumn";
            this.itemColumn.ReadOnly = true;
            this.itemColumn.Width = 200;

            this.employeeColumn.HeaderText = "员工";
            this.employeeColumn.Name = "employeeColumn";
            this.employeeColumn.ReadOnly = true;

            dataGridViewCellStyle1.Format = TextCodec.DecodeText("dĳ");
            this.unitPriceColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.unitPriceColumn.HeaderText = "单价";
            this.unitPriceColumn.Name = "unitPriceColumn";
            this.unitPriceColumn.ReadOnly = true;

            this.bonusColumn.HeaderText = "折扣";
            this.bonusColumn.Name = "bonusColumn";
            this.bonusColumn.ReadOnly = true;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("dĳ");
            this.moneyColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.moneyColumn.HeaderText = "金额";
            this.moneyColumn.Name = "moneyColumn";
            this.moneyColumn.ReadOnly = true;

            this.totalLabel.AutoSize = true;
            this.totalLabel.ForeColor = Color.Red;
            this.totalLabel.Location = new Point(12, 224);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new Size(41, 12);
            this.totalLabel.TabIndex = 13;
            this.totalLabel.Text = "合计：";

            this.paysLabel.AutoSize = true;
            this.paysLabel.Location = new Point(12, 253);
            this.paysLabel.Name = "paysLabel";
            this.paysLabel.Size = new Size(77, 12);
            this.paysLabel.TabIndex = 14;
            this.paysLabel.Text = "未结算单据：";

            this.payButton.Location = new Point(95, 248);
            this.payButton.Name = "payButton";
            this.payButton.Size = new Size(75, 23);
            this.payButton.TabIndex = 15;
            this.payButton.Text = "结算";
            this.payButton.UseVisualStyleBackColor = true;
            this.payButton.Click += new EventHandler(this.payButton_Click);

            this.remarkButton.Location = new Point(176, 248);
            this.remarkButton.Name = "remarkButton";
            this.remarkButton.Size = new Size(75, 23);
            this.remarkButton.TabIndex = 16;
            this.remarkButton.Text = "备注";
            this.remarkButton.UseVisualStyleBackColor = true;
            this.remarkButton.Click += new EventHandler(this.remarkButton_Click);

            this.paysGrid.AllowUserToAddRows = false;
            this.paysGrid.AllowUserToDeleteRows = false;
            this.paysGrid.AllowUserToResizeRows = false;
            this.paysGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.paysGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.paysGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.payIdColumn,
                this.memberIdColumn,
                this.clientNameColumn,
                this.payMoneyColumn,
                this.payContentColumn,
                this.payDateColumn,
                this.remarkColumn});
            this.paysGrid.Location = new Point(12, 277);
            this.paysGrid.MultiSelect = false;
            this.paysGrid.Name = "paysGrid";
            this.paysGrid.ReadOnly = true;
            this.paysGrid.RowTemplate.Height = 23;
            this.paysGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.paysGrid.Size = new Size(736, 191);
            this.paysGrid.TabIndex = 17;
            this.paysGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.paysGrid_RowPostPaint);

            this.payIdColumn.HeaderText = "单号";
            this.payIdColumn.Name = "payIdColumn";
            this.payIdColumn.ReadOnly = true;
            this.payIdColumn.Width = 130;

            this.memberIdColumn.HeaderText = "会员卡号";
            this.memberIdColumn.Name = "memberIdColumn";
            this.memberIdColumn.ReadOnly = true;

            this.clientNameColumn.HeaderText = "客人";
            this.clientNameColumn.Name = "clientNameColumn";
            this.clientNameColumn.ReadOnly = true;

            dataGridViewCellStyle3.Format = TextCodec.DecodeText("dĳ");
            this.payMoneyColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.payMoneyColumn.HeaderText = "金额";
            this.payMoneyColumn.Name = "payMoneyColumn";
            this.payMoneyColumn.ReadOnly = true;

            this.payContentColumn.HeaderText = "项目";
            this.payContentColumn.Name = "payContentColumn";
            this.payContentColumn.ReadOnly = true;
            this.payContentColumn.Width = 200;

            dataGridViewCellStyle4.Format = "yyyy-MM-dd HH:mm";
            this.payDateColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.payDateColumn.HeaderText = "时间";
            this.payDateColumn.Name = "payDateColumn";
            this.payDateColumn.ReadOnly = true;
            this.payDateColumn.Width = 120;

            this.remarkColumn.HeaderText = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.ReadOnly = true;
            this.remarkColumn.Width = 200;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.paysGrid);
            this.Controls.Add(this.remarkButton);
            this.Controls.Add(this.payButton);
            this.Controls.Add(this.paysLabel);
            this.Controls.Add(this.totalLabel);
            this.Controls.Add(this.detailsGrid);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.editItemButton);
            this.Controls.Add(this.addItemButton);
            this.Controls.Add(this.employeeComboBox);
            this.Controls.Add(this.employeeLabel);
            this.Controls.Add(this.itemComboBox);
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.clientNameTextBox);
            this.Controls.Add(this.clientNameLabel);
            this.Controls.Add(this.memberInfoLabel);
            this.Controls.Add(this.memberTextBox);
            this.Controls.Add(this.memberLabel);
            this.Name = "PaymentsPanel";
            this.TabText = TextCodec.DecodeText("涌谺兗息");
            this.Text = TextCodec.DecodeText("涌谺兗息");
            this.Load += new EventHandler(this.PaymentsPanel_Load);
            ((ISupportInitialize)(this.detailsGrid)).EndInit();
            ((ISupportInitialize)(this.paysGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
