/*
 * Settles one bill, looked up by its pay ID, in a modal dialog that offers cash, member-card or
 * mixed payment. The constructor loads the bill into payInfo, and the Load handler picks the
 * starting mode from the member ID and from whether the member balance covers the amount. Three
 * linked inputs carry the split: numYashou holds the card part, numPayInCash the cash part and the
 * text box the amount tendered. Their change handlers keep card plus cash equal to the bill amount
 * and recompute the change into Zero. Saving writes a new Pays record, adds a deposit for mixed
 * payments, then refreshes the member's balance and last-visit time.
 */
using System;
using System.Windows.Forms;
using XLuSharpLibrary.CommonFunction;
using QuaroRo.Business.Table;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Logical;
using QuaroRo.Business;

namespace App.Payments
{
    public class PaymentForm : Form
    {
        private System.Windows.Forms.NumericUpDown numYashou;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numPayInCash;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButtonMixed;
        private System.Windows.Forms.TextBox textBoxMoneyOfConsumePay;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSavePaidMemberCard;
        private System.Windows.Forms.RadioButton radioButtonMemberCard;
        private System.Windows.Forms.RadioButton radioButtonCash;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The bill being settled. The constructor replaces this default instance, and every
        /// handler reads the amount, member and date from it.
        /// </summary>
        QuaroRo.Business.Table.Pays payInfo = new QuaroRo.Business.Table.Pays();
        /// <summary>
        /// The change due. getMoneyModConsumeCount recomputes it on every input change and it is
        /// copied into the saved record; it is forced to 0 in member-card mode.
        /// </summary>
        decimal Zero = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 带参构造
        /// </summary>
        /// <param name="payID">结算单号</param>
        public PaymentForm(string payID)
        {
            InitializeComponent();
            // Loaded after InitializeComponent so the controls already exist; nothing reads
            // payInfo until the Load event fires.
            payInfo = new Pays(payID);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        private void InitializePayForMemberBill_Load(object sender, EventArgs e)
        {
            // In this branch there is no member balance to draw on, so card and mixed payment are
            // disabled and only cash remains.
            if (payInfo.MemberId == TextCodec.DecodeText("1"))//散客结算
            {
                label1.Text += TextCodec.DecodeText("静东噝̬慠庠ب");
                label4.Text += TextCodec.DecodeText("￠Ĵȭ̲б");
                radioButtonMemberCard.Enabled = false;
                radioButtonMixed.Enabled = false;
                getMoneyModeOfPayInCash();
            }
            else
            {
                label1.Text += payInfo.ClientName;
                label4.Text += payInfo.Member.Balance.ToString(TextCodec.DecodeText("dĳ"));
                // For example, balance 120 against amount 100 selects card mode, while balance 80
                // disables the card option but leaves mixed enabled so the balance can cover part
                // of the bill. Setting Checked also raises the card radio's CheckedChanged
                // handler.
                if (payInfo.Member.Balance >= payInfo.Money)
                {
                    radioButtonMemberCard.Checked = true;
                    radioButtonMixed.Enabled = true;
                    getMoneyModeOfPayInMemberCard();
                }
                else if (payInfo.Member.Balance < payInfo.Money)
                {
                    radioButtonMemberCard.Enabled = false;
                    getMoneyModeOfPayInCash();
                }
            }
            label3.Text += payInfo.PayID;
            label5.Text += TextCodec.DecodeText("￤") + payInfo.Money.ToString(TextCodec.DecodeText("dĳ"));
        }

        /// <summary>
        /// 现金结算选择事件
        /// </summary>
        private void radioButtonCash_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonCash.Checked) return;
            getMoneyModeOfPayInCash();
        }
        
