/*
 * Shows a dockable, filterable grid of SPItems records and lets the user add, edit or switch the
 * status of the selected one. The type dropdown, the name box and the status checkbox all feed
 * LoadItems, and any change to them reloads the grid. Add and edit open ItemEditForm modally and
 * reload only when it returns OK. Edit, double-click and the status toggle all read the record id
 * from the first cell of the current row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    public class ItemListForm : DockContent
    {
        private CheckBox statusCheckBox;
        private DataGridView itemsGrid;
        private Button editButton;
        private Button addButton;
        private TextBox nameTextBox;
        private Label nameLabel;
        private ComboBox typeComboBox;
        private Label typeLabel;
        private Button toggleStatusButton;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn unitPriceColumn;
        private DataGridViewTextBoxColumn isBonusColumn;
        private DataGridViewTextBoxColumn numPriceColumn;
        private DataGridViewTextBoxColumn amountColumn;
        private DataGridViewTextBoxColumn convertColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn readmeColumn;
        private void InitializeComponent()
        {
            statusCheckBox = new CheckBox();
            itemsGrid = new DataGridView();
            idColumn = new DataGridViewTextBoxColumn();
            nameColumn = new DataGridViewTextBoxColumn();
            unitPriceColumn = new DataGridViewTextBoxColumn();
            isBonusColumn = new DataGridViewTextBoxColumn();
            numPriceColumn = new DataGridViewTextBoxColumn();
            amountColumn = new DataGridViewTextBoxColumn();
            convertColumn = new DataGridViewTextBoxColumn();
            typeColumn = new DataGridViewTextBoxColumn();
            statusColumn = new DataGridViewTextBoxColumn();
            readmeColumn = new DataGridViewTextBoxColumn();
            editButton = new Button();
            addButton = new Button();
            nameTextBox = new TextBox();
            nameLabel = new Label();
            typeComboBox = new ComboBox();
            typeLabel = new Label();
            toggleStatusButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(itemsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // statusCheckBox
            // 
            statusCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            statusCheckBox.AutoSize = true;
            statusCheckBox.Location = new System.Drawing.Point(605, 14);
            statusCheckBox.Name = "statusCheckBox";
            statusCheckBox.Size = new System.Drawing.Size(108, 16);
            statusCheckBox.TabIndex = 16;
            statusCheckBox.Text = TextCodec.DecodeText("昹砼忷䴏掵偄勀");
            statusCheckBox.UseVisualStyleBackColor = true;
            statusCheckBox.CheckedChanged += new System.EventHandler(statusCheckBox_CheckedChanged);
            // 
            // itemsGrid
            // 
            itemsGrid.AllowUserToAddRows = false;
            itemsGrid.AllowUserToResizeRows = false;
            itemsGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            itemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itemsGrid.Columns.AddRange(new DataGridViewColumn[] {
            idColumn,
            nameColumn,
            unitPriceColumn,
            isBonusColumn,
            numPriceColumn,
            amountColumn,
            convertColumn,
            typeColumn,
            statusColumn,
            readmeColumn});
            itemsGrid.Location = new System.Drawing.Point(12, 39);
            itemsGrid.MultiSelect = false;
            itemsGrid.Name = "itemsGrid";
            itemsGrid.RowTemplate.Height = 23;
            itemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            itemsGrid.Size = new System.Drawing.Size(701, 366);
            itemsGrid.TabIndex = 15;
            itemsGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(itemsGrid_RowPostPaint);
            itemsGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(itemsGrid_CellMouseDoubleClick);
            // 
            // idColumn
            // 
            idColumn.DataPropertyName = "KŅ";
            idColumn.HeaderText = TextCodec.DecodeText("啂嗂純僶");
            idColumn.Name = "idColumn";
            idColumn.ReadOnly = true;
            // 
            // nameColumn
            // 
            nameColumn.DataPropertyName = "JŢɯͤ";
            nameColumn.HeaderText = TextCodec.DecodeText("啂嗂嘏竱");
            nameColumn.Name = "nameColumn";
            nameColumn.ReadOnly = true;
            nameColumn.Width = 200;
            // 
            // unitPriceColumn
            // 
            unitPriceColumn.DataPropertyName = "餐ѹ一䀄";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle1.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle1.NullValue = null;
            unitPriceColumn.DefaultCellStyle = dataGridViewCellStyle1;
            unitPriceColumn.HeaderText = TextCodec.DecodeText("颀吭兗䷶");
            unitPriceColumn.Name = "unitPriceColumn";
            unitPriceColumn.ReadOnly = true;
            // 
            // isBonusColumn
            // 
            isBonusColumn.HeaderText = TextCodec.DecodeText("昫唥恑憙");
            isBonusColumn.Name = "isBonusColumn";
            isBonusColumn.ReadOnly = true;
            isBonusColumn.Width = 80;
            // 
            // numPriceColumn
            // 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle2.Format = TextCodec.DecodeText("Aĳ");
            numPriceColumn.DefaultCellStyle = dataGridViewCellStyle2;
            numPriceColumn.HeaderText = TextCodec.DecodeText("欢摲䳶");
            numPriceColumn.Name = "numPriceColumn";
            numPriceColumn.ReadOnly = true;
            // 
            // amountColumn
            // 
            amountColumn.HeaderText = TextCodec.DecodeText("店婛杲鋎");
            amountColumn.Name = "amountColumn";
            amountColumn.ReadOnly = true;
            // 
            // convertColumn
            // 
            convertColumn.HeaderText = TextCodec.DecodeText("秫包卓恣");
            convertColumn.Name = "convertColumn";
            convertColumn.ReadOnly = true;
            // 
            // typeColumn
            // 
            typeColumn.DataPropertyName = "匧䱷傉";
            typeColumn.HeaderText = TextCodec.DecodeText("扄嵝繹優");
            typeColumn.Name = "typeColumn";
            typeColumn.ReadOnly = true;
            // 
            // statusColumn
            // 
            statusColumn.HeaderText = TextCodec.DecodeText("犴愀");
            statusColumn.Name = "statusColumn";
            statusColumn.ReadOnly = true;
            // 
            // readmeColumn
            // 
            readmeColumn.HeaderText = TextCodec.DecodeText("诶朏");
            readmeColumn.Name = "readmeColumn";
            readmeColumn.ReadOnly = true;
            readmeColumn.Width = 300;
            // 
            // editButton
            // 
            editButton.Location = new System.Drawing.Point(419, 10);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(75, 23);
            editButton.TabIndex = 14;
            editButton.Text = TextCodec.DecodeText("俪携坄埀");
            editButton.UseVisualStyleBackColor = true;
            editButton.Click += new System.EventHandler(editButton_Click);
            // 
            // addButton
            // 
            addButton.Location = new System.Drawing.Point(338, 10);
            addButton.Name = "addButton";
            addButton.Size = new System.Drawing.Size(75, 23);
            addButton.TabIndex = 13;
            addButton.Text = TextCodec.DecodeText("斴妝坄埀");
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += new System.EventHandler(addButton_Click);
            // 
            // nameTextBox
            // 
            nameTextBox.Location = new System.Drawing.Point(252, 12);
            nameTextBox.MaxLength = 12;
            nameTextBox.Name = "nameTextBox";
            nameTextBox.Size = new System.Drawing.Size(80, 21);
            nameTextBox.TabIndex = 12;
            nameTextBox.TextChanged += new System.EventHandler(nameTextBox_TextChanged);
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(181, 15);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size(65, 12);
            nameLabel.TabIndex = 11;
            nameLabel.Text = "";
            // 
            // typeComboBox
            // 
            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.FormattingEnabled = true;
            typeComboBox.Items.AddRange(new object[] {
            TextCodec.DecodeText("扄昊繹優"),
            TextCodec.DecodeText("洔卨嘸"),
            TextCodec.DecodeText("烩勐"),
            TextCodec.DecodeText("柑勐"),
            TextCodec.DecodeText("夒剕悦眇")});
            typeComboBox.Location = new System.Drawing.Point(95, 12);
            typeComboBox.Name = "typeComboBox";
            typeComboBox.Size = new System.Drawing.Size(80, 20);
            typeComboBox.TabIndex = 10;
            typeComboBox.SelectedIndexChanged += new System.EventHandler(typeComboBox_SelectedIndexChanged);
            // 
            // typeLabel
            // 
            typeLabel.AutoSize = true;
            typeLabel.Location = new System.Drawing.Point(12, 15);
            typeLabel.Name = "typeLabel";
            typeLabel.Size = new System.Drawing.Size(77, 12);
            typeLabel.TabIndex = 9;
            typeLabel.Text = TextCodec.DecodeText("挏絾喏賄櫦\uFA1B");
            // 
            // toggleStatusButton
            // 
            toggleStatusButton.Location = new System.Drawing.Point(500, 10);
            toggleStatusButton.Name = "toggleStatusButton";
            toggleStatusButton.Size = new System.Drawing.Size(75, 23);
            toggleStatusButton.TabIndex = 17;
            toggleStatusButton.Text = TextCodec.DecodeText("啂嗂䰉撷");
            toggleStatusButton.UseVisualStyleBackColor = true;
            toggleStatusButton.Click += new System.EventHandler(toggleStatusButton_Click);
            // 
            // ItemListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 417);
            this.Controls.Add(toggleStatusButton);
            this.Controls.Add(statusCheckBox);
            this.Controls.Add(itemsGrid);
            this.Controls.Add(editButton);
            this.Controls.Add(addButton);
            this.Controls.Add(nameTextBox);
            this.Controls.Add(nameLabel);
            this.Controls.Add(typeComboBox);
            this.Controls.Add(typeLabel);
            this.Name = "ItemListForm";
            this.TabText = TextCodec.DecodeText("啀嗄䷥捬羣焇");
            this.Text = TextCodec.DecodeText("啀嗄䷥捬羣焇");
            this.Load += new System.EventHandler(ItemListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(itemsGrid)).EndInit();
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
        private System.ComponentModel.IContainer components = null;
        public ItemListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting index 0 raises SelectedIndexChanged, which already calls LoadItems, before the
        /// explicit call that follows.
        /// </summary>
        private void ItemListForm_Load(object sender, EventArgs e)
        {
            typeComboBox.SelectedIndex = 0;
            LoadItems();
        }

        /// <summary>
        /// The type filter is the dropdown's index (0 to 4, one per listed entry). State is 1 when
        /// the checkbox is clear and 2 when it is checked. The name filter is the trimmed text.
        /// </summary>
        private void LoadItems()
        {
            int type = typeComboBox.SelectedIndex;
            string spitemName = nameTextBox.Text.Trim();
            int state = 1;
            if (statusCheckBox.Checked)
            {
                state = 2;
            }
            List<SPItems> spitems = new SPItems().SelectList(type, spitemName, state);
            // Rows are added by hand in column order rather than bound, so cell 0 holds the ID and
            // the other cells follow the column list. Clearing first keeps one row per returned
            // record.
            itemsGrid.AutoGenerateColumns = false;
            itemsGrid.Rows.Clear();
            foreach (SPItems listItem in spitems)
            {
                itemsGrid.Rows.Add(listItem.ID, listItem.Name, listItem.UnitPrice,
                    listItem.IsBonusText, listItem.NumPrice, listItem.Amount,
                    listItem.Convert, listItem.TypeText, listItem.StatusText, listItem.Readme);
            }
        }

        /// <summary>
        /// The using block disposes the dialog before the reload, and the grid is reloaded only
        /// when the dialog returns OK.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            using (ItemEditForm form = new ItemEditForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            LoadItems();
        }
        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadItems();
        }
        private void nameTextBox_TextChanged(object sender, EventArgs e)
        {
            LoadItems();
        }
        /// <summary>
        /// The toggle button's caption follows the checkbox state, and the list is reloaded under
        /// the new state filter.
        /// </summary>
        private void statusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if(statusCheckBox.Checked)
            {
                toggleStatusButton.Text = TextCodec.DecodeText("啂嗂䰈撷");
            }
            else
            {
                toggleStatusButton.Text = TextCodec.DecodeText("啂嗂䰉撷");
            }
            LoadItems();
        }
        private void editButton_Click(object sender, EventArgs e)
        {
            EditSelectedItem();
        }

        /// <summary>
        /// CurrentRow is null when the grid has no rows, so nothing opens.
        /// </summary>
        private void EditSelectedItem()
        {
            if (itemsGrid.CurrentRow == null)
            {
                return;
            }
            int id = int.Parse(itemsGrid.CurrentRow.Cells[0].Value.ToString());
            using (ItemEditForm form = new ItemEditForm(id))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            LoadItems();
        }
        private void itemsGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 is the column header row, so header double-clicks are ignored.
            if (e.RowIndex <= -1)
            {
                return;
            }
            EditSelectedItem();
        }

        /// <summary>
        /// Status 1 becomes 0, and any other value, such as 0 or 2, becomes 1.
        /// </summary>
        private void toggleStatusButton_Click(object sender, EventArgs e)
        {
            if (itemsGrid.CurrentRow == null)
            {
                return;
            }
            int id = int.Parse(itemsGrid.CurrentRow.Cells[0].Value.ToString());
            SPItems item = new SPItems(id);
            if (item.Status != 1)
            {
                item.Status = 1;
            }
            else
            {
                item.Status = 0;
            }
            // The grid is reloaded only when DownSPItems returns a positive count, and otherwise
            // stays unchanged.
            if (item.DownSPItems() <= 0)
            {
                return;
            }
            LoadItems();
        }

        /// <summary>
        /// Row header drawing is handed to a shared static helper.
        /// </summary>
        private void itemsGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            QuaroRo.Business.StaticValue.ShowRows_DataGridView_RowPostPaint(itemsGrid, sender, e);
        }
    }
}
