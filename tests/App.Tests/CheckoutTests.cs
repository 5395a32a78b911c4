/*
 * Checks the checkout from bill to payment. PaymentsPanel collects items into the static list
 * StaticValue.g_lstTempPayDetails and saves them as an open bill. PaymentForm settles the selected
 * open bill in cash, from the card, or mixed, and PayEditForm changes a settled bill's details.
 * The constructor clears that static list, which would otherwise carry lines over between tests,
 * and seeds two items, two employees and member M1 holding 500. Helpers build the standard bill of
 * 100 + 50 = 150 and open PaymentForm on the first open bill; results are read back through Pays,
 * PayDetail, Member and Deposit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using App.Payments;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using Xunit;

namespace App.Tests
{
    /// <summary>The checkout: bills made in PaymentsPanel, settled with PaymentForm, edited with PayEditForm.</summary>
    public class CheckoutTests : ScreenTest
    {
        // items: 0 洗面 100, 1 按摩 50; employees: 0 小李 (id 1), 1 小张 (id 2); member M1 holds 500
        public CheckoutTests()
        {
            StaticValue.g_lstTempPayDetails.Clear();
            new SPItems { Name = "洗面", UnitPrice = 100 }.InsertSPItems();
            new SPItems { Name = "按摩", UnitPrice = 50 }.InsertSPItems();
            new Employee { Code = 1, Name = "小李", PostId = 1 }.InsertEmployee();
            new Employee { Code = 2, Name = "小张", PostId = 1 }.InsertEmployee();
            AddMember("M1", "王芳", 500);
        }

        private static void AddMember(string id, string name, decimal money)
        {
            new Member { ID = id, Name = name, CardID = 1, Status = 1 }.InsertMember();
            new Deposit { MemberID = id, Money = money, Mode = 0, Date = DateTime.Now }.InsertDeposit();
            // The balance is recomputed after the deposit so that the member holds the deposited
            // money.
            new Member().UpdateBalance(id);
        }

        private static void Add(PaymentsPanel p, int item, int employee)
        {
            Ui.Get<ComboBox>(p, "itemComboBox").SelectedIndex = item;
            Ui.Get<ComboBox>(p, "employeeComboBox").SelectedIndex = employee;
            Ui.Click(p, "addItemButton");
        }

        private static void Select(Form f, string grid, int row)
        {
            DataGridView g = Ui.Get<DataGridView>(f, grid);
            // Unlike the base-data helper, the current cell is not cleared first, so picking the
            // row that is already current changes nothing.
            g.CurrentCell = g.Rows[row].Cells[1];
        }

        private static T Get<T>(Form f, string field) { return Ui.Get<T>(f, field); }

        /// <summary>A bill of both items (150) for the card given ("" for a walk-in), saved from a shown panel.</summary>
        private static Pays Bill(PaymentsPanel p, string card)
        {
            Get<TextBox>(p, "memberTextBox").Text = card;
            Add(p, 0, 0);
            Add(p, 1, 1);
            Ui.Click(p, "saveButton");
            // The bill just saved is taken as the last of the open bills.
            return OpenBills().Last();
        }

        /// <summary>
        /// These filter arguments list the bills not yet settled; a settled bill leaves this list
        /// and the panel's bills grid.
        /// </summary>
        private static Pays[] OpenBills() { return new Pays().SelectList("", "", 0, 0, 2, null, null).ToArray(); }

        /// <summary>Opens PaymentForm from the panel on the first open bill; fill sets it up, then its save button is clicked.</summary>
        private static void Settle(PaymentsPanel p, Action<Form> fill)
        {
            Select(p, "paysGrid", 0);
            // fill runs inside the dialog's handler and the save is clicked directly, so Settle
            // only suits payments that raise no message. The walk-in test posts its clicks
            // instead.
            Ui.Run(() => Ui.Click(p, "payButton"), f => { fill(f); Ui.Click(f, "buttonSavePaidMemberCard"); });
        }

        [Fact]
        public void MemberBillIsSavedWithEachItemsEmployeeAndAnEditedBonus()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Get<TextBox>(p, "memberTextBox").Text = "M1";
            // Item 0 (洗面) goes to employee row 1, 小张 with id 2, and item 1 (按摩) to 小李 with id 1.
            Add(p, 0, 1);
            Add(p, 1, 0);
            Select(p, "detailsGrid", 0);
            // A bonus of 0.5 on the 100 item gives 100 × 0.5 = 50 in column 4.
            Ui.Run(() => Ui.Click(p, "editItemButton"), f => { Get<NumericUpDown>(f, "numBonus").Value = 0.5m; Ui.Click(f, "btnOK"); });
            Assert.Equal(50m, Convert.ToDecimal(Get<DataGridView>(p, "detailsGrid").Rows[0].Cells[4].Value));
            Ui.Click(p, "saveButton");

            Pays bill = OpenBills().Single();
            Assert.Equal("M1", bill.MemberId);
            Assert.Equal("王芳", bill.ClientName);
            // The bill's money is 50 + 50 = 100 after the bonus.
            Assert.Equal(100m, bill.Money);
            Assert.True((DateTime.Now - bill.PayDate).TotalMinutes < 1);
            var details = new PayDetail().SelectList(bill.PayID);
            // Each detail reads name:employee id:bonus:money, and the unedited item keeps bonus 1
            // at its full 50.
            Assert.Equal(new[] { "洗面:2:0.5:50", "按摩:1:1:50" },
                details.Select(d => d.SPItem.Name + ":" + d.EmployeeID + ":" + d.Bonus + ":" + d.Money.ToString("0.##")));
            // Saving empties the static list and the details grid and shows the new bill in the
            // bills grid.
            Assert.Empty(StaticValue.g_lstTempPayDetails);
            Assert.Equal(0, Get<DataGridView>(p, "detailsGrid").Rows.Count);
            Assert.Equal(bill.PayID, Get<DataGridView>(p, "paysGrid").Rows[0].Cells[0].Value);
            p.Close();
        }

        [Fact]
        public void BillIsRefusedWithoutItemsOrForAnUnknownCard()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            // Saving with no items shows one message.
            Assert.Single(Ui.Run(() => Ui.Click(p, "saveButton")));
            Get<TextBox>(p, "memberTextBox").Text = "X9";
            Add(p, 0, 0);
            // An unknown card X9 is also refused with one message.
            Assert.Single(Ui.Run(() => Ui.Click(p, "saveButton")));
            Assert.Empty(OpenBills());
            // The line added before the refusal stays in the static list.
            Assert.Single(StaticValue.g_lstTempPayDetails);
            p.Close();
        }

        [Fact]
        public void WalkInBillIsPaidInCashOnlyAndNotBelowItsAmount()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Get<TextBox>(p, "clientNameTextBox").Text = "路人甲";
            Pays bill = Bill(p, "");
            // The bill with no card is expected to carry TextCodec.DecodeText("1") as its member
            // id.
            Assert.Equal(TextCodec.DecodeText("1"), bill.MemberId);
            Assert.Equal("路人甲", bill.ClientName);

            bool cardOffered = true, stillOpenAfterShortCash = false;
            Select(p, "paysGrid", 0);
            // the clicks run from the dialog's own loop, so that the message box it shows is answered
            var seen = Ui.Run(() => Ui.Click(p, "payButton"), f => f.BeginInvoke((Action)(() =>
            {
                try
                {
                    // Neither card nor mixed payment is expected to be enabled for a walk-in.
                    cardOffered = Get<RadioButton>(f, "radioButtonMemberCard").Enabled || Get<RadioButton>(f, "radioButtonMixed").Enabled;
                    // Three saves follow: "." is not a number and 100 is below the 150 bill, so
                    // both should leave the dialog open with the bill unpaid, as the check in
                    // between shows. 150 then settles the bill.
                    Get<TextBox>(f, "textBoxMoneyOfConsumePay").Text = ".";
                    Ui.Click(f, "buttonSavePaidMemberCard");
                    Get<TextBox>(f, "textBoxMoneyOfConsumePay").Text = "100";
                    Ui.Click(f, "buttonSavePaidMemberCard");
                    stillOpenAfterShortCash = f.Visible && new Pays(bill.PayID).Status == 0;
                    Get<TextBox>(f, "textBoxMoneyOfConsumePay").Text = "150";
                    Ui.Click(f, "buttonSavePaidMemberCard");
                }
                finally
                {
                    // If a save left the dialog open, cancelling it lets Ui.Run return.
                    if (f.Visible) f.DialogResult = DialogResult.Cancel;
                }
            })));
            // Three windows are expected: the payment dialog plus one message for each refused
            // amount.
            Assert.Equal(3, seen.Count);
            Assert.False(cardOffered);
            Assert.True(stillOpenAfterShortCash);
            Pays paid = new Pays(bill.PayID);
            Assert.Equal(1, paid.Status);
            // Pay type 0 is cash, and Cash holds the amount handed over.
            Assert.Equal(0, paid.PayType);
            Assert.Equal(150m, paid.Cash);
            p.Close();
        }

        [Fact]
        public void CardPaymentTakesTheBillFromTheBalance()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Pays bill = Bill(p, "M1");
            Settle(p, f => Get<RadioButton>(f, "radioButtonMemberCard").Checked = true);

            Pays paid = new Pays(bill.PayID);
            Assert.Equal(1, paid.Status);
            Assert.Equal(1, paid.PayType);
            Member m = new Member("M1");
            // 500 less the 150 bill leaves 350.
            Assert.Equal(350m, m.Balance);
            // The member's last time is stored as text, with the bill's date down to the second.
            Assert.Equal(bill.PayDate.ToString("yyyy-MM-dd HH:mm:ss"), m.LastTime);
            // A settled bill leaves the open bills grid.
            Assert.Equal(0, Get<DataGridView>(p, "paysGrid").Rows.Count);
            p.Close();
        }

        [Fact]
        public void MemberCashPaymentKeepsTheBalanceAndRecordsTheChange()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Pays bill = Bill(p, "M1");
            Settle(p, f =>
            {
                Get<RadioButton>(f, "radioButtonCash").Checked = true;
                Get<TextBox>(f, "textBoxMoneyOfConsumePay").Text = "200";
            });

            Pays paid = new Pays(bill.PayID);
            Assert.Equal(1, paid.Status);
            Assert.Equal(0, paid.PayType);
            Assert.Equal(200m, paid.Cash);
            // Zero holds the change: 200 handed over less the 150 bill is 50.
            Assert.Equal(50m, paid.Zero);
            Member m = new Member("M1");
            // Paying in cash leaves the card balance at 500.
            Assert.Equal(500m, m.Balance);
            Assert.Equal(bill.PayDate.ToString("yyyy-MM-dd HH:mm:ss"), m.LastTime);
            p.Close();
        }

        [Fact]
        public void MixedPaymentFirstDepositsItsCashPartThenPaysTheWholeBillFromTheCard()
        {
            // M2 holds 100, less than the 150 bill, so card-only payment is expected to be
            // disabled and the cash part must be at least 150 − 100 = 50.
            AddMember("M2", "赵敏", 100);
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Pays bill = Bill(p, "M2");
            bool cardOnlyOffered = true;
            decimal leastCash = 0;
            Settle(p, f =>
            {
                cardOnlyOffered = Get<RadioButton>(f, "radioButtonMemberCard").Enabled;
                Get<RadioButton>(f, "radioButtonMixed").Checked = true;
                leastCash = Get<NumericUpDown>(f, "numPayInCash").Minimum;
                Get<NumericUpDown>(f, "numYashou").Value = 100;
            });
            Assert.False(cardOnlyOffered);
            Assert.Equal(50m, leastCash);

            Pays paid = new Pays(bill.PayID);
            Assert.Equal(1, paid.Status);
            // Mixed payment is stored with pay type 1, as card payment is, with the cash part in
            // Cash.
            Assert.Equal(1, paid.PayType);
            Assert.Equal(50m, paid.Cash);
            // The cash part is first booked as a mode-0 deposit of 50, and the whole bill then
            // comes from the card: 100 + 50 − 150 = 0.
            Deposit cash = new Deposit().SelectList("M2", 0, 0).Last();
            Assert.Equal(0, cash.Mode);
            Assert.Equal(50m, cash.Money);
            Member m = new Member("M2");
            Assert.Equal(0m, m.Balance);
            Assert.Equal(bill.PayDate.ToString("yyyy-MM-dd HH:mm:ss"), m.LastTime);
            p.Close();
        }

        [Fact]
        public void RemarkIsSavedFromTheCheckoutAndKeptWhenTheBillIsSettled()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Pays bill = Bill(p, "M1");
            Select(p, "paysGrid", 0);
            Ui.Run(() => Ui.Click(p, "remarkButton"), f => { Get<TextBox>(f, "remarkTextBox").Text = "下次再来"; Ui.Click(f, "saveButton"); });
            Assert.Equal("下次再来", new Pays(bill.PayID).Remark);
            // Column 6 of the bills grid shows the remark.
            Assert.Equal("下次再来", Get<DataGridView>(p, "paysGrid").Rows[0].Cells[6].Value);
            Settle(p, f => Get<RadioButton>(f, "radioButtonMemberCard").Checked = true);
            // Settling puts MoneyModeString.MoneyModeStringDefault before the saved remark and
            // keeps the text after it.
            Assert.Equal(QuaroRo.Business.Logical.MoneyModeString.MoneyModeStringDefault + "下次再来", new Pays(bill.PayID).Remark);
            p.Close();
        }

        [Fact]
        public void EditingASettledCardBillsItemMovesTheBillAndTheBalance()
        {
            PaymentsPanel p = Ui.Show(new PaymentsPanel());
            Pays bill = Bill(p, "M1");
            Settle(p, f => Get<RadioButton>(f, "radioButtonMemberCard").Checked = true);
            // The panel is closed before PayEditForm opens on the settled bill.
            p.Close();

            PayEditForm edit = Ui.Show(new PayEditForm(bill.PayID));
            Assert.Equal(2, Get<DataGridView>(edit, "detailsGrid").Rows.Count);
            Select(edit, "detailsGrid", 0);
            // Bonus 0.8 on the 100 item makes it 80 and the bill 80 + 50 = 130. The 20 difference
            // goes back to the card: 350 + 20 = 370.
            Ui.Run(() => Ui.Click(edit, "editButton"), f => { Get<NumericUpDown>(f, "numBonus").Value = 0.8m; Ui.Click(f, "btnOK"); });

            PayDetail first = new PayDetail().SelectList(bill.PayID)[0];
            Assert.Equal(0.8, first.Bonus);
            Assert.Equal(80m, first.Money);
            Assert.Equal(130m, new Pays(bill.PayID).Money);
            Assert.Equal(370m, new Member("M1").Balance);
            // The edit form's grid holds the money in column 5, not column 4 as in the panel.
            Assert.Equal(80m, Convert.ToDecimal(Get<DataGridView>(edit, "detailsGrid").Rows[0].Cells[5].Value));
            edit.Close();
        }
    }
}
