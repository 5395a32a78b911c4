/*
 * Manages card types: a grid lists each type's id, name and member count, and a text box with Add
 * and Save buttons creates a new type or renames the selected one. The cards field holds the list
 * last fetched by LoadCards, in the same order as the grid rows, so a grid row index maps straight
 * to its Card. Selecting a row copies its name into the text box. Add and Save check the name,
 * write it, and reload the list with a chosen row selected again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    public class CardListView : DockContent
    {
        private DataGridView cardGrid;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn memberSumColumn;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Button addButton;
        private Button saveButton;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Kept parallel to the grid rows; LoadCards rebuilds both together, and the selection and
        /// save handlers index it by CurrentRow.Index.
        /// </summary>
        private List<Card> cards = new List<Card>();

        public CardListView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cardGrid = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.memberSumColumn = new DataGridViewTextBoxColumn();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.addButton = new Button();
            this.saveButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.cardGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // cardGrid
            // 
            this.cardGrid.AllowUserToAddRows = false;
            this.cardGrid.AllowUserToDeleteRows = false;
            this.cardGrid.AllowUserToResizeRows = false;
            this.cardGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.cardGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cardGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.idColumn,
            this.nameColumn,
            this.memberSumColumn});
            this.cardGrid.Location = new System.Drawing.Point(12, 39);
            this.cardGrid.MultiSelect = false;
            this.cardGrid.Name = "cardGrid";
            this.cardGrid.ReadOnly = true;
            this.cardGrid.RowTemplate.Height = 23;
            this.cardGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cardGrid.Size = new System.Drawing.Size(460, 310);
            this.cardGrid.TabIndex = 4;
            this.cardGrid.SelectionChanged += new System.EventHandler(this.cardGrid_SelectionChanged);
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
            this.nameColumn.HeaderText = "卡类型";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Width = 200;
            // 
            // memberSumColumn
            // 
            this.memberSumColumn.HeaderText = "会员数";
            this.memberSumColumn.Name = "memberSumColumn";
            this.memberSumColumn.ReadOnly = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(53, 12);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "卡类型：";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(71, 12);
            this.nameTextBox.MaxLength = 50;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(150, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(227, 10);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "添加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(308, 10);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "保存修改";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // CardListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.cardGrid);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Name = "CardListView";
            this.TabText = "会员卡类型";
            this.Text = "会员卡类型";
            this.Load += new System.EventHandler(this.CardListView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cardGrid)).EndInit();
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

        private void CardListView_Load(object sender, EventArgs e)
        {
            LoadCards(0);
        }

        //列出卡类型，并选中第 rowIndex 行
        private void LoadCards(int rowIndex)
        {
            // The cached list is replaced before the grid is refilled, which keeps the two in
            // step.
            cards = new Card().SelectList(0);
            cardGrid.Rows.Clear();
            foreach (Card card in cards)
            {
                cardGrid.Rows.Add(card.ID, card.CardName, card.MemberSum);
            }
            // An out-of-range index, such as -1 or a value past the last row, leaves the selection
            // wherever the grid puts it.
            if (rowIndex >= 0 && rowIndex < cardGrid.Rows.Count)
            {
                // Setting CurrentCell selects the row and raises SelectionChanged, which copies
                // the name into the text box.
                cardGrid.CurrentCell = cardGrid.Rows[rowIndex].Cells[1];
            }
        }

        private void cardGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (cardGrid.CurrentRow == null)
            {
                return;
            }
            // This relies on cards and the grid rows having the same order and count.
            nameTextBox.Text = cards[cardGrid.CurrentRow.Index].CardName;
        }

        private bool CheckName()
        {
            if (nameTextBox.Text.Trim() == "")
            {
                MessageBox.Show("请填写卡类型名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                nameTextBox.Focus();
                return false;
            }
            return true;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            if (!CheckName())
            {
                return;
            }
            Card card = new Card();
            card.CardName = nameTextBox.Text.Trim();
            card.InsertCard();
            // Passing the old row count points to the row just after the previous last one, which
            // is the new card if SelectList returns it last; otherwise the index check in
            // LoadCards skips the selection.
            LoadCards(cardGrid.Rows.Count);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (cardGrid.CurrentRow == null || !CheckName())
            {
                return;
            }
            int rowIndex = cardGrid.CurrentRow.Index;
            // A fresh Card gets only the selected row's id and the new name before UpdateCard.
            Card card = new Card();
            card.ID = cards[rowIndex].ID;
            card.CardName = nameTextBox.Text.Trim();
            card.UpdateCard();
            // The same row index is selected again after the reload, so the edited card stays
            // selected if its position is unchanged.
            LoadCards(rowIndex);
        }
    }
}
