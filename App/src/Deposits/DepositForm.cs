/*
 * Moves money from one member to another. On load it shows the source member's ID, name and
 * balance, and caps the amount at that balance. OK checks the target and the amount, then writes a
 * paired outgoing and incoming Deposit through Transfer. Each failed check shows a warning,
 * focuses the field at fault and leaves the dialog open. Only a successful Transfer refreshes both
 * members' balances and returns OK.
 */
namespace App.Deposits
{
  using QuaroRo.Business;
  using QuaroRo.Business.BaseData;
  using QuaroRo.Business.Table;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using XLuSharpLibrary.CommonFunction;

  public class DepositForm : Form
  {
    private NumericUpDown numMoney;
    private Label lblUnit;
    private Label lblMoney;
    private TextBox txtTargetMember;
    private Label lblTarget;
    private Button btnCancel;
    private Button btnOK;
    private IContainer components = null;
    private GroupBox grpMember;
    private Label lblBalance;
    private Label lblName;
    private Label lblID;
    private Label lblBalanceCaption;
    private Label lblNameCaption;
    private Label lblIDCaption;
    /// <summary>
    /// Replaced by the constructor argument before Load or the OK handler reads it, since Load only
    /// fires once the form is shown.
    /// </summary>
    private string memberID = TextCodec.DecodeText("");

    public DepositForm(string memberID)
    {
      this.InitializeComponent();
      this.memberID = memberID;
    }

    private void DepositForm_Load(object sender, EventArgs e)
    {
      // The member is read afresh each time the form loads, so the balance shown and the cap below
      // reflect the current stored state.
      Member member = new Member(this.memberID);
      this.lblID.Text = member.ID;
      this.lblName.Text = member.Name;
      this.lblBalance.Text = TextCodec.DecodeText("￤") + member.Balance.ToString(TextCodec.DecodeText("dĳ"));
      // Caps the amount at the current balance, so a transfer cannot take more than the member
      // holds. With a balance of 0 only 0 can be chosen, and OK then stops at the amount check.
      this.numMoney.Maximum = member.Balance;
    }

