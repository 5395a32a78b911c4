/*
 * Records a cash top-up for one member and, when the system's deposit setting is on, a bonus
 * top-up as well. Load shows the member's ID, name, card name and balance. OK inserts a Mode 0
 * Deposit for a positive amount, may insert a second Mode 3 record for the bonus by reusing the
 * same object, then recomputes the balance. The dialog returns OK whenever OK is pressed, even
 * when nothing was inserted.
 */
namespace App.Payments
{
    using QuaroRo.Business;
    using QuaroRo.Business.BaseData;
    using QuaroRo.Business.Table;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DepositForm : Form
    {
        private Button cancelButton;
        private Button okButton;
        private TextBox remarkTextBox;
        private Label remarkLabel;
        private NumericUpDown amountNumericUpDown;
        private Label amountLabel;
        private GroupBox memberGroupBox;
        private Label balanceValueLabel;
        private Label cardValueLabel;
        private Label nameValueLabel;
        private Label idValueLabel;
        private Label balanceLabel;
        private Label cardLabel;
        private Label nameLabel;
        private Label idLabel;
        /// <summary>
        /// Replaced by the constructor argument before Load or OK reads it.
        /// </summary>
        private string memberId = TextCodec.DecodeText("");
        private IContainer components = null;

        public DepositForm(string memberId)
        {
            this.InitializeComponent();
            this.memberId = memberId;
        }

        private void DepositForm_Load(object sender, EventArgs e)
        {
            Member member = new Member(this.memberId);
            this.idValueLabel.Text = member.ID;
            this.nameValueLabel.Text = member.Name;
            this.cardValueLabel.Text = member.Card.CardName;
            this.balanceValueLabel.Text = TextCodec.DecodeText("￤") + member.Balance.ToString(TextCodec.DecodeText("dĳ"));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The amount comes from a control limited to 0 through 10000 in steps of 10, so the
            // check below only has to skip zero.
            Deposit deposit = new Deposit();
            deposit.MemberID = this.memberId;
            deposit.Money = this.amountNumericUpDown.Value;
            deposit.Remark = this.remarkTextBox.Text.Trim();
            deposit.Date = DateTime.Now;
            deposit.Mode = 0;
            if (deposit.Money > 0M)
            {
                // Keeps the new record's ID, which becomes the ParentID of any bonus record.
                string depositId = deposit.InsertDeposit();
                if (SystemConfig.GetIsDeposit())
                {
                    deposit.ParentID = decimal.Parse(depositId);
                    // Two system settings supply the threshold and the bonus given per threshold
                    // reached.
                    decimal threshold = decimal.Parse(new SystemConfig(0, TextCodec.DecodeText("")).VarValue);
                    decimal bonus = decimal.Parse(new SystemConfig(1, TextCodec.DecodeText("")).VarValue);
                    // The quotient is printed in the invariant culture so its decimal separator is
                    // always '.', and cutting at that point keeps the whole part. Example: 250
                    // over a threshold of 100 gives 2.5, which is cut to 2, so the bonus setting
                    // is multiplied by 2.
                    string times = (deposit.Money / threshold).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (times.IndexOf('.') > -1)
                    {
                        times = times.Substring(0, times.IndexOf('.'));
                    }
                    // Below the threshold the whole part is 0 and no bonus record is written.
                    if (decimal.Parse(times) > 0M)
                    {
                        bonus = bonus * decimal.Parse(times);
                        // Built before Money is replaced, so the remark quotes the cash amount
                        // alongside the bonus. The user's own remark is not kept on the bonus
                        // record.
                        deposit.Remark = TextCodec.DecodeText("洿厫ﴘ剄") + deposit.Money + TextCodec.DecodeText("兀\uFE0E鈀") + bonus + TextCodec.DecodeText("兂");
                        // The same Deposit object is inserted again, now with the bonus as Money,
                        // Mode 3, and the first record's ID as ParentID.
                        deposit.Money = bonus;
                        deposit.Mode = 3;
                        deposit.InsertDeposit();
                    }
                }
                // Runs after both inserts so the recomputed balance includes any bonus.
                new Member().UpdateBalance(this.memberId);
            }
            // Also reached for a zero amount, where nothing was inserted.
            base.DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.remarkTextBox = new TextBox();
            this.remarkLabel = new Label();
            this.amountNumericUpDown = new NumericUpDown();
            this.amountLabel = new Label();
            this.memberGroupBox = new GroupBox();
            this.balanceValueLabel = new Label();
            this.cardValueLabel = new Label();
            this.nameValueLabel = new Label();
            this.idValueLabel = new Label();
            this.balanceLabel = new Label();
            this.cardLabel = new Label();
            this.nameLabel = new Label();
            this.idLabel = new Label();
            ((ISupportInitialize) this.amountNumericUpDown).BeginInit();
            this.memberGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.cancelButton.Location = new Point(0x138, 0x86);
            this.cancelButton.Name = TextCodec.DecodeText("");
            this.cancelButton.Size = new Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 0x1b;
            this.cancelButton.Text = TextCodec.DecodeText("");
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.okButton.Location = new Point(0xe7, 0x86);
            this.okButton.Name = TextCodec.DecodeText("gŰɭ͍Ѫ");
            this.okButton.Size = new Size(0x4b, 0x17);
            this.okButton.TabIndex = 0x1a;
            this.okButton.Text = TextCodec.DecodeText("");
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.remarkTextBox.Location = new Point(0x65, 0x6b);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Name = TextCodec.DecodeText("");
            this.remarkTextBox.Size = new Size(240, 0x15);
            this.remarkTextBox.TabIndex = 0x19;
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new Point(0x36, 110);
            this.remarkLabel.Name = TextCodec.DecodeText("");
            this.remarkLabel.Size = new Size(0x29, 12);
            this.remarkLabel.TabIndex = 0x18;
            this.remarkLabel.Text = TextCodec.DecodeText("处淪ﴛ");
            this.amountNumericUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.amountNumericUpDown.Location = new Point(0x65, 80);
            this.amountNumericUpDown.Maximum = new decimal(new int[] { 0x2710, 0, 0, 0 });
            this.amountNumericUpDown.Name = TextCodec.DecodeText("");
            this.amountNumericUpDown.Size = new Size(100, 0x15);
            this.amountNumericUpDown.TabIndex = 0x17;
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new Point(30, 0x52);
            this.amountLabel.Name = TextCodec.DecodeText("");
            this.amountLabel.Size = new Size(0x41, 12);
            this.amountLabel.TabIndex = 0x16;
            this.amountLabel.Text = TextCodec.DecodeText("");
            this.memberGroupBox.Controls.Add(this.balanceValueLabel);
            this.memberGroupBox.Controls.Add(this.cardValueLabel);
            this.memberGroupBox.Controls.Add(this.nameValueLabel);
            this.memberGroupBox.Controls.Add(this.idValueLabel);
            this.memberGroupBox.Controls.Add(this.balanceLabel);
            this.memberGroupBox.Controls.Add(this.cardLabel);
            this.memberGroupBox.Controls.Add(this.nameLabel);
            this.memberGroupBox.Controls.Add(this.idLabel);
            this.memberGroupBox.Location = new Point(12, 12);
            this.memberGroupBox.Name = TextCodec.DecodeText("");
            this.memberGroupBox.Size = new Size(0x177, 0x3e);
            this.memberGroupBox.TabIndex = 0x15;
            this.memberGroupBox.TabStop = false;
            this.memberGroupBox.Text = TextCodec.DecodeText("伞啛䷣据");
            this.balanceValueLabel.AutoSize = true;
            this.balanceValueLabel.ForeColor = Color.Red;
            this.balanceValueLabel.Location = new Point(0x113, 0x27);
            this.balanceValueLabel.Name = TextCodec.DecodeText("");
            this.balanceValueLabel.Size = new Size(0x4d, 12);
            this.balanceValueLabel.TabIndex = 9;
            this.balanceValueLabel.Text = TextCodec.DecodeText("");
            this.cardValueLabel.AutoSize = true;
            this.cardValueLabel.ForeColor = Color.Red;
            this.cardValueLabel.Location = new Point(0x59, 0x27);
            this.cardValueLabel.Name = TextCodec.DecodeText("");
            this.cardValueLabel.Size = new Size(0x53, 12);
            this.cardValueLabel.TabIndex = 7;
            this.cardValueLabel.Text = TextCodec.DecodeText("");
            this.nameValueLabel.AutoSize = true;
            this.nameValueLabel.ForeColor = Color.Red;
            this.nameValueLabel.Location = new Point(0x113, 0x11);
            this.nameValueLabel.Name = TextCodec.DecodeText("");
            this.nameValueLabel.Size = new Size(0x3b, 12);
            this.nameValueLabel.TabIndex = 6;
            this.nameValueLabel.Text = TextCodec.DecodeText("");
            this.idValueLabel.AutoSize = true;
            this.idValueLabel.ForeColor = Color.Red;
            this.idValueLabel.Location = new Point(0x59, 0x11);
            this.idValueLabel.Name = TextCodec.DecodeText("");
            this.idValueLabel.Size = new Size(0x53, 12);
            this.idValueLabel.TabIndex = 5;
            this.idValueLabel.Text = TextCodec.DecodeText("");
            this.balanceLabel.AutoSize = true;
            this.balanceLabel.Location = new Point(0xcc, 0x27);
            this.balanceLabel.Name = TextCodec.DecodeText("");
            this.balanceLabel.Size = new Size(0x41, 12);
            this.balanceLabel.TabIndex = 4;
            this.balanceLabel.Text = TextCodec.DecodeText("");
            this.cardLabel.AutoSize = true;
            this.cardLabel.Location = new Point(6, 0x27);
            this.cardLabel.Name = TextCodec.DecodeText("");
            this.cardLabel.Size = new Size(0x4d, 12);
            this.cardLabel.TabIndex = 2;
            this.cardLabel.Text = TextCodec.DecodeText("伜啝入綤嘩\uFA1B");
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(0xcc, 0x11);
            this.nameLabel.Name = TextCodec.DecodeText("");
            this.nameLabel.Size = new Size(0x41, 12);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = TextCodec.DecodeText("");
            this.idLabel.AutoSize = true;
            this.idLabel.Location = new Point(0x12, 0x11);
            this.idLabel.Name = TextCodec.DecodeText("");
            this.idLabel.Size = new Size(0x41, 12);
            this.idLabel.TabIndex = 0;
            this.idLabel.Text = TextCodec.DecodeText("");
            base.AutoScaleDimensions = new SizeF(6F, 12F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x18f, 0xab);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.remarkTextBox);
            base.Controls.Add(this.remarkLabel);
            base.Controls.Add(this.amountNumericUpDown);
            base.Controls.Add(this.amountLabel);
            base.Controls.Add(this.memberGroupBox);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = TextCodec.DecodeText("");
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("斶妛十匿農婔");
            base.Load += new EventHandler(this.DepositForm_Load);
            ((ISupportInitialize) this.amountNumericUpDown).EndInit();
            this.memberGroupBox.ResumeLayout(false);
            this.memberGroupBox.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
