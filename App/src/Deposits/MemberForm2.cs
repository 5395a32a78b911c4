/*
 * Shows members in a dockable grid, filtered by the search text and the show-all checkbox, with
 * summary labels along the bottom edge, and routes the buttons, double-clicks and right-click menu
 * to dialogs keyed by the selected member's ID. LoadMembers rebuilds the grid and the balance
 * total, and LoadTotals rebuilds the count and per-card labels. Load, add and refresh call both;
 * several dialogs reload only the grid on OK, and some reload nothing. Every row handler reads the
 * ID from Cells[0] of CurrentRow, which holds because LoadMembers puts member.ID first, matching
 * col_ID as the first grid column. The balance-return handler writes a deposit record, updates the
 * member, ensures a ledger subject exists and inserts a ledger entry before reloading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using App.Accounting;

namespace App.Deposits
{
    public partial class MemberForm2 : DockContent
    {
        public MemberForm2() => this.InitializeComponent();

        private void MemberForm2_Load(object sender, EventArgs e)
        {
            // Grid first, then totals, so both the grid and the bottom labels are filled and
            // positioned when the form first appears.
            this.LoadMembers();
            this.LoadTotals();
            
        }

       

        /// <summary>
        /// 显示会员列表
        /// </summary>
        public void LoadMembers()
        {
            // The filter is re-read from the controls on every call, so text and checkbox events
            // only need to call this method.
            string findKey = this.txb_FindKey.Text;
            bool showAll = this.chb_ShowAll.Checked;
            // The member list is queried again on each call, so each keystroke in the search box
            // costs one SelectList call.
            List<Member> getMembers = new Member().SelectList(findKey, showAll);
            // With auto-generation off, rows use only the twelve designer columns, and Rows.Add
            // values are matched to them by position.
            this.dgv_Members.AutoGenerateColumns = false;
            // Clearing first makes each call a full rebuild, so a reload never duplicates rows.
            this.dgv_Members.Rows.Clear();
            decimal totalBalance = 0M;
            foreach (Member member in getMembers)
            {
                // The total covers only the rows just listed, so it follows the current filter:
                // members with balances 100 and 50.5 give 150.5.
                totalBalance += member.Balance;
                // The array order must stay aligned with the designer column order; moving
                // member.ID from index 0 would break every handler that reads Cells[0].
                this.dgv_Members.Rows.Add(new object[]
                {
                    member.ID,
                    member.Card.CardName,
                    member.Name,
                    member.SexText,
                    member.Birthday,
                    member.Balance,
                    member.Point,
                    member.Phone,
                    member.LastTime,
                    member.StatusText,
                    member.Other,
                    member.Remark
                });
            }
            this.lab_TotalBalance.Text = "余额合计：" + totalBalance.ToString(TextCodec.DecodeText("dĳ"));
            // The label is pinned near the bottom on each reload: with a client height of 424 its
            // Top becomes 406.
            this.lab_TotalBalance.Top = base.ClientSize.Height - 18;
        }

        /// <summary>
        /// 获取合计
        /// </summary>
        public void LoadTotals()
        {
            // GetMemberTotal is called with 0, 1 and 2 as its first argument, and the three counts
            // are joined with the same decoded separator into one label.
            string total = Member.GetMemberTotal(0, 0).ToString();
            total += TextCodec.DecodeText("}") + Member.GetMemberTotal(1, 0).ToString();
            total += TextCodec.DecodeText("}") + Member.GetMemberTotal(2, 0).ToString();
            this.lab_MemberTotal.Text = TextCodec.DecodeText("伜啝杴緜辣\uFA1B") + total;
            this.lab_MemberTotal.Top = base.ClientSize.Height - 18;
            // The label is reset to empty before the loop, so each call rebuilds the per-card text
            // instead of appending to the previous one.
            List<Card> getCards = new Card().SelectList(0);
            this.lab_MemberCardTotal.Text = "";
            foreach (Card card in getCards)
            {
                // Each card appends its name, a separator, its MemberSum and a suffix, so the
                // label grows by one segment per card returned by SelectList(0).
                this.lab_MemberCardTotal.Text = string.Concat(new object[]
                {
                    this.lab_MemberCardTotal.Text,
                    card.CardName,
                    TextCodec.DecodeText("；"),
                    card.MemberSum,
                    TextCodec.DecodeText("#Ģȡ")
                });
            }
            this.lab_MemberCardTotal.Top = base.ClientSize.Height - 18;
        }

        /// <summary>
        /// Every text change triggers a full requery and rebuild of the grid; the totals labels are
        /// not refreshed here.
        /// </summary>
        private void txb_FindKey_TextChanged(object sender, EventArgs e) => this.LoadMembers();

        private void chb_ShowAll_CheckedChanged(object sender, EventArgs e) => this.LoadMembers();

        /// <summary>
        /// Wired to btn_Add; MemberForm is created without an ID, and both the grid and the totals
        /// reload only when it returns OK.
        /// </summary>
        private void 添加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MemberForm form = new MemberForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.LoadMembers();
                this.LoadTotals();
            }
        }

        /// <summary>
        /// Editing from the button and from a double-click share one handler, so both act on
        /// CurrentRow.
        /// </summary>
        private void btn_Update_Click(object sender, EventArgs e) => this.编辑MToolStripMenuItem_Click(sender, e);

        private void dgv_Members_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A row index of -1 means the header row was double-clicked, which must not open the
            // editor.
            if (e.RowIndex > -1)
            {
                this.编辑MToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Only the grid is reloaded after an edit, so the count and per-card labels stay as they
        /// were until a refresh.
        /// </summary>
        private void 编辑MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgv_Members.CurrentRow != null)
            {
                string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
                MemberForm form = new MemberForm(memberID);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.LoadMembers();
                }
            }
        }

        private void 删除DToolStripMenuItem_Click(object sender, EventArgs e) => this.Delete_Member();

        private void btn_Delete_Click(object sender, EventArgs e) => this.Delete_Member();

        /// <summary>
        /// Shared by the context menu item and the delete button; it reads Status from a Member
        /// built from the ID in the selected row.
        /// </summary>
        private void Delete_Member()
        {
            if (dgv_Members.CurrentRow != null)
            {
                string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
                // A member with Status 1 gets only a message box; any other status opens
                // App.Payments.DepositForm for that ID.
                if (new Member(memberID).Status == 1)
                {
                    MessageBox.Show(TextCodec.DecodeText("彀卟䴋坈皹攏䠀哣紣\uF606䐄诵菜蕊彀弸瓎幞\uED00"), TextCodec.DecodeText("涊慮"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    App.Payments.DepositForm depositForm = new App.Payments.DepositForm(memberID);
                    if (depositForm.ShowDialog() == DialogResult.OK)
                    {
                        this.LoadMembers();
                    }
                }
            }
        }

        private void 美容预约ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string memberID;
            MemberDepositForm setting;

            if (dgv_Members.CurrentRow == null) return;
            memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
            setting = new MemberDepositForm(memberID);
            setting.ShowDialog();

        }

        /// <summary>
        /// The hit test is taken before the button check, but only a right-click changes the
        /// selection or the menu state.
        /// </summary>
        private void dgv_Members_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = this.dgv_Members.HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Right) return;
            // A click outside any cell, such as a header or empty grid area, disables six menu
            // items; the refresh item stays enabled.
            if (hitTest.RowIndex <= -1 || hitTest.ColumnIndex <= -1)
            {
                this.删除DToolStripMenuItem.Enabled = false;
                this.美容预约AToolStripMenuItem.Enabled = false;
                this.储值消费ToolStripMenuItem.Enabled = false;
                this.美容预约ToolStripMenuItem.Enabled = false;
                this.激活AToolStripMenuItem.Enabled = false;
                this.退余额YToolStripMenuItem.Enabled = false;
                return;
            }
            // The clicked row is made current so that menu handlers reading CurrentRow act on the
            // row under the mouse, not the earlier selection.
            this.dgv_Members.ClearSelection();
            this.dgv_Members.Rows[hitTest.RowIndex].Selected = true;
            this.dgv_Members.CurrentCell = this.dgv_Members.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
            string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
            // A Member is built from the selected ID on every right-click to read its current
            // Status.
            Member member = new Member(memberID);
            // Three items are enabled only when Status is 0, while the other three stay enabled
            // for any status.
            bool active = member.Status == 0;
            this.删除DToolStripMenuItem.Enabled = active;
            this.激活AToolStripMenuItem.Enabled = active;
            this.退余额YToolStripMenuItem.Enabled = active;
            this.美容预约AToolStripMenuItem.Enabled = true;
            this.储值消费ToolStripMenuItem.Enabled = true;
            this.美容预约ToolStripMenuItem.Enabled = true;
        }

        private void 会员购物ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string memberID;
            MemberPaymentForm setting;

            if (dgv_Members.CurrentRow == null) return;
            memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
            setting = new MemberPaymentForm(memberID);
            setting.ShowDialog();
        }

        /// <summary>
        /// Opens DepositForm, resolved from the imported namespaces here and not the fully
        /// qualified one used by Delete_Member, and reloads the grid on OK.
        /// </summary>
        private void 美容预约AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Members.CurrentRow != null)
            {
                string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
                DepositForm depositForm = new DepositForm(memberID);
                if (depositForm.ShowDialog() == DialogResult.OK)
                {
                    this.LoadMembers();
                }
            }
        }

        private void 储值消费ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string memberID;
            MemberPaymentForm setting;

            if (dgv_Members.CurrentRow == null) return;
            memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
            setting = new MemberPaymentForm(memberID);
            setting.ShowDialog();

        }

        /// <summary>
        /// Opens MemberExchangeDialog for the selected ID and reloads only the grid when it returns
        /// OK.
        /// </summary>
        private void 激活AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Members.CurrentRow != null)
            {
                string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
                MemberExchangeDialog exchangeDialog = new MemberExchangeDialog(memberID);
                if (exchangeDialog.ShowDialog() == DialogResult.OK)
                {
                    this.LoadMembers();
                }
            }
        }

        private void 刷新RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LoadMembers();
            this.LoadTotals();
        }

        private void 退余额YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Members.CurrentRow != null)
            {
                string memberID = dgv_Members.CurrentRow.Cells[0].Value.ToString();
                QuaroRo.Business.BaseData.Member member = new QuaroRo.Business.BaseData.Member(memberID);
                // The prompt shows the member's ID, name and current balance, formatted with the
                // same pattern LoadMembers uses for the total.
                string[] giveBackMessage = new string[]
                {
                    TextCodec.DecodeText("伙啚㈑"),
                    member.ID,
                    TextCodec.DecodeText("【"),
                    member.Name,
                    "】？[",
                    member.Balance.ToString(TextCodec.DecodeText("dĳ")),
                    "]"
                };
                if (MessageBox.Show(string.Concat(giveBackMessage), TextCodec.DecodeText("涊慮"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Deposit deposit = new Deposit();
                    // Money is the negated balance, so a balance of 150 is recorded as -150.
                    deposit.Mode = 4;
                    deposit.MemberID = member.ID;
                    deposit.Money = decimal.Zero - member.Balance;
                    deposit.Date = DateTime.Now;
                    // The member update and ledger entry run only when BackDeposit returns a value
                    // above 0; otherwise nothing else changes and the grid is not reloaded.
                    if (deposit.BackDeposit() > 0)
                    {
                        member.Remark = deposit.Date.ToShortDateString() + TextCodec.DecodeText("适剠");
                        member.UpdateStatus();
                        member.UpdateBalance(member.ID);
                        Subject subject = new Subject();
                        // ExistsSubjectName returns 0 when no subject matches, and the new
                        // subject's ID then comes from InsertSubject.
                        subject.ID = subject.ExistsSubjectName(TextCodec.DecodeText("适剠"));
                        if (subject.ID == 0)
                        {
                            subject.Name = TextCodec.DecodeText("适剠");
                            subject.Readme = TextCodec.DecodeText("伞啛鈂偠");
                            subject.Type = 0;
                            subject.ID = subject.InsertSubject();
                        }
                        WasteBook wasteBook = new WasteBook();
                        wasteBook.SubjectID = subject.ID;
                        wasteBook.Income = decimal.Zero;
                        // Expend reads member.Balance after UpdateStatus and UpdateBalance have
                        // run on the same object.
                        wasteBook.Expend = member.Balance;
                        wasteBook.Date = deposit.Date;
                        wasteBook.Remark = TextCodec.DecodeText("伟啜兢僵㐑") + member.ID + TextCodec.DecodeText("【") + member.Name;
                        wasteBook.Type = TextCodec.DecodeText("d");
                        wasteBook.InsertWasteBook();
                        this.LoadMembers();
                        this.LoadTotals();
                    }
                }
            }
        }

        /// <summary>
        /// 添加行号
        /// </summary>
        private void dgv_Members_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) => StaticValue.ShowRows_DataGridView_RowPostPaint(this.dgv_Members, sender, e);

        private void 导出VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Wired to btn_ExportExcel; the grid and a decoded title are passed to
            // ReportPrinter.PrintGrid.
            ReportPrinter.PrintGrid(dgv_Members, TextCodec.DecodeText("伞啛悧譩"));   
        }

        /// <summary>
        /// Wired to btn_ExportText; the grid is written as one header line followed by one line per
        /// row.
        /// </summary>
        private void 导出EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "txt Files(*txt)|*.txt";
            savefile.FilterIndex= 0;
            savefile.RestoreDirectory= true;
            savefile.CreatePrompt= true;
            savefile.Title = "保存到：";
            // The dialog result is not checked; a cancel leaves FileName empty, so the check below
            // skips the export.
            savefile.ShowDialog();
            if (savefile.FileName != "")
            {
                Stream myStream;
                myStream = savefile.OpenFile();
                // Text is written in code page 936, not the StreamWriter default.
                StreamWriter tWriter = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(936));
                string sb = "";
                try
                {
                    for (int j = 0; j < this.dgv_Members.ColumnCount; j++)
                    {
                        // The separator goes before each value after the first, so a line has one
                        // separator fewer than the column count.
                        if (j > 0)
                        {
                            sb = sb + TextCodec.DecodeText("\u0008");
                        }
                        sb = sb + this.dgv_Members.Columns[j].HeaderText;
                    }
                    tWriter.WriteLine(sb);
                    // Rows.Count holds only data rows, because the designer sets
                    // AllowUserToAddRows to false and no blank new-row line is added.
                    for (int i = 0; i < this.dgv_Members.Rows.Count; i++)
                    {
                        string tStr = "";
                        for (int j = 0; j < this.dgv_Members.Columns.Count; j++)
                        {
                            if (j > 0)
                            {
                                tStr = tStr + TextCodec.DecodeText("\u0008");
                            }
                            // A null cell adds no text, but its separator was already added, so
                            // later values stay in their columns.
                            if (this.dgv_Members.Rows[i].Cells[j].Value != null)
                            {
                                tStr = tStr + this.dgv_Members.Rows[i].Cells[j].Value.ToString();
                            }
                            else
                            {
                                tStr = tStr ?? "";
                            }
                        }
                        tWriter.WriteLine(tStr);
                    }
                    tWriter.Close();
                    myStream.Close();
                    MessageBox.Show(TextCodec.DecodeText("寸價怒冞"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                finally
                {
                    tWriter.Close();
                    myStream.Close();
                }
            }
        }

        private void pd_Print_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
           
        }
    }
}