        /// <summary>
        /// 现金模式下默认值
        /// </summary>
        private void getMoneyModeOfPayInCash()
        {
            // Assigning either numeric box raises its ValueChanged handler, which rewrites the
            // other box and the tendered text, but only when the value actually changes.
            numYashou.Value = 0;//压水
            numPayInCash.Value = payInfo.Money;//收银
            textBoxMoneyOfConsumePay.Text = payInfo.Money.ToString(TextCodec.DecodeText("dĳ"));
            // Clears the cash floor that mixed mode may have raised.
            numPayInCash.Minimum = 0;
            numYashou.Enabled = false;
            numPayInCash.Enabled = false;
            // The tendered amount stays editable so the change can be computed from what the
            // customer hands over.
            textBoxMoneyOfConsumePay.ReadOnly = false;
        }

        /// <summary>
        /// 会员卡选择事件
        /// </summary>
        private void radioButtonMemberCard_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonMemberCard.Checked) return;
            getMoneyModeOfPayInMemberCard();
        }

        /// <summary>
        /// 选择会员卡模式下默认值
        /// </summary>
        private void getMoneyModeOfPayInMemberCard()
        {
            // The card covers the whole amount. The tendered text becomes a fixed value and is
            // locked, and getMoneyModConsumeCount keeps the change at 0 while this mode is
            // checked.
            numYashou.Value = payInfo.Money;
            numPayInCash.Value = 0;
            textBoxMoneyOfConsumePay.Text = TextCodec.DecodeText("4ĭȲ̱");
            numPayInCash.Minimum = 0;
            numYashou.Enabled = false;
            numPayInCash.Enabled = false;
            textBoxMoneyOfConsumePay.ReadOnly = true;
        }

        /// <summary>
        /// 多种方式结算选择事件
        /// </summary>
        private void radioButtonMixed_CheckedChanged(object sender, EventArgs e)
        {
            // Mixed mode starts from the cash defaults, then unlocks both numeric boxes so the
            // user can split the amount.
            if (!radioButtonMixed.Checked)return;
            getMoneyModeOfPayInCash();
            numYashou.Enabled = true;
            numPayInCash.Enabled = true;
            textBoxMoneyOfConsumePay.ReadOnly = false;
            // For example, amount 100 and balance 30 give a card maximum of 30 and a cash minimum
            // of 70, so the split cannot exceed the balance. With a balance of 100 or more, the
            // card part may cover all of it.
            if (payInfo.Member.Balance < payInfo.Money)
            {
                numYashou.Maximum = payInfo.Member.Balance;
                numPayInCash.Minimum = payInfo.Money - payInfo.Member.Balance;
            }
            else
            {
                numYashou.Maximum = payInfo.Money;
            }
            // Capping cash at the amount keeps the derived card part from going below zero.
            numPayInCash.Maximum = payInfo.Money;
        }

        /// <summary>
        /// 保存并接待
        /// </summary>
        private void buttonSavePaidMemberCard_Click(object sender, EventArgs e)
        {
            // A fresh record carrying only the fields set below; it is not a copy of payInfo.
            Pays pay = new Pays();
            pay.PayID = payInfo.PayID;
            decimal cash;
            // Unparsable or empty text leaves cash at 0.
            decimal.TryParse(textBoxMoneyOfConsumePay.Text.Trim(), out cash);
            pay.Cash = cash;
            pay.Zero = Zero;
            pay.Remark = MoneyModeString.MoneyModeStringDefault;
            // PayType 0 marks cash; mixed and member-card both store 1.
            if (radioButtonCash.Checked)//现金
            {
                pay.PayType = 0;
            }
            else if (radioButtonMixed.Checked)//多种方式结算
            {
                pay.PayType = 1;
            }
            else if (radioButtonMemberCard.Checked)//会员卡
            {
                pay.PayType = 1;
            }
            // For example, a cash part of 70 with 50 tendered shows a warning, refocuses the text
            // box and returns without saving. In card mode the cash part is 0, so this check
            // always passes.
            if (pay.Cash < numPayInCash.Value)
            {
                MessageBox.Show(TextCodec.DecodeText("。媏朦鋞鲓㔜姉齰儭䞇煁䖉㰖厑欲黒袟ℐ"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBoxMoneyOfConsumePay.Focus();
                return;
            }
            // The deposit for the cash part is inserted before the bill update and regardless of
            // that update's result.
            if (radioButtonMixed.Checked)
            {
                pay.Remark = string.Concat(MoneyModeString.MoneyModeStringDefault, numPayInCash.Value.ToString(TextCodec.DecodeText("dĳ")), TextCodec.DecodeText("？匴兣ﰛ"), numYashou.Value.ToString(TextCodec.DecodeText("dĳ")), TextCodec.DecodeText("："));
                Deposit depo = new Deposit();
                depo.Remark = string.Concat(MoneyModeString.MoneyModeStringDefault, numPayInCash.Value.ToString(TextCodec.DecodeText("dĳ")), TextCodec.DecodeText("？匴兣ﰛ"), numYashou.Value.ToString(TextCodec.DecodeText("dĳ")), TextCodec.DecodeText("＝沍輽偖埵\uFA1B"),payInfo.PayID);
                depo.Mode = 0;
                depo.MemberID = payInfo.MemberId;
                depo.Money = numPayInCash.Value;
                depo.Date = payInfo.PayDate;
                depo.InsertDeposit();
            }
            // The member's balance and last-visit time are refreshed only when the bill update
            // reports affected rows; the dialog closes with OK either way.
            if (pay.UpdatePaysOK() > 0)
            {
                Member memberInfo = new Member();
                memberInfo.UpdateBalance(payInfo.MemberId);
                new Member().UpdateLastTime(payInfo.MemberId, payInfo.PayDate);
            }
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 文本框文字输入事件
        /// </summary>
        private void textBoxMoneyOfConsumePay_TextChanged(object sender, EventArgs e)
        {
            getMoneyModConsumeCount();
        }

        /// <summary>
        /// 收款金额按键输入事件
        /// </summary>
        private void textBoxMoneyOfConsumePay_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericClass.NumberAccpter(sender, e, true);
        }

        /// <summary>
        /// 计算找零
        /// </summary>
        private void getMoneyModConsumeCount()
        {
            decimal payMoney = 0;

            // Assigning Text raises TextChanged again, so this method re-enters once with the
            // non-empty default; the caret is then moved to the end.
            if (textBoxMoneyOfConsumePay.Text.Trim() == string.Empty)
            {
                textBoxMoneyOfConsumePay.Text = TextCodec.DecodeText("1");
                textBoxMoneyOfConsumePay.SelectionStart = textBoxMoneyOfConsumePay.Text.Length;
            }
            else
            {
                decimal.TryParse(textBoxMoneyOfConsumePay.Text.Trim(), out payMoney);
            }
            // For example, 100 tendered against a cash part of 70 gives 30 in change; the result
            // is negative when too little is tendered.
            Zero = payMoney - numPayInCash.Value;
            if (radioButtonMemberCard.Checked)
            {
                Zero = 0;
            }
            label9.Text = TextCodec.DecodeText("￤") + Zero.ToString(TextCodec.DecodeText("dĳ"));
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 实际收银金额改变事件
        /// </summary>
        private void numPayInCash_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the card part equal to the amount minus the cash part. The mixed-mode bounds
            // keep this difference inside numYashou's range, and NumericUpDown throws if it is
            // assigned outside that range.
            numYashou.Value = payInfo.Money - numPayInCash.Value;
            getMoneyModConsumeCount();
        }

        /// <summary>
        /// 压水金额改变事件
        /// </summary>
        private void numYashou_ValueChanged(object sender, EventArgs e)
        {
            // Also overwrites the tendered text with the new cash part, so the change resets to
            // zero until the user edits that text.
            numPayInCash.Value = payInfo.Money - numYashou.Value;
            textBoxMoneyOfConsumePay.Text = numPayInCash.Value.ToString(TextCodec.DecodeText("dĳ"));
            getMoneyModConsumeCount();
        }

        /// <summary>
        /// 按键输入事件
        /// </summary>
        private void numPayInCash_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs the same recalculation as numPayInCash_ValueChanged on each key release in the
            // box.
            numYashou.Value = payInfo.Money - numPayInCash.Value;
            getMoneyModConsumeCount();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event handlers are attached after initial values such as the cash radio's Checked state
        /// are set, so none of them fire during setup. The Load handler is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            this.numYashou = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numPayInCash = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButtonMixed = new System.Windows.Forms.RadioButton();
            this.textBoxMoneyOfConsumePay = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSavePaidMemberCard = new System.Windows.Forms.Button();
            this.radioButtonMemberCard = new System.Windows.Forms.RadioButton();
            this.radioButtonCash = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.numYashou).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numPayInCash).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numYashou
            // 
            this.numYashou.BackColor = System.Drawing.SystemColors.Window;
            this.numYashou.DecimalPlaces = 2;
            this.numYashou.Location = new System.Drawing.Point(89, 84);
            this.numYashou.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numYashou.Name = TextCodec.DecodeText("");
            this.numYashou.ReadOnly = true;
            this.numYashou.Size = new System.Drawing.Size(80, 21);
            this.numYashou.TabIndex = 21;
            this.numYashou.ValueChanged += new System.EventHandler(this.numYashou_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 86);
            this.label2.Name = TextCodec.DecodeText("");
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = TextCodec.DecodeText("");
            // 
            // numPayInCash
            // 
            this.numPayInCash.BackColor = System.Drawing.SystemColors.Window;
            this.numPayInCash.DecimalPlaces = 2;
            this.numPayInCash.Location = new System.Drawing.Point(89, 111);
            this.numPayInCash.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numPayInCash.Name = TextCodec.DecodeText("");
            this.numPayInCash.Size = new System.Drawing.Size(80, 21);
            this.numPayInCash.TabIndex = 22;
            this.numPayInCash.ValueChanged += new System.EventHandler(this.numPayInCash_ValueChanged);
            this.numPayInCash.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numPayInCash_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 113);
            this.label6.Name = TextCodec.DecodeText("");
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = TextCodec.DecodeText("");
            // 
            // radioButtonMixed
            // 
            this.radioButtonMixed.AutoSize = true;
            this.radioButtonMixed.Location = new System.Drawing.Point(219, 191);
            this.radioButtonMixed.Name = TextCodec.DecodeText("");
            this.radioButtonMixed.Size = new System.Drawing.Size(77, 16);
            this.radioButtonMixed.TabIndex = 27;
            this.radioButtonMixed.TabStop = true;
            this.radioButtonMixed.Text = TextCodec.DecodeText("");
            this.radioButtonMixed.UseVisualStyleBackColor = true;
            this.radioButtonMixed.CheckedChanged += new System.EventHandler(this.radioButtonMixed_CheckedChanged);
            // 
            // textBoxMoneyOfConsumePay
            // 
            this.textBoxMoneyOfConsumePay.Location = new System.Drawing.Point(89, 138);
            this.textBoxMoneyOfConsumePay.MaxLength = 12;
            this.textBoxMoneyOfConsumePay.Name = TextCodec.DecodeText("");
            this.textBoxMoneyOfConsumePay.Size = new System.Drawing.Size(80, 21);
            this.textBoxMoneyOfConsumePay.TabIndex = 23;
            this.textBoxMoneyOfConsumePay.TextChanged += new System.EventHandler(this.textBoxMoneyOfConsumePay_TextChanged);
            this.textBoxMoneyOfConsumePay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMoneyOfConsumePay_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = TextCodec.DecodeText("");
            this.groupBox1.Size = new System.Drawing.Size(342, 66);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = TextCodec.DecodeText("");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(TextCodec.DecodeText("安乒"), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = TextCodec.DecodeText("");
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = TextCodec.DecodeText("");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(180, 17);
            this.label4.Name = TextCodec.DecodeText("");
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = TextCodec.DecodeText("");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = TextCodec.DecodeText("");
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = TextCodec.DecodeText("");
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(TextCodec.DecodeText("安乒"), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(180, 42);
            this.label5.Name = TextCodec.DecodeText("");
            this.label5.Size = new System.Drawing.Size(70, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = TextCodec.DecodeText("");
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(279, 213);
            this.buttonCancel.Name = TextCodec.DecodeText("");
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = TextCodec.DecodeText("");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSavePaidMemberCard
            // 
            this.buttonSavePaidMemberCard.Location = new System.Drawing.Point(188, 213);
            this.buttonSavePaidMemberCard.Name = TextCodec.DecodeText("gŰɭ͍ъ");
            this.buttonSavePaidMemberCard.Size = new System.Drawing.Size(75, 23);
            this.buttonSavePaidMemberCard.TabIndex = 28;
            this.buttonSavePaidMemberCard.Text = TextCodec.DecodeText("");
            this.buttonSavePaidMemberCard.UseVisualStyleBackColor = true;
            this.buttonSavePaidMemberCard.Click += new System.EventHandler(this.buttonSavePaidMemberCard_Click);
            // 
            // radioButtonMemberCard
            // 
            this.radioButtonMemberCard.AutoSize = true;
            this.radioButtonMemberCard.Location = new System.Drawing.Point(142, 191);
            this.radioButtonMemberCard.Name = TextCodec.DecodeText("");
            this.radioButtonMemberCard.Size = new System.Drawing.Size(71, 16);
            this.radioButtonMemberCard.TabIndex = 26;
            this.radioButtonMemberCard.TabStop = true;
            this.radioButtonMemberCard.Text = TextCodec.DecodeText("卥傆䵛鮜");
            this.radioButtonMemberCard.UseVisualStyleBackColor = true;
            this.radioButtonMemberCard.CheckedChanged += new System.EventHandler(this.radioButtonMemberCard_CheckedChanged);
            // 
            // radioButtonCash
            // 
            this.radioButtonCash.AutoSize = true;
            this.radioButtonCash.Checked = true;
            this.radioButtonCash.Location = new System.Drawing.Point(89, 191);
            this.radioButtonCash.Name = TextCodec.DecodeText("");
            this.radioButtonCash.Size = new System.Drawing.Size(47, 16);
            this.radioButtonCash.TabIndex = 25;
            this.radioButtonCash.TabStop = true;
            this.radioButtonCash.Text = TextCodec.DecodeText("玲郐");
            this.radioButtonCash.UseVisualStyleBackColor = true;
            this.radioButtonCash.CheckedChanged += new System.EventHandler(this.radioButtonCash_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 193);
            this.label7.Name = TextCodec.DecodeText("");
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = TextCodec.DecodeText("");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font(TextCodec.DecodeText("安乒"), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(87, 168);
            this.label9.Name = TextCodec.DecodeText("");
            this.label9.Size = new System.Drawing.Size(46, 12);
            this.label9.TabIndex = 24;
            this.label9.Text = TextCodec.DecodeText("￠Ĵȭ̲б");
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 168);
            this.label8.Name = TextCodec.DecodeText("");
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = TextCodec.DecodeText("");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 141);
            this.label10.Name = TextCodec.DecodeText("");
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = TextCodec.DecodeText("");
            // 
            // PaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 248);
            this.Controls.Add(this.numYashou);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numPayInCash);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.radioButtonMixed);
            this.Controls.Add(this.textBoxMoneyOfConsumePay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSavePaidMemberCard);
            this.Controls.Add(this.radioButtonMemberCard);
            this.Controls.Add(this.radioButtonCash);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = TextCodec.DecodeText("");
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = TextCodec.DecodeText("涌谺糑碖");
            this.Load += new System.EventHandler(this.InitializePayForMemberBill_Load);
            ((System.ComponentModel.ISupportInitialize)this.numYashou).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numPayInCash).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
