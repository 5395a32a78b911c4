/*
 * Dialog for editing the bonus and money of one pay detail. The detail comes either from the
 * in-memory list g_lstTempPayDetails (the int constructor) or from a stored record (the decimal
 * constructor). Load fills the labels and both number boxes, and any change to the bonus
 * recomputes money as unit price times bonus. OK writes the values into the list entry or saves
 * them through UpdateDetailBonus, then returns DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Payments
{
	public class EditItemForm : Form
	{
		
		private NumericUpDown numMoney;
		
		private Button btnCancel;
		
		private Button btnOK;
		
		private Label lblPrice;
		
		private Label lblService;
		
		private NumericUpDown numBonus;
		
		private Label lblNum;
		
		private Label lblName;
		
		private Label lbl1;
		
		private Label lbl2;

		
		private int TempIndex = -1;

		
		/// <summary>
		/// Zero selects list mode in btnOK_Click and UpdateMoney, which then index
		/// g_lstTempPayDetails with TempIndex.
		/// </summary>
		private decimal DetailID = decimal.Zero;

		private IContainer components = null;

		
		public EditItemForm(int tempIndex)
		{
			this.InitializeComponent();
			this.TempIndex = tempIndex;
		}

		
		public EditItemForm(decimal detailId)
		{
			this.InitializeComponent();
			this.DetailID = detailId;
		}

		
		private void UpdateTechBonus_Load(object sender, EventArgs e)
		{
			QuaroRo.Business.Table.PayDetail payDetail = new QuaroRo.Business.Table.PayDetail();
			// With neither a list index nor a positive id, the default-constructed PayDetail is
			// displayed.
			if (this.TempIndex <= -1)
			{
				if (this.DetailID > 0)
				{
					payDetail = new QuaroRo.Business.Table.PayDetail(this.DetailID);
				}
			}
			else
			{
				payDetail = QuaroRo.Business.StaticValue.g_lstTempPayDetails[this.TempIndex];
			}
			this.lblService.Text = payDetail.SPItem.Name;
			this.lblPrice.Text = TextCodec.DecodeText("￤") + payDetail.SPItem.UnitPrice.ToString(TextCodec.DecodeText("dĳ"));
			// numBonus accepts 0 to 1 in steps of 0.1, so a bonus outside that range throws on
			// assignment. Setting it also fires ValueChanged and recomputes money, which is why
			// the stored money is assigned afterwards.
			this.numBonus.Value = decimal.Parse(payDetail.Bonus.ToString());
			this.numMoney.Value = payDetail.Money;
		}

		
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.DetailID == 0)
			{
				QuaroRo.Business.StaticValue.g_lstTempPayDetails[this.TempIndex].Bonus = double.Parse(this.numBonus.Value.ToString());
				QuaroRo.Business.StaticValue.g_lstTempPayDetails[this.TempIndex].Money = this.numMoney.Value;
			}
			else
			{
				QuaroRo.Business.Table.PayDetail payDetail = new QuaroRo.Business.Table.PayDetail();
				payDetail.DetailID = this.DetailID;
				payDetail.Bonus = double.Parse(this.numBonus.Value.ToString());
				payDetail.Money = this.numMoney.Value;
				payDetail.UpdateDetailBonus();
			}
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		
		private void numBonus_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateMoney();
		}

		
		private void numBonus_KeyUp(object sender, KeyEventArgs e)
		{
			this.UpdateMoney();
		}

		
		private void UpdateMoney()
		{
			decimal unitPrice = 0;
			decimal bonus = this.numBonus.Value;
			if (this.DetailID == 0)
			{
				unitPrice = QuaroRo.Business.StaticValue.g_lstTempPayDetails[this.TempIndex].SPItem.UnitPrice;
			}
			else
			{
				// In record mode the detail is reloaded on every bonus change just to read its
				// unit price.
				unitPrice = new QuaroRo.Business.Table.PayDetail(this.DetailID).SPItem.UnitPrice;
			}
			// For example, a unit price of 35 and a bonus of 0.3 give 10.5. The product is
			// formatted and parsed back before being assigned, and numMoney throws if the result
			// exceeds 99999.
			this.numMoney.Value = decimal.Parse((unitPrice * bonus).ToString(TextCodec.DecodeText("dı")));
		}

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		
		private void InitializeComponent()
		{
			this.numMoney = new NumericUpDown();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.lblPrice = new Label();
			this.lblService = new Label();
			this.numBonus = new NumericUpDown();
			this.lblNum = new Label();
			this.lblName = new Label();
			this.lbl1 = new Label();
			this.lbl2 = new Label();
			((ISupportInitialize)this.numMoney).BeginInit();
			((ISupportInitialize)this.numBonus).BeginInit();
			this.SuspendLayout();
			this.numMoney.DecimalPlaces = 2;
			this.numMoney.Location = new Point(252, 46);
			this.numMoney.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			this.numMoney.Name = "numMoney";
			this.numMoney.Size = new Size(80, 21);
			this.numMoney.TabIndex = 20;
			this.btnCancel.Location = new Point(257, 84);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 19;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOK.Location = new Point(176, 84);
			this.btnOK.Name = TextCodec.DecodeText("gŰɭ͍Ѫ");
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 18;
			this.btnOK.Text = "保存";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.lblPrice.AutoSize = true;
			this.lblPrice.Font = new Font(TextCodec.DecodeText("安乒"), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblPrice.ForeColor = Color.Blue;
			this.lblPrice.Location = new Point(257, 15);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new Size(75, 12);
			this.lblPrice.TabIndex = 17;
			this.lblPrice.Text = "项目字段";
			this.lblService.AutoSize = true;
			this.lblService.Font = new Font(TextCodec.DecodeText("安乒"), 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lblService.ForeColor = Color.Blue;
			this.lblService.Location = new Point(83, 15);
			this.lblService.Name = "lblService";
			this.lblService.Size = new Size(68, 12);
			this.lblService.TabIndex = 16;
			this.lblService.Text = "项目字段";
			this.numBonus.BackColor = SystemColors.Window;
			this.numBonus.DecimalPlaces = 2;
			this.numBonus.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numBonus.Location = new Point(85, 46);
			this.numBonus.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numBonus.Name = "numBonus";
			this.numBonus.Size = new Size(80, 21);
			this.numBonus.TabIndex = 15;
			this.numBonus.ValueChanged += new EventHandler(this.numBonus_ValueChanged);
			this.numBonus.KeyUp += new KeyEventHandler(this.numBonus_KeyUp);
			this.lblNum.AutoSize = true;
			this.lblNum.Location = new Point(198, 48);
			this.lblNum.Name = "lblNum";
			this.lblNum.Size = new Size(53, 12);
			this.lblNum.TabIndex = 14;
			this.lblNum.Text = "项目字段";
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(36, 48);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(41, 12);
			this.lblName.TabIndex = 13;
			this.lblName.Text = TextCodec.DecodeText("抛捡ﴛ");
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new Point(198, 15);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new Size(53, 12);
			this.lbl1.TabIndex = 12;
			this.lbl1.Text = "项目号码";
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new Point(12, 15);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new Size(65, 12);
			this.lbl2.TabIndex = 11;
			this.lbl2.Text = "项目名称：";
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(347, 120);
			base.Controls.Add(this.numMoney);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblPrice);
			base.Controls.Add(this.lblService);
			base.Controls.Add(this.numBonus);
			base.Controls.Add(this.lblNum);
			base.Controls.Add(this.lblName);
			base.Controls.Add(this.lbl1);
			base.Controls.Add(this.lbl2);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UpdateTechBonus";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = TextCodec.DecodeText("俨搼澌踺暚杢");
			base.Load += new EventHandler(this.UpdateTechBonus_Load);
			((ISupportInitialize)this.numMoney).EndInit();
			((ISupportInitialize)this.numBonus).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
