/*
 * Dialog that adds a new member or edits an existing one, depending on which constructor is used.
 * An empty memberID selects add mode, and a non-empty one selects edit mode. On Load, the card
 * type list is bound from Card.SelectList(0). In edit mode, the stored Member's fields are also
 * copied into the controls. OK validates, checks for a duplicate card number only when adding,
 * copies the controls into a Member, calls InsertMember or UpdateMember, and closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using QuaroRo.Business.BaseData;

namespace App.Deposits
{
    /// <summary>
    /// 添加、修改会员
    /// </summary>
    public class MemberForm : Form
    {
        private Label lab_ID;
        private TextBox txb_ID;
        private Label lab_Name;
        private TextBox txb_Name;
        private Label lab_Sex;
        private ComboBox cmb_Sex;
        private Label lab_Birthday;
        private DateTimePicker dtp_Birthday;
        private Label lab_Phone;
        private TextBox txb_Phone;
        private Label lab_Card;
        private ComboBox cmb_Card;
        private Label lab_Point;
        private NumericUpDown nud_Point;
        private Label lab_Other;
        private TextBox txb_Other;
        private Label lab_Remark;
        private TextBox txb_Remark;
        private Button btn_OK;
        private Button btn_Cancel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 修改时为会员卡号，添加时为空
        /// </summary>
        private string memberID = "";

        /// <summary>
        /// Add mode: memberID stays empty.
        /// </summary>
        public MemberForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode: the card number box becomes read-only, so the id typed into it always equals
        /// memberID.
        /// </summary>
        public MemberForm(string id)
        {
            InitializeComponent();
            this.memberID = id;
            this.Text = "修改会员资料";
            this.txb_ID.ReadOnly = true;
        }

        private void MemberForm_Load(object sender, EventArgs e)
        {
            // ValueMember "ID" is what lets SelectedValue below match member.CardID to a list
            // item.
            this.cmb_Card.DataSource = new Card().SelectList(0);
            this.cmb_Card.ValueMember = "ID";
            this.cmb_Card.DisplayMember = "CardName";
            // Selects the first sex item by default; edit mode overwrites this with the stored
            // index.
            this.cmb_Sex.SelectedIndex = 0;
            if (this.memberID != "")
            {
                Member member = new Member(this.memberID);
                this.txb_ID.Text = member.ID;
                this.txb_Name.Text = member.Name;
                // Sex is stored as the index into the two-item list, so 0 and 1 follow the item
                // order.
                this.cmb_Sex.SelectedIndex = member.Sex;
                DateTime birthday;
                // Birthday is stored as text; if it cannot be parsed, the picker keeps its default
                // date.
                if (DateTime.TryParse(member.Birthday, out birthday))
                {
                    this.dtp_Birthday.Value = birthday;
                }
                this.txb_Phone.Text = member.Phone;
                this.cmb_Card.SelectedValue = member.CardID;
                // The value must lie within the control's 0 to 99999999 range, or the assignment
                // throws.
                this.nud_Point.Value = member.Point;
                this.txb_Other.Text = member.Other;
                this.txb_Remark.Text = member.Remark;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // An id that is empty after trimming, such as "  ", is rejected.
            string id = this.txb_ID.Text.Trim();
            if (id == "")
            {
                MessageBox.Show("请填写会员卡号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txb_ID.Focus();
                return;
            }
            if (this.txb_Name.Text.Trim() == "")
            {
                MessageBox.Show("请填写会员姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txb_Name.Focus();
                return;
            }
            Member member = this.memberID == "" ? new Member() : new Member(this.memberID);
            // The duplicate check runs only when adding. A non-empty result from ExistsMemberCard
            // is treated as the number already being taken.
            if (this.memberID == "" && member.ExistsMemberCard(id) != "")
            {
                MessageBox.Show("会员卡号已存在，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txb_ID.Focus();
                return;
            }
            member.ID = id;
            member.Name = this.txb_Name.Text.Trim();
            member.Sex = this.cmb_Sex.SelectedIndex;
            // Saved as a current-culture short date, the same form that TryParse reads back on
            // load.
            member.Birthday = this.dtp_Birthday.Value.ToShortDateString();
            member.Phone = this.txb_Phone.Text.Trim();
            // If no card item is selected, SelectedValue is null, and Convert.ToInt32(null) yields
            // 0.
            member.CardID = Convert.ToInt32(this.cmb_Card.SelectedValue);
            member.Point = (int)this.nud_Point.Value;
            member.Other = this.txb_Other.Text.Trim();
            member.Remark = this.txb_Remark.Text.Trim();
            if (this.memberID == "")
            {
                member.InsertMember();
            }
            else
            {
                member.UpdateMember();
            }
            // Tells a modal caller that a save happened.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves a modal caller with Cancel.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The card number is capped at 12 characters and points at 99999999. OK and Cancel are the
        /// Accept and Cancel buttons, so Enter and Esc trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_ID = new System.Windows.Forms.Label();
            this.txb_ID = new System.Windows.Forms.TextBox();
            this.lab_Name = new System.Windows.Forms.Label();
            this.txb_Name = new System.Windows.Forms.TextBox();
            this.lab_Sex = new System.Windows.Forms.Label();
            this.cmb_Sex = new System.Windows.Forms.ComboBox();
            this.lab_Birthday = new System.Windows.Forms.Label();
            this.dtp_Birthday = new System.Windows.Forms.DateTimePicker();
            this.lab_Phone = new System.Windows.Forms.Label();
            this.txb_Phone = new System.Windows.Forms.TextBox();
            this.lab_Card = new System.Windows.Forms.Label();
            this.cmb_Card = new System.Windows.Forms.ComboBox();
            this.lab_Point = new System.Windows.Forms.Label();
            this.nud_Point = new System.Windows.Forms.NumericUpDown();
            this.lab_Other = new System.Windows.Forms.Label();
            this.txb_Other = new System.Windows.Forms.TextBox();
            this.lab_Remark = new System.Windows.Forms.Label();
            this.txb_Remark = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Point)).BeginInit();
            this.SuspendLayout();
            // 
            // lab_ID
            // 
            this.lab_ID.AutoSize = true;
            this.lab_ID.Location = new System.Drawing.Point(12, 15);
            this.lab_ID.Name = "lab_ID";
            this.lab_ID.Size = new System.Drawing.Size(65, 12);
            this.lab_ID.TabIndex = 0;
            this.lab_ID.Text = "会员卡号：";
            // 
            // txb_ID
            // 
            this.txb_ID.Location = new System.Drawing.Point(83, 12);
            this.txb_ID.MaxLength = 12;
            this.txb_ID.Name = "txb_ID";
            this.txb_ID.Size = new System.Drawing.Size(150, 21);
            this.txb_ID.TabIndex = 1;
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Location = new System.Drawing.Point(12, 42);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(65, 12);
            this.lab_Name.TabIndex = 2;
            this.lab_Name.Text = "会员姓名：";
            // 
            // txb_Name
            // 
            this.txb_Name.Location = new System.Drawing.Point(83, 39);
            this.txb_Name.MaxLength = 50;
            this.txb_Name.Name = "txb_Name";
            this.txb_Name.Size = new System.Drawing.Size(150, 21);
            this.txb_Name.TabIndex = 3;
            // 
            // lab_Sex
            // 
            this.lab_Sex.AutoSize = true;
            this.lab_Sex.Location = new System.Drawing.Point(12, 69);
            this.lab_Sex.Name = "lab_Sex";
            this.lab_Sex.Size = new System.Drawing.Size(41, 12);
            this.lab_Sex.TabIndex = 4;
            this.lab_Sex.Text = "性别：";
            // 
            // cmb_Sex
            // 
            this.cmb_Sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cmb_Sex.Location = new System.Drawing.Point(83, 66);
            this.cmb_Sex.Name = "cmb_Sex";
            this.cmb_Sex.Size = new System.Drawing.Size(80, 20);
            this.cmb_Sex.TabIndex = 5;
            // 
            // lab_Birthday
            // 
            this.lab_Birthday.AutoSize = true;
            this.lab_Birthday.Location = new System.Drawing.Point(12, 96);
            this.lab_Birthday.Name = "lab_Birthday";
            this.lab_Birthday.Size = new System.Drawing.Size(41, 12);
            this.lab_Birthday.TabIndex = 6;
            this.lab_Birthday.Text = "生日：";
            // 
            // dtp_Birthday
            // 
            this.dtp_Birthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_Birthday.Location = new System.Drawing.Point(83, 93);
            this.dtp_Birthday.Name = "dtp_Birthday";
            this.dtp_Birthday.Size = new System.Drawing.Size(110, 21);
            this.dtp_Birthday.TabIndex = 7;
            // 
            // lab_Phone
            // 
            this.lab_Phone.AutoSize = true;
            this.lab_Phone.Location = new System.Drawing.Point(12, 123);
            this.lab_Phone.Name = "lab_Phone";
            this.lab_Phone.Size = new System.Drawing.Size(41, 12);
            this.lab_Phone.TabIndex = 8;
            this.lab_Phone.Text = "电话：";
            // 
            // txb_Phone
            // 
            this.txb_Phone.Location = new System.Drawing.Point(83, 120);
            this.txb_Phone.MaxLength = 50;
            this.txb_Phone.Name = "txb_Phone";
            this.txb_Phone.Size = new System.Drawing.Size(150, 21);
            this.txb_Phone.TabIndex = 9;
            // 
            // lab_Card
            // 
            this.lab_Card.AutoSize = true;
            this.lab_Card.Location = new System.Drawing.Point(12, 150);
            this.lab_Card.Name = "lab_Card";
            this.lab_Card.Size = new System.Drawing.Size(53, 12);
            this.lab_Card.TabIndex = 10;
            this.lab_Card.Text = "卡类型：";
            // 
            // cmb_Card
            // 
            this.cmb_Card.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Card.Location = new System.Drawing.Point(83, 147);
            this.cmb_Card.Name = "cmb_Card";
            this.cmb_Card.Size = new System.Drawing.Size(150, 20);
            this.cmb_Card.TabIndex = 11;
            // 
            // lab_Point
            // 
            this.lab_Point.AutoSize = true;
            this.lab_Point.Location = new System.Drawing.Point(12, 177);
            this.lab_Point.Name = "lab_Point";
            this.lab_Point.Size = new System.Drawing.Size(41, 12);
            this.lab_Point.TabIndex = 12;
            this.lab_Point.Text = "积分：";
            // 
            // nud_Point
            // 
            this.nud_Point.Location = new System.Drawing.Point(83, 174);
            this.nud_Point.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.nud_Point.Name = "nud_Point";
            this.nud_Point.Size = new System.Drawing.Size(100, 21);
            this.nud_Point.TabIndex = 13;
            // 
            // lab_Other
            // 
            this.lab_Other.AutoSize = true;
            this.lab_Other.Location = new System.Drawing.Point(12, 231);
            this.lab_Other.Name = "lab_Other";
            this.lab_Other.Size = new System.Drawing.Size(65, 12);
            this.lab_Other.TabIndex = 16;
            this.lab_Other.Text = "其他信息：";
            // 
            // txb_Other
            // 
            this.txb_Other.Location = new System.Drawing.Point(83, 228);
            this.txb_Other.MaxLength = 200;
            this.txb_Other.Name = "txb_Other";
            this.txb_Other.Size = new System.Drawing.Size(245, 21);
            this.txb_Other.TabIndex = 17;
            // 
            // lab_Remark
            // 
            this.lab_Remark.AutoSize = true;
            this.lab_Remark.Location = new System.Drawing.Point(12, 258);
            this.lab_Remark.Name = "lab_Remark";
            this.lab_Remark.Size = new System.Drawing.Size(41, 12);
            this.lab_Remark.TabIndex = 18;
            this.lab_Remark.Text = "备注：";
            // 
            // txb_Remark
            // 
            this.txb_Remark.Location = new System.Drawing.Point(83, 255);
            this.txb_Remark.MaxLength = 200;
            this.txb_Remark.Name = "txb_Remark";
            this.txb_Remark.Size = new System.Drawing.Size(245, 21);
            this.txb_Remark.TabIndex = 19;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(172, 290);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 20;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(253, 290);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 21;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // MemberForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(340, 325);
            this.Controls.Add(this.lab_ID);
            this.Controls.Add(this.txb_ID);
            this.Controls.Add(this.lab_Name);
            this.Controls.Add(this.txb_Name);
            this.Controls.Add(this.lab_Sex);
            this.Controls.Add(this.cmb_Sex);
            this.Controls.Add(this.lab_Birthday);
            this.Controls.Add(this.dtp_Birthday);
            this.Controls.Add(this.lab_Phone);
            this.Controls.Add(this.txb_Phone);
            this.Controls.Add(this.lab_Card);
            this.Controls.Add(this.cmb_Card);
            this.Controls.Add(this.lab_Point);
            this.Controls.Add(this.nud_Point);
            this.Controls.Add(this.lab_Other);
            this.Controls.Add(this.txb_Other);
            this.Controls.Add(this.lab_Remark);
            this.Controls.Add(this.txb_Remark);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemberForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加会员";
            this.Load += new System.EventHandler(this.MemberForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Point)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
