/*
 * Lets the user move a member onto a new card. The constructor builds a Member from the given ID,
 * and the Load handler copies its ID, name, card name and balance into the labels. When OK is
 * clicked, the entered card ID is checked: it must not be blank, must differ from the current ID,
 * and must not already exist. Only then is UpdateExchange called. The caller sees DialogResult.OK
 * only when that update reports success.
 */
using System;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;

namespace App.Deposits
{
    /// <summary>
    /// 会员换卡界面
    /// </summary>
    public class MemberExchangeDialog : Form
    {
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox shopCardTextBox;
        private System.Windows.Forms.Label shopCardLabel;
        private System.Windows.Forms.TextBox exchangeIdTextBox;
        private System.Windows.Forms.Label integralLabel;
        private System.Windows.Forms.GroupBox memberGroupBox;
        private System.Windows.Forms.Label integralValueLabel;
        private System.Windows.Forms.Label cardValueLabel;
        private System.Windows.Forms.Label nameValueLabel;
        private System.Windows.Forms.Label idValueLabel;
        private System.Windows.Forms.Label integralCaptionLabel;
        private System.Windows.Forms.Label cardCaptionLabel;
        private System.Windows.Forms.Label nameCaptionLabel;
        private System.Windows.Forms.Label idCaptionLabel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Current member ID from the constructor; OkButton_Click compares the entered card ID
        /// against it to stop an exchange onto the same card.
        /// </summary>
        string _MemID = "";
        /// <summary>
        /// Built once in the constructor and shared by the Load and OK handlers, so both see the
        /// same member snapshot.
        /// </summary>
        Member _Member = null;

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
            this.okButton = new System.Windows.Forms.Button();
            this.shopCardTextBox = new System.Windows.Forms.TextBox();
            this.shopCardLabel = new System.Windows.Forms.Label();
            this.exchangeIdTextBox = new System.Windows.Forms.TextBox();
            this.integralLabel = new System.Windows.Forms.Label();
            this.memberGroupBox = new System.Windows.Forms.GroupBox();
            this.integralValueLabel = new System.Windows.Forms.Label();
            this.cardValueLabel = new System.Windows.Forms.Label();
            this.nameValueLabel = new System.Windows.Forms.Label();
            this.idValueLabel = new System.Windows.Forms.Label();
            this.integralCaptionLabel = new System.Windows.Forms.Label();
            this.cardCaptionLabel = new System.Windows.Forms.Label();
            this.nameCaptionLabel = new System.Windows.Forms.Label();
            this.idCaptionLabel = new System.Windows.Forms.Label();
            this.memberGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(250, 138);
            this.closeButton.Name = "${res:System.Windows.Forms.btnCancel}";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = "${res:System.Windows.Forms.btnClose}";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(169, 138);
            this.okButton.Name = "OKButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "${res:System.Windows.Forms.btnOK}";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // shopCardTextBox
            // 
            this.shopCardTextBox.Location = new System.Drawing.Point(91, 84);
            this.shopCardTextBox.Name = "ShopCardID";
            this.shopCardTextBox.Size = new System.Drawing.Size(200, 21);
            this.shopCardTextBox.TabIndex = 9;
            // 
            // shopCardLabel
            // 
            this.shopCardLabel.AutoSize = true;
            this.shopCardLabel.Location = new System.Drawing.Point(18, 87);
            this.shopCardLabel.Name = "ShopCardLabel";
            this.shopCardLabel.Size = new System.Drawing.Size(65, 12);
            this.shopCardLabel.TabIndex = 8;
            this.shopCardLabel.Text = "${res:ControlText.Member.ExchangeCardID}：";
            // 
            // exchangeIdTextBox
            // 
            this.exchangeIdTextBox.Location = new System.Drawing.Point(91, 111);
            this.exchangeIdTextBox.Name = "ExchangeIntegral";
            this.exchangeIdTextBox.Size = new System.Drawing.Size(100, 21);
            this.exchangeIdTextBox.TabIndex = 11;
            // 
            // integralLabel
            // 
            this.integralLabel.AutoSize = true;
            this.integralLabel.Location = new System.Drawing.Point(18, 114);
            this.integralLabel.Name = "IntegralLabel";
            this.integralLabel.Size = new System.Drawing.Size(65, 12);
            this.integralLabel.TabIndex = 10;
            this.integralLabel.Text = "${res:ControlText.MemberBalance.Integral}：";
            // 
            // memberGroupBox
            // 
            this.memberGroupBox.Controls.Add(this.integralValueLabel);
            this.memberGroupBox.Controls.Add(this.cardValueLabel);
            this.memberGroupBox.Controls.Add(this.nameValueLabel);
            this.memberGroupBox.Controls.Add(this.idValueLabel);
            this.memberGroupBox.Controls.Add(this.integralCaptionLabel);
            this.memberGroupBox.Controls.Add(this.cardCaptionLabel);
            this.memberGroupBox.Controls.Add(this.nameCaptionLabel);
            this.memberGroupBox.Controls.Add(this.idCaptionLabel);
            this.memberGroupBox.Location = new System.Drawing.Point(12, 12);
            this.memberGroupBox.Name = "groupBox1";
            this.memberGroupBox.Size = new System.Drawing.Size(313, 66);
            this.memberGroupBox.TabIndex = 7;
            this.memberGroupBox.TabStop = false;
            this.memberGroupBox.Text = "${res:ControlText.BaseData.Members}";
            // 
            // integralValueLabel
            // 
            this.integralValueLabel.AutoSize = true;
            this.integralValueLabel.ForeColor = System.Drawing.Color.Blue;
            this.integralValueLabel.Location = new System.Drawing.Point(230, 45);
            this.integralValueLabel.Name = "IntegralValue";
            this.integralValueLabel.Size = new System.Drawing.Size(77, 12);
            this.integralValueLabel.TabIndex = 7;
            this.integralValueLabel.Text = "${res:ControlText.MemberBalance.Integral}：0.00";
            // 
            // cardValueLabel
            // 
            this.cardValueLabel.AutoSize = true;
            this.cardValueLabel.ForeColor = System.Drawing.Color.Blue;
            this.cardValueLabel.Location = new System.Drawing.Point(77, 45);
            this.cardValueLabel.Name = "Classification";
            this.cardValueLabel.Size = new System.Drawing.Size(71, 12);
            this.cardValueLabel.TabIndex = 6;
            this.cardValueLabel.Text = "${res:ControlText.BaseData.VIP.Name}";
            // 
            // nameValueLabel
            // 
            this.nameValueLabel.AutoSize = true;
            this.nameValueLabel.ForeColor = System.Drawing.Color.Red;
            this.nameValueLabel.Location = new System.Drawing.Point(231, 17);
            this.nameValueLabel.Name = "GJW";
            this.nameValueLabel.Size = new System.Drawing.Size(59, 12);
            this.nameValueLabel.TabIndex = 5;
            this.nameValueLabel.Text = "${res:Global.Example.Name}";
            // 
            // idValueLabel
            // 
            this.idValueLabel.AutoSize = true;
            this.idValueLabel.ForeColor = System.Drawing.Color.Red;
            this.idValueLabel.Location = new System.Drawing.Point(77, 17);
            this.idValueLabel.Name = "01";
            this.idValueLabel.Size = new System.Drawing.Size(65, 12);
            this.idValueLabel.TabIndex = 4;
            this.idValueLabel.Text = "${res:Global.Example.ID}";
            // 
            // integralCaptionLabel
            // 
            this.integralCaptionLabel.AutoSize = true;
            this.integralCaptionLabel.Location = new System.Drawing.Point(160, 45);
            this.integralCaptionLabel.Name = "Classification";
            this.integralCaptionLabel.Size = new System.Drawing.Size(65, 12);
            this.integralCaptionLabel.TabIndex = 3;
            this.integralCaptionLabel.Text = "${res:ControlText.BaseData.VIP.Name}：";
            // 
            // cardCaptionLabel
            // 
            this.cardCaptionLabel.AutoSize = true;
            this.cardCaptionLabel.Location = new System.Drawing.Point(6, 45);
            this.cardCaptionLabel.Name = "ClassificationLabel";
            this.cardCaptionLabel.Size = new System.Drawing.Size(65, 12);
            this.cardCaptionLabel.TabIndex = 2;
            this.cardCaptionLabel.Text = "${res:ControlText.BaseData.VIP.Card}：";
            // 
            // nameCaptionLabel
            // 
            this.nameCaptionLabel.AutoSize = true;
            this.nameCaptionLabel.Location = new System.Drawing.Point(160, 17);
            this.nameCaptionLabel.Name = "NameLabel";
            this.nameCaptionLabel.Size = new System.Drawing.Size(65, 12);
            this.nameCaptionLabel.TabIndex = 1;
            this.nameCaptionLabel.Text = "${res:ControlText.BaseData.MemberName}：";
            // 
            // idCaptionLabel
            // 
            this.idCaptionLabel.AutoSize = true;
            this.idCaptionLabel.Location = new System.Drawing.Point(6, 17);
            this.idCaptionLabel.Name = "IDLabel";
            this.idCaptionLabel.Size = new System.Drawing.Size(65, 12);
            this.idCaptionLabel.TabIndex = 0;
            this.idCaptionLabel.Text = "${res:ControlText.BaseData.MemberID}：";
            // 
            // MemberExchangeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 173);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.shopCardTextBox);
            this.Controls.Add(this.shopCardLabel);
            this.Controls.Add(this.exchangeIdTextBox);
            this.Controls.Add(this.integralLabel);
            this.Controls.Add(this.memberGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "S_ShopCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "${res:ControlText.Member.Exchange}";
            this.Load += new System.EventHandler(this.MemberExchangeDialog_Load);
            this.memberGroupBox.ResumeLayout(false);
            this.memberGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 当前窗口初始化方法
        /// </summary>
        public MemberExchangeDialog(string memID)
        {
            InitializeComponent();
            _MemID = memID;
            // The member is loaded before the form is shown, which is why
            // MemberExchangeDialog_Load can read its fields directly.
            _Member = new Member(_MemID);
        }

        /// <summary>
        /// 窗口加载事件处理方法
        /// </summary>
        private void MemberExchangeDialog_Load(object sender, EventArgs e)
        {
            idValueLabel.Text = _Member.ID;
            nameValueLabel.Text = _Member.Name;
            cardValueLabel.Text = _Member.Card.CardName;
            // With the format "###0.##", at most two decimals are shown and trailing zeros are
            // dropped, e.g. 1234.50 shows as "1234.5" and 3.00 as "3".
            integralValueLabel.Text = "${res:ControlText.MemberBalance.Integral}：" + _Member.Balance.ToString("###0.##");
        }

        /// <summary>
        /// 换卡按钮点击事件处理方法
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Trimming makes a spaces-only entry count as blank, and lets a padded copy of the
            // current ID match _MemID below.
            string newMemID = shopCardTextBox.Text.Trim();
            // Each failed check shows a warning, refocuses the card box and leaves the dialog open
            // for another try.
            if (newMemID == "")
            {
                MessageBox.Show("${res:QuaroRo.Business.Messages.ExchangeCardIDIsNull}", "${res:QuaroRo.Global.Warning}", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                shopCardTextBox.Focus();
            }
            else
            {
                // Plain string equality, so the comparison is case-sensitive.
                if (newMemID == _MemID)
                {
                    MessageBox.Show("${res:QuaroRo.Business.Messages.ExchangeCardIsMe}", "${res:QuaroRo.Global.Warning}", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    shopCardTextBox.Focus();
                }
                else
                {
                    // Any non-empty result from ExistsMemberCard is treated as the card being in
                    // use and blocks the exchange.
                    if (_Member.ExistsMemberCard(newMemID) != "")
                    {
                        MessageBox.Show("${res:QuaroRo.Business.Messages.ExchangeCardExists}", "${res:QuaroRo.Global.Warning}", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        shopCardTextBox.Focus();
                    }
                    else
                    {
                        // Once all checks pass, the dialog closes whether or not the update
                        // succeeded; on failure it closes with the default result, so the caller
                        // does not get OK.
                        if (_Member.UpdateExchange(_Member, newMemID))
                            this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 关闭按钮点击事件处理方法
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
