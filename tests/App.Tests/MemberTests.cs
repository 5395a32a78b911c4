/*
 * Exercises the member list MemberForm2 and the dialogs its menu handlers open: adding, editing,
 * search, top-up, transfer, card exchange, refund, text export and print preview. Members are
 * seeded directly through Member and Deposit, with UpdateBalance recomputing the stored balance.
 * Each test then calls a menu handler by name with Ui.Call and answers the windows that follow, in
 * order, through Ui.Run. Where a refused dialog must stay open for another try, Later posts the
 * button click so that the message reaches the next handler. That handler answers the message and
 * sets up the next attempt on the same dialog. Poll closes the print preview once its pages exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Deposits;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using Xunit;

namespace App.Tests
{
    public class MemberTests : ScreenTest
    {
        /// <summary>Setup: a member saved with the business classes, topped up with money.</summary>
        private static void Seed(string id, string name, decimal money, int status = 0, string phone = "")
        {
            new Member { ID = id, Name = name, CardID = 1, Status = status, Birthday = "", Phone = phone, Other = "", Remark = "" }.InsertMember();
            // A zero amount adds no deposit at all, so such a member has no deposit records.
            if (money != 0)
            {
                new Deposit { MemberID = id, Money = money, Mode = 0, Date = DateTime.Now, Remark = "" }.InsertDeposit();
                new Member().UpdateBalance(id);
            }
        }

        private static DataGridView Grid(Form f) => Ui.Get<DataGridView>(f, "dgv_Members");

        /// <summary>
        /// Column 0 holds the card number, so this lists the shown members' cards in row order.
        /// </summary>
        private static string[] Ids(Form f) => Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();

        /// <summary>Shows the member list with the row of <paramref name="id"/> made current.</summary>
        private static MemberForm2 Screen(string id = null)
        {
            MemberForm2 f = Ui.Show(new MemberForm2());
            // Array.IndexOf gives −1 for an id that is not shown, and Rows[−1] then throws, so the
            // id must be in the visible list.
            if (id != null) Grid(f).CurrentCell = Grid(f).Rows[Array.IndexOf(Ids(f), id)].Cells[0];
            return f;
        }

        /// <summary>Clicks a dialog's button once the handler has returned, so that a message it shows goes to the next handler.</summary>
        private static void Later(Form d, string button) => d.BeginInvoke((Action)(() => Ui.Click(d, button)));

        /// <summary>Closes a dialog once <paramref name="done"/> holds (polled while the dialog runs), or after 10 s.</summary>
        private static void Poll(Form d, Func<bool> done)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread while the dialog's
            // modal loop runs.
            Timer t = new Timer { Interval = 100 };
            DateTime end = DateTime.Now.AddSeconds(10);
            t.Tick += (s, e) =>
            {
                // Polling goes on while done is false and the 10 s have not passed. Otherwise the
                // timer is stopped before the dialog closes, so it does not tick again.
                if (!done() && DateTime.Now < end) return;
                t.Stop();
                d.Close();
            };
            t.Start();
        }

        private static void Fill(Form d, string id, string name)
        {
            Ui.Get<TextBox>(d, "txb_ID").Text = id;
            Ui.Get<TextBox>(d, "txb_Name").Text = name;
        }

        private static decimal Balance(string id) => new Member(id).Balance;

        [Fact]
        public void AddedMemberIsSavedAndListed()
        {
            MemberForm2 f = Screen();
            Ui.Run(() => Ui.Call(f, "添加ToolStripMenuItem_Click"), d =>
            {
                Fill(d, "1001", "张三");
                Ui.Get<ComboBox>(d, "cmb_Sex").SelectedIndex = 1;
                // SelectedValue 2 picks the card type whose value is 2, which the grid then shows
                // as 金卡.
                Ui.Get<ComboBox>(d, "cmb_Card").SelectedValue = 2;
                Ui.Get<TextBox>(d, "txb_Phone").Text = "13800000000";
                Ui.Get<NumericUpDown>(d, "nud_Point").Value = 15;
                Ui.Click(d, "btn_OK");
            });
            Assert.Equal(new[] { "1001" }, Ids(f));
            Assert.Equal("金卡", Grid(f).Rows[0].Cells[1].Value);
            Member m = new Member("1001");
            // Sex index 1 is stored as 1, and a new member starts with status 0.
            Assert.Equal(("张三", 1, 2, "13800000000", 15, 0), (m.Name, m.Sex, m.CardID, m.Phone, m.Point, m.Status));
            f.Close();
        }

        [Fact]
        public void MemberFormRefusesEmptyCardOrNameAndUsedCard()
        {
            Seed("1001", "张三", 0);
            MemberForm2 f = Screen();
            Form d = null;
            // First the dialog gets a blank card and OK is posted. Each message after that is
            // answered and the dialog refilled: first with an empty name, then with the used card
            // 1001. After the last message the dialog is cancelled.
            List<string> seen = Ui.Run(() => Ui.Call(f, "添加ToolStripMenuItem_Click"),
                x => { d = x; Fill(d, " ", "李四"); Later(d, "btn_OK"); },
                m => { m.DialogResult = DialogResult.OK; Fill(d, "1002", ""); Later(d, "btn_OK"); },
                m => { m.DialogResult = DialogResult.OK; Fill(d, "1001", "李四"); Later(d, "btn_OK"); },
                m => { m.DialogResult = DialogResult.OK; d.DialogResult = DialogResult.Cancel; });
            // Four windows are expected: the dialog and three refusal messages.
            Assert.Equal(4, seen.Count);
            Assert.Equal(new[] { "1001" }, Ids(f));
            Assert.Equal("张三", new Member("1001").Name);
            f.Close();
        }

        [Fact]
        public void EditedMemberKeepsCardNumberBalanceAndStatus()
        {
            Seed("1001", "张三", 500);
            Seed("1002", "李四", 0, 1);
            MemberForm2 f = Screen("1001");
            bool readOnly = false;
            string shown = null;
            Ui.Run(() => Ui.Call(f, "编辑MToolStripMenuItem_Click"), d =>
            {
                // The card number box is read-only while editing.
                readOnly = Ui.Get<TextBox>(d, "txb_ID").ReadOnly;
                shown = Ui.Get<TextBox>(d, "txb_Name").Text;
                Ui.Get<TextBox>(d, "txb_Name").Text = "张三丰";
                Ui.Get<TextBox>(d, "txb_Remark").Text = "老客";
                Ui.Click(d, "btn_OK");
            });
            Assert.True(readOnly);
            Assert.Equal("张三", shown);
            Assert.Equal("张三丰", Grid(f).Rows[0].Cells[2].Value);
            Member m = new Member("1001");
            // Editing keeps the balance of 500 and status 0.
            Assert.Equal(("老客", 500M, 0), (m.Remark, m.Balance, m.Status));
            // A refunded card stays refunded: only the refund closes a card.
            Ui.Get<CheckBox>(f, "chb_ShowAll").Checked = true;
            // 1002 has status 1, so it is only listed once chb_ShowAll is ticked.
            Grid(f).CurrentCell = Grid(f).Rows[Array.IndexOf(Ids(f), "1002")].Cells[0];
            Ui.Run(() => Ui.Call(f, "编辑MToolStripMenuItem_Click"), d => Ui.Click(d, "btn_OK"));
            Assert.Equal(1, new Member("1002").Status);
            f.Close();
        }

        [Fact]
        public void SearchFindsByNameOrPhoneAndHidesClosedCards()
        {
            Seed("1001", "张三", 0);
            Seed("1002", "李四", 0, 0, "13912345678");
            Seed("1003", "王五", 0, 1);
            MemberForm2 f = Screen();
            TextBox key = Ui.Get<TextBox>(f, "txb_FindKey");
            // 1003 has status 1 and is hidden by default.
            Assert.Equal(new[] { "1001", "1002" }, Ids(f));
            key.Text = "李";
            Assert.Equal(new[] { "1002" }, Ids(f));
            // 139 matches 1002's phone, not its name.
            key.Text = "139";
            Assert.Equal(new[] { "1002" }, Ids(f));
            // The key is cleared before showing all, so only the status filter changes.
            key.Text = "";
            Ui.Get<CheckBox>(f, "chb_ShowAll").Checked = true;
            Assert.Equal(new[] { "1001", "1002", "1003" }, Ids(f));
            f.Close();
        }

        [Fact]
        public void TopUpAddsBonusPerFullThousand()
        {
            Seed("1001", "张三", 0, 0);
            MemberForm2 f = Screen("1001");
            Ui.Run(() => Ui.Call(f, "删除DToolStripMenuItem_Click"), d =>
            {
                // 2500 holds two full thousands, so the bonus is 2 × 100 = 200 and the balance
                // 2700.
                Ui.Get<NumericUpDown>(d, "amountNumericUpDown").Value = 2500;
                Ui.Click(d, "okButton");
            });
            Assert.Equal(2700M, Balance("1001"));
            Assert.Equal(2700M, Grid(f).Rows[0].Cells[5].Value);
            List<Deposit> ds = new Deposit().SelectList("1001", 0, 0);
            // The top-up is a mode-0 deposit; the bonus is a separate mode-3 deposit whose
            // ParentID is the top-up's ID.
            Assert.Equal(new[] { (0, 2500M, 0M), (3, 200M, ds[0].ID) }, ds.Select(x => (x.Mode, x.Money, x.ParentID)));

            // Where the decimal separator is a comma, the bonus still counts full thousands only.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE, 1500 still holds one full thousand: 1500 + 100 brings the balance to
            // 2700 + 1600 = 4300.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Ui.Run(() => Ui.Call(f, "删除DToolStripMenuItem_Click"), d =>
                {
                    Ui.Get<NumericUpDown>(d, "amountNumericUpDown").Value = 1500;
                    Ui.Click(d, "okButton");
                });
            }
            finally
            {
                // The culture is restored even if the dialog run throws, so later tests keep the
                // original one.
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Equal(4300M, Balance("1001"));
            f.Close();
        }

        [Fact]
        public void TransferRefusesUnknownCardThenMovesMoney()
        {
            Seed("1001", "张三", 500);
            Seed("1002", "李四", 0);
            MemberForm2 f = Screen("1001");
            Form d = null;
            decimal afterRefusal = -1;
            // The dialog first tries unknown card 9999. Its message is answered and the balance
            // read, and then the dialog is retried with 1002.
            List<string> seen = Ui.Run(() => Ui.Call(f, "美容预约AToolStripMenuItem_Click"),
                x =>
                {
                    d = x;
                    Ui.Get<TextBox>(d, "txtTargetMember").Text = "9999";
                    Ui.Get<NumericUpDown>(d, "numMoney").Value = 200;
                    Later(d, "btnOK");
                },
                m =>
                {
                    m.DialogResult = DialogResult.OK;
                    afterRefusal = Balance("1001");
                    Ui.Get<TextBox>(d, "txtTargetMember").Text = "1002";
                    Later(d, "btnOK");
                });
            // Two windows are expected: the dialog and one message.
            Assert.Equal(2, seen.Count);
            // The refused transfer left 1001 at 500.
            Assert.Equal(500M, afterRefusal);
            // 500 − 200 = 300 and 0 + 200 = 200.
            Assert.Equal((300M, 200M), (Balance("1001"), Balance("1002")));
            Assert.Equal(300M, Grid(f).Rows[0].Cells[5].Value);
            f.Close();
        }

        [Fact]
        public void ExchangeRefusesUsedCardThenMovesAllRecords()
        {
            Seed("1001", "张三", 300, 0);
            Seed("1002", "李四", 0);
            // A bill with no details gives 1001 a payment record for the exchange to move.
            new Pays { MemberId = "1001", ClientName = "张三", PayDate = DateTime.Now, Remark = "" }.InsertPays(new List<PayDetail>());
            MemberForm2 f = Screen("1001");
            Form d = null;
            // 1002 is in use, so the first try is refused, while 2001 is new and accepted. The
            // third handler would only run for a further message, and it cancels the dialog.
            List<string> seen = Ui.Run(() => Ui.Call(f, "激活AToolStripMenuItem_Click"),
                x => { d = x; Ui.Get<TextBox>(d, "shopCardTextBox").Text = "1002"; Later(d, "okButton"); },
                m => { m.DialogResult = DialogResult.OK; Ui.Get<TextBox>(d, "shopCardTextBox").Text = "2001"; Later(d, "okButton"); },
                m => { m.DialogResult = DialogResult.OK; d.DialogResult = DialogResult.Cancel; });
            Assert.Equal(2, seen.Count);
            // The old card 1001 leaves the list, and 2001 is listed after 1002.
            Assert.Equal(new[] { "1002", "2001" }, Ids(f));
            Assert.Equal(("张三", 300M), (new Member("2001").Name, Balance("2001")));
            Assert.Single(new Deposit().SelectList("2001", 0, 0));
            Assert.Single(new Pays().SelectList("", "2001", 0, 0, 0, null, null));
            // The deposit moved to 2001, so none is left under 1001.
            Assert.Empty(new Deposit().SelectList("1001", 0, 0));
            f.Close();
        }

        [Fact]
        public void RefundOnlyWhenConfirmedClosesCardAndBooksExpense()
        {
            Seed("1001", "张三", 800, 0);
            MemberForm2 f = Screen("1001");
            // Answering No to the confirmation changes nothing.
            Ui.Run(() => Ui.Call(f, "退余额YToolStripMenuItem_Click"), m => m.DialogResult = DialogResult.No);
            Assert.Equal(800M, Balance("1001"));
            Ui.Run(() => Ui.Call(f, "退余额YToolStripMenuItem_Click"), m => m.DialogResult = DialogResult.Yes);
            Member member = new Member("1001");
            // Yes sets the balance to 0 and the status to 1, which drops the member from the
            // default list.
            Assert.Equal((0M, 1), (member.Balance, member.Status));
            Assert.Empty(Ids(f));
            // The refund is booked last, as a mode-4 deposit of minus the old balance.
            Assert.Equal((4, -800M), new Deposit().SelectList("1001", 0, 0).Select(x => (x.Mode, x.Money)).Last());
            WasteBook w = new WasteBook().SelectList(DateTime.Now.Year, DateTime.Now.Month).Single();
            // This month's single WasteBook entry records the 800 as expense with no income, and
            // its type is compared with a TextCodec value.
            Assert.Equal((TextCodec.DecodeText("d"), 800M, 0M), (w.Type, w.Expend, w.Income));
            f.Close();
        }

        [Fact]
        public void ListIsExportedToTextFile()
        {
            Seed("1001", "张三", 100);
            MemberForm2 f = Screen();
            // A unique file name in the temp folder keeps runs apart.
            string path = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".txt");
            Ui.Run(() => Ui.Call(f, "导出EToolStripMenuItem_Click"), d =>
            {
                ((SaveFileDialog)Ui.Get<CommonDialog>(d, "owner")).FileName = path;
                // The owner field of the shown window is the save dialog: the path is set on it,
                // and OK closes it as a user's choice would.
                d.DialogResult = DialogResult.OK;
            });
            // The file is read with code page 936, the encoding the export is expected to write,
            // so the Chinese name compares equal.
            string[] lines = File.ReadAllLines(path, Encoding.GetEncoding(936));
            // One header line holding the column titles, and one line per member.
            Assert.Equal(2, lines.Length);
            Assert.Contains(Grid(f).Columns[2].HeaderText, lines[0]);
            Assert.StartsWith("1001", lines[1]);
            Assert.Contains("张三", lines[1]);
            File.Delete(path);
            f.Close();
        }

        [Fact]
        public void PrintPreviewDrawsThePagesAndPrintsThemAgain()
        {
            // Sixty members are enough to fill two pages.
            for (int i = 0; i < 60; i++) Seed((1001 + i).ToString(), "张三", 100);
            MemberForm2 f = Screen();
            int pages = -1, printed = -1;
            bool noColour = true;
            Ui.Run(() => Ui.Call(f, "导出VToolStripMenuItem_Click"), d => Poll(d, () =>
            {
                // Mono keeps the pages the preview made in page_infos (none when PrintPage failed)
                PreviewPageInfo[] made = Ui.Get<PreviewPageInfo[]>(((PrintPreviewDialog)d).PrintPreviewControl, "page_infos");
                // Null means the preview has made no pages yet, so polling goes on.
                if (made == null) return false;
                pages = made.Length;
                // The headers are drawn in each column's inherited fore colour: an empty one draws no text.
                noColour = Grid(f).Columns.Cast<DataGridViewColumn>().Any(c => c.InheritedStyle.ForeColor.IsEmpty);
                // The preview's print button prints the document again, from its first row.
                PrintDocument document = ((PrintPreviewDialog)d).Document;
                // A fresh PreviewPrintController collects the pages of a second print, which must
                // again number two.
                PreviewPrintController again = new PreviewPrintController();
                document.PrintController = again;
                document.Print();
                printed = again.GetPreviewPageInfo().Length;
                return true;
            }));
            // Both the preview and the second print are expected to make two pages.
            Assert.Equal((2, 2), (pages, printed));
            Assert.False(noColour);
            f.Close();
        }
    }
}
