/*
 * Lets the user enter a new income or expense entry, or edit a saved one, through a small modal
 * dialog. The type constructor starts a new entry, and the id constructor starts an edit. On load,
 * an edit first reads the record, which fixes the entry type and fills the fields. Either path
 * then binds the subject list that matches the type. On save, the entry type decides whether the
 * amount goes to Income or to Expend. The record is inserted or updated, and the dialog closes
 * with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuaroRo.Business.Table;
using QuaroRo.Business.BaseData;

namespace App.Accounting
{
    public class WasteBookForm : Form
    {
        private Button cancelButton;
        private Button saveButton;
        private TextBox remarkTextBox;
        private DateTimePicker datePicker;
        private NumericUpDown amountNumericUpDown;
        private ComboBox subjectComboBox;
        private Label remarkLabel;
        private Label dateLabel;
        private Label amountLabel;
        private Label subjectLabel;
        private void InitializeComponent()
        {
            cancelButton = new Button();
            saveButton = new Button();
            remarkTextBox = new TextBox();
            datePicker = new DateTimePicker();
            amountNumericUpDown = new NumericUpDown();
            subjectComboBox = new ComboBox();
            remarkLabel = new Label();
            dateLabel = new Label();
            amountLabel = new Label();
            subjectLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(amountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(248, 119);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 29;
            cancelButton.Text = "";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            // 
            // saveButton
            // 
            saveButton.Location = new System.Drawing.Point(167, 119);
            saveButton.Name = "gŰɭ͍ъ";
            saveButton.Size = new System.Drawing.Size(75, 23);
            saveButton.TabIndex = 28;
            saveButton.Text = "";
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new System.EventHandler(saveButton_Click);
            // 
            // remarkTextBox
            // 
            remarkTextBox.Location = new System.Drawing.Point(83, 92);
            remarkTextBox.MaxLength = 100;
            remarkTextBox.Name = "remarkTextBox";
            remarkTextBox.Size = new System.Drawing.Size(240, 21);
            remarkTextBox.TabIndex = 27;
            // 
            // datePicker
            // 
            datePicker.CustomFormat = "yyyy-MM-dd";
            datePicker.Format = DateTimePickerFormat.Custom;
            datePicker.Location = new System.Drawing.Point(83, 65);
            datePicker.Name = "datePicker";
            datePicker.Size = new System.Drawing.Size(120, 21);
            datePicker.TabIndex = 26;
            // 
            // amountNumericUpDown
            // 
            amountNumericUpDown.DecimalPlaces = 2;
            amountNumericUpDown.Location = new System.Drawing.Point(83, 38);
            amountNumericUpDown.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            amountNumericUpDown.Name = "amountNumericUpDown";
            amountNumericUpDown.Size = new System.Drawing.Size(120, 21);
            amountNumericUpDown.TabIndex = 25;
            // 
            // subjectComboBox
            // 
            subjectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            subjectComboBox.FormattingEnabled = true;
            subjectComboBox.Location = new System.Drawing.Point(83, 12);
            subjectComboBox.Name = "subjectComboBox";
            subjectComboBox.Size = new System.Drawing.Size(120, 20);
            subjectComboBox.TabIndex = 24;
            // 
            // remarkLabel
            // 
            remarkLabel.AutoSize = true;
            remarkLabel.Location = new System.Drawing.Point(36, 95);
            remarkLabel.Name = "remarkLabel";
            remarkLabel.Size = new System.Drawing.Size(41, 12);
            remarkLabel.TabIndex = 23;
            remarkLabel.Text = TextCodec.DecodeText("摛袃ﴛ");
            // 
            // dateLabel
            // 
            dateLabel.AutoSize = true;
            dateLabel.Location = new System.Drawing.Point(36, 69);
            dateLabel.Name = "dateLabel";
            dateLabel.Size = new System.Drawing.Size(41, 12);
            dateLabel.TabIndex = 22;
            dateLabel.Text = TextCodec.DecodeText("旵银ﴛ");
            // 
            // amountLabel
            // 
            amountLabel.AutoSize = true;
            amountLabel.Location = new System.Drawing.Point(36, 40);
            amountLabel.Name = "amountLabel";
            amountLabel.Size = new System.Drawing.Size(41, 12);
            amountLabel.TabIndex = 21;
            amountLabel.Text = TextCodec.DecodeText("釒馟ﴛ");
            // 
            // subjectLabel
            // 
            subjectLabel.AutoSize = true;
            subjectLabel.Location = new System.Drawing.Point(12, 15);
            subjectLabel.Name = "subjectLabel";
            subjectLabel.Size = new System.Drawing.Size(65, 12);
            subjectLabel.TabIndex = 20;
            subjectLabel.Text = "";
            // 
            // WasteBookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 155);
            this.Controls.Add(cancelButton);
            this.Controls.Add(saveButton);
            this.Controls.Add(remarkTextBox);
            this.Controls.Add(datePicker);
            this.Controls.Add(amountNumericUpDown);
            this.Controls.Add(subjectComboBox);
            this.Controls.Add(remarkLabel);
            this.Controls.Add(dateLabel);
            this.Controls.Add(amountLabel);
            this.Controls.Add(subjectLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WasteBookForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("攲搬尒痯");
            this.Load += new System.EventHandler(WasteBookForm_Load);
            ((System.ComponentModel.ISupportInitialize)(amountNumericUpDown)).EndInit();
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
        
        /// <summary>
        /// "h" selects the income path and any other non-empty value selects the expense path. It
        /// stays empty under the id constructor until LoadWasteBook copies the record's type.
        /// </summary>
        private string wasteType = "";
        /// <summary>
        /// Starts a new entry of the given type. The title differs only between "h" and everything
        /// else.
        /// </summary>
        public WasteBookForm(string type)
        {
            InitializeComponent();
            wasteType = type;

            if (wasteType == "h")
            {
                this.Text = TextCodec.DecodeText("斴妝朴剤");
            }
            else
            {
                this.Text = TextCodec.DecodeText("斴妝札勻");
            }
        }
        /// <summary>
        /// Zero means a new entry. Only the id constructor sets a positive value, which makes load
        /// and save work on that existing record.
        /// </summary>
        private decimal wasteBookId = 0;
        public WasteBookForm(decimal id)
        {
            InitializeComponent();
            wasteBookId = id;
        }
        /// <summary>
        /// Fetches subjects with first argument 2 when the type is "h" and 1 otherwise, then binds
        /// them. Selecting index 0 requires the list to hold at least one subject.
        /// </summary>
        private void LoadSubjects()
        {
            List<Subject> items = new List<Subject>(); 
            if (wasteType == "h")
            {
                items = new Subject().SelectList(2, 0);
            }
            else
            {
                items = new Subject().SelectList(1, 0); 
            }
            subjectComboBox.DataSource = items;
            subjectComboBox.ValueMember = TextCodec.DecodeText("KŅ");
            subjectComboBox.DisplayMember = TextCodec.DecodeText("JŢɯͤ");
            subjectComboBox.SelectedIndex = 0;
        }

        private void WasteBookForm_Load(object sender, EventArgs e)
        {
            if (wasteBookId <= 0)
            {
                LoadSubjects();
                return;
            }
            LoadWasteBook();
        }

        /// <summary>
        /// The order matters here. wasteType must come from the record before LoadSubjects picks a
        /// list, and the list must be bound before SelectedValue can match item.SubjectID. The
        /// amount must lie between 0 and 99999, or the NumericUpDown throws.
        /// </summary>
        private void LoadWasteBook()
        {
            WasteBook item = new WasteBook(wasteBookId);
            wasteType = item.Type;
            LoadSubjects();
            if (item.Type == "h")
            {
                amountNumericUpDown.Value = item.Income;
            }
            else
            {
                amountNumericUpDown.Value = item.Expend;
            }
            subjectComboBox.SelectedValue = item.SubjectID;
            datePicker.Value = item.Date;
            remarkTextBox.Text = item.Remark;
        }


        private void saveButton_Click(object sender, EventArgs e)
        {
            WasteBook item = new WasteBook();
            item.SubjectID = int.Parse(subjectComboBox.SelectedValue.ToString());
            // Keeps the picked day but takes the time of day from the current clock. The string is
            // built and parsed with the current culture's formats.
            item.Date = DateTime.Parse(datePicker.Value.ToShortDateString() + TextCodec.DecodeText("!") + DateTime.Now.ToLongTimeString());
            item.Remark = remarkTextBox.Text.Trim();
            // Only one of Income and Expend receives the amount, and the other is zero. For
            // example, type "h" with 12.50 gives Income 12.50 and Expend 0.
            if (wasteType != "") 
            {
                item.Type = wasteType;
                if (wasteType != "h")
                {
                    item.Income = 0;
                    item.Expend = amountNumericUpDown.Value;
                }
                else
                {
                    item.Income = amountNumericUpDown.Value;
                    item.Expend = 0;
                }
            }
            if (wasteBookId <= 0)
            {
                item.InsertWasteBook();
            }
            else
            {
                item.ID = wasteBookId;
                item.UpdateExpend();
            }
            // OK tells the caller that a record was written, so it can refresh.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
