/*
 * Edits the remark stored on one payment record. The payment ID comes in through the constructor.
 * On load, the dialog reads the existing remark through Pays and shows it with the ID. Save writes
 * the trimmed text back through UpdatePayRemark, and the dialog reports OK only when that call
 * returns a positive count.
 */
using System;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.Table;

namespace App.Payments
{
    /// <summary>
    /// 付款原因录入界面
    /// </summary>
    public class RemarkDialog : Form
    {
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.TextBox remarkTextBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.Label payIdValueLabel;
        private System.Windows.Forms.Label payIdLabel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Payment ID from the constructor, used both to read the current remark and to target the
        /// update.
        /// </summary>
        string _PayID = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.payIdValueLabel = new System.Windows.Forms.Label();
            this.payIdLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(250, 141);
            this.closeButton.Name = "${res:System.Windows.Forms.btnCancel}";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 11;
            this.closeButton.Text = "${res:System.Windows.Forms.btnClose}";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(169, 141);
            this.saveButton.Name = "SaveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "${res:System.Windows.Forms.btnSave}";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(85, 33);
            this.remarkTextBox.MaxLength = 500;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "Remark";
            this.remarkTextBox.Size = new System.Drawing.Size(240, 102);
            this.remarkTextBox.TabIndex = 9;
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new System.Drawing.Point(36, 36);
            this.remarkLabel.Name = "RemakeLabel";
            this.remarkLabel.Size = new System.Drawing.Size(41, 12);
            this.remarkLabel.TabIndex = 8;
            this.remarkLabel.Text = "${res:ControlText.QuaroRo.ReasonLabel}：";
            // 
            // payIdValueLabel
            // 
            this.payIdValueLabel.AutoSize = true;
            this.payIdValueLabel.Location = new System.Drawing.Point(83, 9);
            this.payIdValueLabel.Name = "PayID";
            this.payIdValueLabel.Size = new System.Drawing.Size(65, 12);
            this.payIdValueLabel.TabIndex = 7;
            this.payIdValueLabel.Text = "${res:QuaroRo.Business.BaseData.Pays.PayID}：";
            // 
            // payIdLabel
            // 
            this.payIdLabel.AutoSize = true;
            this.payIdLabel.Location = new System.Drawing.Point(12, 9);
            this.payIdLabel.Name = "PayIDLabel";
            this.payIdLabel.Size = new System.Drawing.Size(65, 12);
            this.payIdLabel.TabIndex = 6;
            this.payIdLabel.Text = "${res:ControlText.BaseData.PayID}：";
            // 
            // RemarkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 174);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.remarkTextBox);
            this.Controls.Add(this.remarkLabel);
            this.Controls.Add(this.payIdValueLabel);
            this.Controls.Add(this.payIdLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_Reason";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "${res:ControlText.QuaroRo.Reason}";
            this.Load += new System.EventHandler(this.RemarkDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 当前窗口初始化方法
        /// </summary>
        public RemarkDialog(string payID)
        {
            InitializeComponent();
            _PayID = payID;
        }

        /// <summary>
        /// 窗口加载事件处理方法
        /// </summary>
        private void RemarkDialog_Load(object sender, EventArgs e)
        {
            // This record is read only to prefill the text box; saving uses a separate object.
            Pays po = new Pays(_PayID);

            payIdValueLabel.Text = _PayID;
            remarkTextBox.Text = po.Remark;
        }

        /// <summary>
        /// 录入按钮点击事件处理方法
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // A fresh Pays carrying just the ID and new remark is sent for the update. A blank
            // remark after trimming is saved as empty.
            Pays po = new Pays();
            po.PayID = _PayID;
            po.Remark = remarkTextBox.Text.Trim();
            // A positive return is taken as success; zero or less closes the dialog without OK, so
            // the caller can tell nothing was updated.
            if (po.UpdatePayRemark() > 0)
                this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按钮点击事件处理方法
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