    /// <summary>
    /// Runs the checks in a fixed order and stops at the first failure: the target entry, the
    /// ValidateMember result, the target's Status, the target being the source itself, and finally
    /// an amount above zero.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      if (this.txtTargetMember.Text.Trim() == TextCodec.DecodeText(""))
      {
        MessageBox.Show(TextCodec.DecodeText(""), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.txtTargetMember.Focus();
      }
      else if (StaticValue.ValidateMember(this.txtTargetMember.Text.Trim()) != TextCodec.DecodeText(""))
      {
        MessageBox.Show(TextCodec.DecodeText("。蹽卵䰕偖噬嗻㜚䘇剑崠\uF40B蟱鳈殴肐䅧℃"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.txtTargetMember.Focus();
      }
      else if (new Member(this.txtTargetMember.Text.Trim()).Status != 0)
      {
        MessageBox.Show(TextCodec.DecodeText("\x0144;绢闈猜н┘菑ㄤ肙У妨屲ヤ收ゾ琦ヨ存が"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.txtTargetMember.Focus();
      }
      else if (this.txtTargetMember.Text.Trim() == this.memberID)
      {
        MessageBox.Show(TextCodec.DecodeText("〈蹻即䰏偌噲嗥㜀䘞虣寴䐗塔幪巽秱䐄\uEE0B駱苈熴骐䝧✃"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.txtTargetMember.Focus();
      }
      else if (this.numMoney.Value <= decimal.Zero)
      {
        MessageBox.Show(TextCodec.DecodeText(""), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        this.numMoney.Focus();
      }
      else
      {
        // Worked example: a transfer of 50 writes an outgoing record of Mode 1 with Money -50 for
        // the source, and an incoming record of Mode 2 with Money 50 for the target.
        Deposit outgoing = new Deposit();
        outgoing.Mode = 1;
        outgoing.MemberID = this.memberID;
        outgoing.Money = decimal.Zero - this.numMoney.Value;
        outgoing.Date = DateTime.Now;
        outgoing.Remark = TextCodec.DecodeText("\x4045垇丝箚F忌塜") + this.txtTargetMember.Text.Trim();
        Deposit incoming = new Deposit();
        incoming.Mode = 2;
        incoming.MemberID = this.txtTargetMember.Text.Trim();
        incoming.Money = this.numMoney.Value;
        // Reuses the outgoing timestamp so both halves of the transfer carry the same Date.
        incoming.Date = outgoing.Date;
        incoming.Remark = TextCodec.DecodeText("佑馚赪踣ﬞ䯍啣哶") + this.memberID + TextCodec.DecodeText("轮僻");
        // Balances are recomputed for both members only when Transfer reports success. Otherwise
        // the dialog still closes, but without setting an OK result.
        if (outgoing.Transfer(incoming))
        {
          new Member().UpdateBalance(this.memberID);
          new Member().UpdateBalance(this.txtTargetMember.Text.Trim());
          this.DialogResult = DialogResult.OK;
        }
        this.Close();
      }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void txtTargetMember_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Hands each key press in the target box to NumberAccpter with false, before the box itself
      // handles the key.
      NumericClass.NumberAccpter(sender, e, false);
    }

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose call, not from a finalizer, then
    /// lets the base form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires the Load, Click and KeyPress handlers. The amount box allows
    /// two decimal places and the target box at most 12 characters.
    /// </summary>
    private void InitializeComponent()
    {
      this.numMoney = new NumericUpDown();
      this.lblUnit = new Label();
      this.lblMoney = new Label();
      this.txtTargetMember = new TextBox();
      this.lblTarget = new Label();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.grpMember = new GroupBox();
      this.lblBalance = new Label();
      this.lblName = new Label();
      this.lblID = new Label();
      this.lblBalanceCaption = new Label();
      this.lblNameCaption = new Label();
      this.lblIDCaption = new Label();
      ((ISupportInitialize) this.numMoney).BeginInit();
      this.grpMember.SuspendLayout();
      this.SuspendLayout();
      this.numMoney.DecimalPlaces = 2;
      this.numMoney.Location = new Point(113, 111);
      this.numMoney.Name = TextCodec.DecodeText("");
      this.numMoney.Size = new Size(60, 21);
      this.numMoney.TabIndex = 28;
      this.lblUnit.AutoSize = true;
      this.lblUnit.Location = new Point(179, 113);
      this.lblUnit.Name = TextCodec.DecodeText("");
      this.lblUnit.Size = new Size(17, 12);
      this.lblUnit.TabIndex = 27;
      this.lblUnit.Text = TextCodec.DecodeText("兂");
      this.lblMoney.AutoSize = true;
      this.lblMoney.Location = new Point(42, 113);
      this.lblMoney.Name = TextCodec.DecodeText("");
      this.lblMoney.Size = new Size(65, 12);
      this.lblMoney.TabIndex = 26;
      this.lblMoney.Text = TextCodec.DecodeText("");
      this.txtTargetMember.Location = new Point(113, 84);
      this.txtTargetMember.MaxLength = 12;
      this.txtTargetMember.Name = TextCodec.DecodeText("");
      this.txtTargetMember.Size = new Size(120, 21);
      this.txtTargetMember.TabIndex = 22;
      this.txtTargetMember.KeyPress += new KeyPressEventHandler(this.txtTargetMember_KeyPress);
      this.lblTarget.AutoSize = true;
      this.lblTarget.Location = new Point(18, 87);
      this.lblTarget.Name = TextCodec.DecodeText("");
      this.lblTarget.Size = new Size(89, 12);
      this.lblTarget.TabIndex = 25;
      this.lblTarget.Text = TextCodec.DecodeText("轫偣䴟坜坢囵\uF91B");
      this.btnCancel.Location = new Point(250, 138);
      this.btnCancel.Name = TextCodec.DecodeText("");
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 24;
      this.btnCancel.Text = TextCodec.DecodeText("");
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new Point(169, 138);
      this.btnOK.Name = TextCodec.DecodeText("gŰɭ͍ъ");
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 23;
      this.btnOK.Text = TextCodec.DecodeText("");
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.grpMember.Controls.Add(this.lblBalance);
      this.grpMember.Controls.Add(this.lblName);
      this.grpMember.Controls.Add(this.lblID);
      this.grpMember.Controls.Add(this.lblBalanceCaption);
      this.grpMember.Controls.Add(this.lblNameCaption);
      this.grpMember.Controls.Add(this.lblIDCaption);
      this.grpMember.Location = new Point(12, 12);
      this.grpMember.Name = TextCodec.DecodeText("");
      this.grpMember.Size = new Size(313, 66);
      this.grpMember.TabIndex = 21;
      this.grpMember.TabStop = false;
      this.grpMember.Text = TextCodec.DecodeText("伞啛䷣据");
      this.lblBalance.AutoSize = true;
      this.lblBalance.ForeColor = Color.Blue;
      this.lblBalance.Location = new Point(77, 45);
      this.lblBalance.Name = TextCodec.DecodeText("");
      this.lblBalance.Size = new Size(77, 12);
      this.lblBalance.TabIndex = 7;
      this.lblBalance.Text = TextCodec.DecodeText("");
      this.lblName.AutoSize = true;
      this.lblName.ForeColor = Color.Red;
      this.lblName.Location = new Point(231, 17);
      this.lblName.Name = TextCodec.DecodeText("");
      this.lblName.Size = new Size(59, 12);
      this.lblName.TabIndex = 5;
      this.lblName.Text = TextCodec.DecodeText("");
      this.lblID.AutoSize = true;
      this.lblID.ForeColor = Color.Red;
      this.lblID.Location = new Point(77, 17);
      this.lblID.Name = TextCodec.DecodeText("");
      this.lblID.Size = new Size(65, 12);
      this.lblID.TabIndex = 4;
      this.lblID.Text = TextCodec.DecodeText("");
      this.lblBalanceCaption.AutoSize = true;
      this.lblBalanceCaption.Location = new Point(6, 45);
      this.lblBalanceCaption.Name = TextCodec.DecodeText("");
      this.lblBalanceCaption.Size = new Size(65, 12);
      this.lblBalanceCaption.TabIndex = 3;
      this.lblBalanceCaption.Text = TextCodec.DecodeText("");
      this.lblNameCaption.AutoSize = true;
      this.lblNameCaption.Location = new Point(160, 17);
      this.lblNameCaption.Name = TextCodec.DecodeText("");
      this.lblNameCaption.Size = new Size(65, 12);
      this.lblNameCaption.TabIndex = 1;
      this.lblNameCaption.Text = TextCodec.DecodeText("");
      this.lblIDCaption.AutoSize = true;
      this.lblIDCaption.Location = new Point(6, 17);
      this.lblIDCaption.Name = TextCodec.DecodeText("");
      this.lblIDCaption.Size = new Size(65, 12);
      this.lblIDCaption.TabIndex = 0;
      this.lblIDCaption.Text = TextCodec.DecodeText("");
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(338, 174);
      this.Controls.Add(this.numMoney);
      this.Controls.Add(this.lblUnit);
      this.Controls.Add(this.lblMoney);
      this.Controls.Add(this.txtTargetMember);
      this.Controls.Add(this.lblTarget);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.grpMember);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = TextCodec.DecodeText("");
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = TextCodec.DecodeText("伜啝䵝鮞譮蠧");
      this.Load += new EventHandler(this.DepositForm_Load);
      ((ISupportInitialize) this.numMoney).EndInit();
      this.grpMember.ResumeLayout(false);
      this.grpMember.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
