namespace App.Deposits
{
    partial class MemberForm2
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberForm2));
            this.lab_FindKey = new System.Windows.Forms.Label();
            this.txb_FindKey = new System.Windows.Forms.TextBox();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Update = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.chb_ShowAll = new System.Windows.Forms.CheckBox();
            this.dgv_Members = new System.Windows.Forms.DataGridView();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Card = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Birthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_LastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Other = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_Members = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.美容预约AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.储值消费ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.美容预约ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.激活AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退余额YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lab_MemberTotal = new System.Windows.Forms.Label();
            this.lab_MemberCardTotal = new System.Windows.Forms.Label();
            this.lab_TotalBalance = new System.Windows.Forms.Label();
            this.btn_ExportText = new System.Windows.Forms.Button();
            this.btn_ExportExcel = new System.Windows.Forms.Button();
            this.ppd_Print = new System.Windows.Forms.PrintPreviewDialog();
            this.pd_Print = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Members)).BeginInit();
            this.cms_Members.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_FindKey
            // 
            this.lab_FindKey.AutoSize = true;
            this.lab_FindKey.Location = new System.Drawing.Point(10, 15);
            this.lab_FindKey.Name = "lab_FindKey";
            this.lab_FindKey.Size = new System.Drawing.Size(125, 12);
            this.lab_FindKey.TabIndex = 0;
            this.lab_FindKey.Text = TextCodec.DecodeText("辙偬䴒坟坧囲搒廐小\uF61B");
            // 
            // txb_FindKey
            // 
            this.txb_FindKey.Location = new System.Drawing.Point(141, 12);
            this.txb_FindKey.Name = "txb_FindKey";
            this.txb_FindKey.Size = new System.Drawing.Size(100, 21);
            this.txb_FindKey.TabIndex = 1;
            this.txb_FindKey.TextChanged += new System.EventHandler(this.txb_FindKey_TextChanged);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(247, 10);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(85, 23);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.添加ToolStripMenuItem_Click);
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(338, 10);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(85, 23);
            this.btn_Update.TabIndex = 3;
            this.btn_Update.Text = "编辑";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(429, 10);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(85, 23);
            this.btn_Delete.TabIndex = 4;
            this.btn_Delete.Text = TextCodec.DecodeText("伒啟千匹Ьԥِܨ");
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // chb_ShowAll
            // 
            this.chb_ShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chb_ShowAll.AutoSize = true;
            this.chb_ShowAll.Location = new System.Drawing.Point(776, 14);
            this.chb_ShowAll.Name = "chb_ShowAll";
            this.chb_ShowAll.Size = new System.Drawing.Size(108, 16);
            this.chb_ShowAll.TabIndex = 5;
            this.chb_ShowAll.Text = TextCodec.DecodeText("昹砼忷単焫䨘剙");
            this.chb_ShowAll.UseVisualStyleBackColor = true;
            this.chb_ShowAll.CheckedChanged += new System.EventHandler(this.chb_ShowAll_CheckedChanged);
            // 
            // dgv_Members
            // 
            this.dgv_Members.AllowUserToAddRows = false;
            this.dgv_Members.AllowUserToDeleteRows = false;
            this.dgv_Members.AllowUserToResizeRows = false;
            this.dgv_Members.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Members.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Members.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ID,
            this.col_Card,
            this.col_Name,
            this.col_Sex,
            this.col_Birthday,
            this.col_Balance,
            this.col_Point,
            this.col_Phone,
            this.col_LastTime,
            this.col_Status,
            this.col_Other,
            this.col_Remark});
            this.dgv_Members.ContextMenuStrip = this.cms_Members;
            this.dgv_Members.Location = new System.Drawing.Point(12, 39);
            this.dgv_Members.MultiSelect = false;
            this.dgv_Members.Name = "dgv_Members";
            this.dgv_Members.RowTemplate.Height = 23;
            this.dgv_Members.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Members.Size = new System.Drawing.Size(872, 361);
            this.dgv_Members.TabIndex = 6;
            this.dgv_Members.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_Members_MouseDown);
            this.dgv_Members.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgv_Members_RowPostPaint);
            this.dgv_Members.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Members_CellMouseDoubleClick);
            // 
            // col_ID
            // 
            this.col_ID.HeaderText = TextCodec.DecodeText("伞啛兣僶");
            this.col_ID.Name = "col_ID";
            this.col_ID.ReadOnly = true;
            // 
            // col_Card
            // 
            this.col_Card.HeaderText = TextCodec.DecodeText("伞啛繹咊");
            this.col_Card.Name = "col_Card";
            this.col_Card.ReadOnly = true;
            // 
            // col_Name
            // 
            this.col_Name.HeaderText = TextCodec.DecodeText("伞啛寑圌");
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            // 
            // col_Sex
            // 
            this.col_Sex.HeaderText = TextCodec.DecodeText("伞啛戥優");
            this.col_Sex.Name = "col_Sex";
            this.col_Sex.ReadOnly = true;
            // 
            // col_Birthday
            // 
            this.col_Birthday.HeaderText = TextCodec.DecodeText("伞啛眝曤");
            this.col_Birthday.Name = "col_Birthday";
            this.col_Birthday.ReadOnly = true;
            // 
            // col_Balance
            // 
            dataGridViewCellStyle1.Format = TextCodec.DecodeText("Aĳ");
            dataGridViewCellStyle1.NullValue = null;
            this.col_Balance.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_Balance.HeaderText = TextCodec.DecodeText("彗华䵛鮜");
            this.col_Balance.Name = "col_Balance";
            this.col_Balance.ReadOnly = true;
            // 
            // col_Point
            // 
            this.col_Point.HeaderText = TextCodec.DecodeText("彗华篭儇");
            this.col_Point.Name = "col_Point";
            this.col_Point.ReadOnly = true;
            // 
            // col_Phone
            // 
            this.col_Phone.HeaderText = TextCodec.DecodeText("聐緸眷補");
            this.col_Phone.Name = "col_Phone";
            this.col_Phone.ReadOnly = true;
            // 
            // col_LastTime
            // 
            dataGridViewCellStyle2.Format = TextCodec.DecodeText("e");
            dataGridViewCellStyle2.NullValue = null;
            this.col_LastTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_LastTime.HeaderText = TextCodec.DecodeText("朄軒卋魿");
            this.col_LastTime.Name = "col_LastTime";
            this.col_LastTime.ReadOnly = true;
            // 
            // col_Status
            // 
            this.col_Status.HeaderText = TextCodec.DecodeText("伞啛炴挀");
            this.col_Status.Name = "col_Status";
            this.col_Status.ReadOnly = true;
            // 
            // col_Other
            // 
            this.col_Other.HeaderText = TextCodec.DecodeText("兲媀䷣据");
            this.col_Other.Name = "col_Other";
            this.col_Other.ReadOnly = true;
            // 
            // col_Remark
            // 
            this.col_Remark.HeaderText = TextCodec.DecodeText("夅淩");
            this.col_Remark.Name = "col_Remark";
            this.col_Remark.ReadOnly = true;
            // 
            // cms_Members
            // 
            this.cms_Members.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除DToolStripMenuItem,
            this.美容预约AToolStripMenuItem,
            this.toolStripSeparator1,
            this.储值消费ToolStripMenuItem,
            this.美容预约ToolStripMenuItem,
            this.toolStripSeparator2,
            this.激活AToolStripMenuItem,
            this.退余额YToolStripMenuItem,
            this.刷新RToolStripMenuItem});
            this.cms_Members.Name = "cms_Members";
            this.cms_Members.Size = new System.Drawing.Size(149, 170);
            // 
            // 删除DToolStripMenuItem
            // 
            this.删除DToolStripMenuItem.Name = "删除DToolStripMenuItem";
            this.删除DToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.删除DToolStripMenuItem.Text = TextCodec.DecodeText("伒啟刺剀Ьԥِܨ");
            this.删除DToolStripMenuItem.Click += new System.EventHandler(this.删除DToolStripMenuItem_Click);
            // 
            // 美容预约AToolStripMenuItem
            // 
            this.美容预约AToolStripMenuItem.Name = "美容预约AToolStripMenuItem";
            this.美容预约AToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.美容预约AToolStripMenuItem.Text = TextCodec.DecodeText("佑馚赪踣Ьԥٖܨ");
            this.美容预约AToolStripMenuItem.Click += new System.EventHandler(this.美容预约AToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // 储值消费ToolStripMenuItem
            // 
            this.储值消费ToolStripMenuItem.Name = "储值消费ToolStripMenuItem";
            this.储值消费ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.储值消费ToolStripMenuItem.Text = TextCodec.DecodeText("柣瘎澌踺農婔");
            this.储值消费ToolStripMenuItem.Click += new System.EventHandler(this.储值消费ToolStripMenuItem_Click);
            // 
            // 美容预约ToolStripMenuItem
            // 
            this.美容预约ToolStripMenuItem.Name = "美容预约ToolStripMenuItem";
            this.美容预约ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.美容预约ToolStripMenuItem.Text = TextCodec.DecodeText("柣瘎券剆農婔");
            this.美容预约ToolStripMenuItem.Click += new System.EventHandler(this.美容预约ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // 激活AToolStripMenuItem
            // 
            this.激活AToolStripMenuItem.Name = "激活AToolStripMenuItem";
            this.激活AToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.激活AToolStripMenuItem.Text = TextCodec.DecodeText("伒啟慤偤Ьԥٚܨ");
            this.激活AToolStripMenuItem.Click += new System.EventHandler(this.激活AToolStripMenuItem_Click);
            // 
            // 退余额YToolStripMenuItem
            // 
            this.退余额YToolStripMenuItem.Name = "退余额YToolStripMenuItem";
            this.退余额YToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.退余额YToolStripMenuItem.Text = TextCodec.DecodeText("伒啟鈆偤Ьԥـܨ");
            this.退余额YToolStripMenuItem.Click += new System.EventHandler(this.退余额YToolStripMenuItem_Click);
            // 
            // 刷新RToolStripMenuItem
            // 
            this.刷新RToolStripMenuItem.Name = "刷新RToolStripMenuItem";
            this.刷新RToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新RToolStripMenuItem.Text = "刷新(&R)";
            this.刷新RToolStripMenuItem.Click += new System.EventHandler(this.刷新RToolStripMenuItem_Click);
            // 
            // lab_MemberTotal
            // 
            this.lab_MemberTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_MemberTotal.AutoSize = true;
            this.lab_MemberTotal.ForeColor = System.Drawing.Color.Red;
            this.lab_MemberTotal.Location = new System.Drawing.Point(10, 403);
            this.lab_MemberTotal.Name = "lab_MemberTotal";
            this.lab_MemberTotal.Size = new System.Drawing.Size(77, 12);
            this.lab_MemberTotal.TabIndex = 7;
            this.lab_MemberTotal.Text = TextCodec.DecodeText("伜啝杴緜辣\uFA1B");
            // 
            // lab_MemberCardTotal
            // 
            this.lab_MemberCardTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_MemberCardTotal.AutoSize = true;
            this.lab_MemberCardTotal.Location = new System.Drawing.Point(602, 403);
            this.lab_MemberCardTotal.Name = "lab_MemberCardTotal";
            this.lab_MemberCardTotal.Size = new System.Drawing.Size(59, 12);
            this.lab_MemberCardTotal.TabIndex = 8;
            this.lab_MemberCardTotal.Text = "会员卡统计";
            // 
            // lab_TotalBalance
            // 
            this.lab_TotalBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_TotalBalance.AutoSize = true;
            this.lab_TotalBalance.Location = new System.Drawing.Point(326, 403);
            this.lab_TotalBalance.Name = "lab_TotalBalance";
            this.lab_TotalBalance.Size = new System.Drawing.Size(89, 12);
            this.lab_TotalBalance.TabIndex = 9;
            this.lab_TotalBalance.Text = TextCodec.DecodeText("吏誧䴟坜䭚鶟\uF91B");
            // 
            // btn_ExportText
            // 
            this.btn_ExportText.Location = new System.Drawing.Point(627, 10);
            this.btn_ExportText.Name = "btn_ExportText";
            this.btn_ExportText.Size = new System.Drawing.Size(75, 23);
            this.btn_ExportText.TabIndex = 11;
            this.btn_ExportText.Text = "导出文本";
            this.btn_ExportText.UseVisualStyleBackColor = true;
            this.btn_ExportText.Click += new System.EventHandler(this.导出EToolStripMenuItem_Click);
            // 
            // btn_ExportExcel
            // 
            this.btn_ExportExcel.Location = new System.Drawing.Point(528, 10);
            this.btn_ExportExcel.Name = "btn_ExportExcel";
            this.btn_ExportExcel.Size = new System.Drawing.Size(84, 23);
            this.btn_ExportExcel.TabIndex = 10;
            this.btn_ExportExcel.Text = TextCodec.DecodeText("扑剱");
            this.btn_ExportExcel.UseVisualStyleBackColor = true;
            this.btn_ExportExcel.Click += new System.EventHandler(this.导出VToolStripMenuItem_Click);
            // 
            // ppd_Print
            // 
            this.ppd_Print.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppd_Print.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppd_Print.ClientSize = new System.Drawing.Size(400, 300);
            this.ppd_Print.Enabled = true;
            this.ppd_Print.Icon = ((System.Drawing.Icon)(resources.GetObject("ppd_Print.Icon")));
            this.ppd_Print.Name = "ppd_Print";
            this.ppd_Print.Visible = false;
            // 
            // MemberForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 424);
            this.Controls.Add(this.btn_ExportText);
            this.Controls.Add(this.btn_ExportExcel);
            this.Controls.Add(this.lab_TotalBalance);
            this.Controls.Add(this.lab_MemberCardTotal);
            this.Controls.Add(this.lab_MemberTotal);
            this.Controls.Add(this.dgv_Members);
            this.Controls.Add(this.chb_ShowAll);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.txb_FindKey);
            this.Controls.Add(this.lab_FindKey);
            this.Name = "MemberForm2";
            this.TabText = TextCodec.DecodeText("伞啛禣眇");
            this.Text = TextCodec.DecodeText("伞啛禣眇");
            this.Load += new System.EventHandler(this.MemberForm2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Members)).EndInit();
            this.cms_Members.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_FindKey;
        private System.Windows.Forms.TextBox txb_FindKey;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.CheckBox chb_ShowAll;
        private System.Windows.Forms.DataGridView dgv_Members;
        private System.Windows.Forms.Label lab_MemberTotal;
        private System.Windows.Forms.Label lab_MemberCardTotal;
        private System.Windows.Forms.Label lab_TotalBalance;
        private System.Windows.Forms.ContextMenuStrip cms_Members;
        private System.Windows.Forms.ToolStripMenuItem 删除DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 美容预约AToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 储值消费ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 美容预约ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 激活AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新RToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Card;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Birthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_LastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Other;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Remark;
        private System.Windows.Forms.ToolStripMenuItem 退余额YToolStripMenuItem;
        private System.Windows.Forms.Button btn_ExportText;
        private System.Windows.Forms.Button btn_ExportExcel;
        private System.Windows.Forms.PrintPreviewDialog ppd_Print;
        private System.Drawing.Printing.PrintDocument pd_Print;
    }
}
