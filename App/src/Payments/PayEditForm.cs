/*
 * Lists the stored details of one bill, identified by the payId passed to the constructor, and
 * lets each detail be changed through EditItemForm. The grid is filled in Load, after payId is
 * set, and its hidden first column holds each DetailID that EditSelectedDetail reads back. When
 * the editor returns OK, the balance of the bill's member is recalculated and the grid and total
 * are reloaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;

namespace App.Payments
{
    /// <summary>
    /// 一张单据的项目，逐项修改折扣与金额
    /// </summary>
    public class PayEditForm : Form
    {
        private Label payIdLabel;
        private Label moneyLabel;
        private DataGridView detailsGrid;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn itemColumn;
        private DataGridViewTextBoxColumn employeeColumn;
        private DataGridViewTextBoxColumn unitPriceColumn;
        private DataGridViewTextBoxColumn bonusColumn;
        private DataGridViewTextBoxColumn moneyColumn;
        private Button editButton;
        private Button closeButton;
        private string payId = string.Empty;
        private IContainer components = null;

        public PayEditForm(string payId)
        {
            InitializeComponent();
            // payId is only read later, in Load and the edit path, so setting it after
            // InitializeComponent is enough.
            this.payId = payId;
        }

        private void PayEditForm_Load(object sender, EventArgs e)
        {
            payIdLabel.Text = "单号：" + payId;
            LoadDetails();
        }

        private void LoadDetails()
        {
            detailsGrid.AutoGenerateColumns = false;
            detailsGrid.Rows.Clear();
            foreach (PayDetail d in new PayDetail().SelectList(payId))
            {
                detailsGrid.Rows.Add(d.DetailID, d.SPItem.Name, new Employee(d.EmployeeID).Name, d.SPItem.UnitPrice, d.Bonus, d.Money);
            }
            // The total is read from the bill record rather than summed from the grid rows.
            moneyLabel.Text = "金额：" + TextCodec.DecodeText("￤") + new Pays(payId).Money.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            EditSelectedDetail();
        }

        private void detailsGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the header row, so only data rows open the editor.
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
            // Detail IDs are decimals here, unlike PaymentsPanel, which passes EditItemForm a row
            // index into the unsaved list.
            decimal id = Convert.ToDecimal(detailsGrid.CurrentRow.Cells[0].Value);
            EditItemForm form = new EditItemForm(id);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 已用会员卡结算的单据改了金额，余额随之重算
            new Member().UpdateBalance(new Pays(payId).MemberId);
            LoadDetails();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void detailsGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row painting is handed to the shared StaticValue helper together with this grid.
            StaticValue.ShowRows_DataGridView_RowPostPaint(detailsGrid, sender, e);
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
            this.payIdLabel = new Label();
            this.moneyLabel = new Label();
            this.detailsGrid = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.itemColumn = new DataGridViewTextBoxColumn();
            this.employeeColumn = new DataGridViewTextBoxColumn();
            this.unitPriceColumn = new DataGridViewTextBoxColumn();
            this.bonusColumn = new DataGridViewTextBoxColumn();
            this.moneyColumn = new DataGridViewTextBoxColumn();
            this.editButton = new Button();
            this.closeButton = new Button();
            ((ISupportInitialize)(this.detailsGrid)).BeginInit();
            this.SuspendLayout();

            this.payIdLabel.AutoSize = true;
            this.payIdLabel.Location = new Point(12, 15);
            this.payIdLabel.Name = "payIdLabel";
            this.payIdLabel.Size = new Size(41, 12);
            this.payIdLabel.TabIndex = 0;
            this.payIdLabel.Text = "单号：";

            this.moneyLabel.AutoSize = true;
            this.moneyLabel.ForeColor = Color.Red;
            this.moneyLabel.Location = new Point(250, 15);
            this.moneyLabel.Name = "moneyLabel";
            this.moneyLabel.Size = new Size(41, 12);
            this.moneyLabel.TabIndex = 1;
            this.moneyLabel.Text = "金额：";

            this.detailsGrid.AllowUserToAddRows = false;
            this.detailsGrid.AllowUserToDeleteRows = false;
            this.detailsGrid.AllowUserToResizeRows = false;
            this.detailsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.detailsGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.idColumn,
                this.itemColumn,
                this.employeeColumn,
                this.unitPriceColumn,
                this.bonusColumn,
                this.moneyColumn});
            this.detailsGrid.Location = new Point(12, 38);
            this.detailsGrid.MultiSelect = false;
            this.detailsGrid.Name = "detailsGrid";
            this.detailsGrid.ReadOnly = true;
            this.detailsGrid.RowTemplate.Height = 23;
            this.detailsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.detailsGrid.Size = new Size(546, 200);
            this.detailsGrid.TabIndex = 2;
            this.detailsGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.detailsGrid_RowPostPaint);
            this.detailsGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.detailsGrid_CellMouseDoubleClick);

            this.idColumn.HeaderText = "编号";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;

            this.itemColumn.HeaderText = "项目";
            this.itemColumn.Name = "itemColumn";
            this.itemColumn.ReadOnly = true;
            this.itemColumn.Width = 160;

            this.employeeColumn.HeaderText = "员工";
            this.employeeColumn.Name = "employeeColumn";
            this.employeeColumn.ReadOnly = true;
            this.employeeColumn.Width = 80;

            dataGridViewCellStyle1.Format = TextCodec.DecodeText("dĳ");
            this.unitPriceColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.unitPriceColumn.HeaderText = "单价";
            this.unitPriceColumn.Name = "unitPriceColumn";
            this.unitPriceColumn.ReadOnly = true;
            this.unitPriceColumn.Width = 80;

            this.bonusColumn.HeaderText = "折扣";
            this.bonusColumn.Name = "bonusColumn";
            this.bonusColumn.ReadOnly = true;
            this.bonusColumn.Width = 60;

            dataGridViewCellStyle2.Format = TextCodec.DecodeText("dĳ");
            this.moneyColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.moneyColumn.HeaderText = "金额";
            this.moneyColumn.Name = "moneyColumn";
            this.moneyColumn.ReadOnly = true;
            this.moneyColumn.Width = 80;

            this.editButton.Location = new Point(402, 244);
            this.editButton.Name = "editButton";
            this.editButton.Size = new Size(75, 23);
            this.editButton.TabIndex = 3;
            this.editButton.Text = "修改";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new EventHandler(this.editButton_Click);

            this.closeButton.Location = new Point(483, 244);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "关闭";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(570, 279);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.detailsGrid);
            this.Controls.Add(this.moneyLabel);
            this.Controls.Add(this.payIdLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "单据项目";
            this.Load += new EventHandler(this.PayEditForm_Load);
            ((ISupportInitialize)(this.detailsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
