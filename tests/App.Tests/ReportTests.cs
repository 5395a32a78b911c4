/*
 * Exercises the member bill, member deposit, journal, deposit report, salary and monthly income
 * screens. Each test seeds records through the business classes, opens the screen with Ui.Show,
 * picks a year or month in its combo boxes as a user would, and reads grid rows and total labels
 * back. The ScreenTest base constructor points DbConfig at a new database file for each test
 * instance, so the helpers below always write into that test's own data. March and April records
 * sit side by side so that each test can check only the chosen month is shown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using App.Accounting;
using App.Deposits;
using App.Filters;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using Xunit;

namespace App.Tests
{
    /// <summary>The journal and the reports, through their screens.</summary>
    public class ReportTests : ScreenTest
    {
        /// <summary>
        /// Two dates in different months of the same year; records are put in both, and only the
        /// March ones are expected after choosing 2024 and 3.
        /// </summary>
        private static readonly DateTime March = new DateTime(2024, 3, 10, 10, 0, 0), April = new DateTime(2024, 4, 2, 10, 0, 0);

        /// <summary>
        /// Formats an amount with the format string TextCodec yields, so expected label texts can
        /// be compared with what the screens show.
        /// </summary>
        private static string Money(decimal d) { return d.ToString(TextCodec.DecodeText("dĳ")); }

        private static void AddMember(string id)
        {
            new Member { ID = id, Name = "N" + id, CardID = 1, Status = 1 }.InsertMember();
        }

        private static SPItems AddItem(string name, decimal price, int tiCheng, decimal bonusMoney)
        {
            // The item's ID is read back by name through ExistsPostName before the item goes into
            // bill details, so the names used within one test are kept distinct.
            SPItems item = new SPItems { Name = name, UnitPrice = price, IsTiCheng = tiCheng, BonusMoney = bonusMoney };
            item.InsertSPItems();
            item.ID = item.ExistsPostName(name);
            return item;
        }

        /// <summary>A bill of the given items done by the employee; settled with payType unless payType is -1 (left open).</summary>
        private static string Bill(string memberId, DateTime date, int payType, int employeeId, params SPItems[] items)
        {
            Thread.Sleep(5); // bill ids are taken from the clock
            List<PayDetail> details = new List<PayDetail>();
            // Each detail is charged at the item's unit price and credited to the given employee,
            // so a bill's amount is the sum of its items' prices, for example tc plus plain is 100
            // + 40 = 140.
            foreach (SPItems i in items) details.Add(new PayDetail { SPItem = i, Money = i.UnitPrice, EmployeeID = employeeId });
            Pays pay = new Pays { MemberId = memberId, ClientName = "c", PayDate = date };
            Assert.True(pay.InsertPays(details));
            // Settling is a separate update that must touch exactly one row; payType -1 skips it,
            // which leaves an open bill for the tests to check against.
            if (payType >= 0) Assert.Equal(1, new Pays { PayID = pay.PayID, PayType = payType, Remark = "" }.UpdatePaysOK());
            return pay.PayID;
        }

        private static void Deposit(string memberId, decimal money, int mode, DateTime date)
        {
            new Deposit { MemberID = memberId, Money = money, Mode = mode, Date = date, Remark = "r" + mode }.InsertDeposit();
        }

        private static void Journal(int subjectId, string type, decimal income, decimal expend, DateTime date)
        {
            new WasteBook { SubjectID = subjectId, Type = type, Income = income, Expend = expend, Date = date, Remark = "" }.InsertWasteBook();
        }

        private static void Pick(ComboBox box, string text)
        {
            // IndexOf gives -1 for text that is not an item, which clears the selection; DoEvents
            // lets any queued UI work from the change run before the test reads the screen.
            box.SelectedIndex = box.Items.IndexOf(text);
            Application.DoEvents();
        }

        /// <summary>Chooses a year and month in a screen's month chooser, as a user does.</summary>
        private static void ChooseMonth(object form, string filterField, int year, int month)
        {
            // The filter control is a private field of the form, and its own private combo boxes
            // are found by field name; the year is set before the month.
            DateFilterControl filter = Ui.Get<DateFilterControl>(form, filterField);
            Pick(Ui.Get<ComboBox>(filter, "cboYear"), year.ToString());
            Pick(Ui.Get<ComboBox>(filter, "cboMonth"), month.ToString());
        }

        /// <summary>
        /// Goes through Convert so that integer and decimal cell values both compare with decimal
        /// literals.
        /// </summary>
        private static decimal Cell(DataGridView grid, int row, int col) { return Convert.ToDecimal(grid.Rows[row].Cells[col].Value); }

        [Fact]
        public void MemberBillsShowTheChosenMonthWithTotals()
        {
            AddMember("100");
            SPItems a = AddItem("a", 60, 0, 0), b = AddItem("b", 80, 0, 0);
            // Of the March bills, the first is settled as type 1 (60), the second as type 0 (80)
            // and the third left open. The grid shows 3 rows, so the open bill is listed, while
            // labelAdd is 140 = 60 + 80, labelMinus 60 matches the type 1 bill and labelToVIP 80
            // the type 0 bill.
            Bill("100", March, 1, 0, a);
            Bill("100", March, 0, 0, b);
            Bill("100", March, -1, 0, a);
            Bill("100", April, 1, 0, b);
            MemberPaymentForm form = Ui.Show(new MemberPaymentForm("100"));
            ChooseMonth(form, "dateFilterControl1", 2024, 3);
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridViewBalances");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(Money(140), Ui.Get<Label>(form, "labelAdd").Text);
            Assert.Equal(Money(60), Ui.Get<Label>(form, "labelMinus").Text);
            Assert.Equal(Money(80), Ui.Get<Label>(form, "labelToVIP").Text);
            form.Close();
        }

        [Fact]
        public void MemberDepositsShowTheChosenMonthWithTotals()
        {
            AddMember("100");
            AddMember("200");
            // Member 100 has 500 (mode 0) and 50 (mode 3) in March; member 200's deposit and the
            // April one must be left out, giving 2 rows and a total of 550.
            Deposit("100", 500, 0, March);
            Deposit("100", 50, 3, March.AddDays(1));
            Deposit("200", 70, 0, March);
            Deposit("100", 900, 0, April);
            MemberDepositForm form = Ui.Show(new MemberDepositForm("100"));
            Assert.Equal("100", Ui.Get<Label>(form, "labelCardID").Text);
            ChooseMonth(form, "dateFilterControl1", 2024, 3);
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridViewDeposits");
            Assert.Equal(2, grid.Rows.Count);
            // The second row is the mode 3 deposit of 11 March, and its mode column holds the text
            // Deposit.ModeText gives for mode 3.
            Assert.Equal(new Deposit { Mode = 3 }.ModeText, grid.Rows[1].Cells[1].Value);
            string total = Ui.Get<Label>(form, "labelTotal").Text;
            // The total label starts with the overall sum, then holds per-mode sums written as
            // mode text, full-width colon, amount.
            Assert.StartsWith("合计：" + Money(550), total);
            Assert.Contains(new Deposit { Mode = 0 }.ModeText + "：" + Money(500), total);
            form.Close();
        }

        [Fact]
        public void JournalAddsIncomeAndExpenseAndEditsAnEntry()
        {
            // The 2020 entry is already saved when the screen opens, yet after one add the grid
            // holds a single row, so that entry is not among the rows shown.
            Journal(1, "h", 999, 0, new DateTime(2020, 1, 5));
            WasteBookForm2 form = Ui.Show(new WasteBookForm2());
            // Builds the handler for the entry dialog that the income, expense and edit buttons
            // open: it sets amount and remark and presses save, which must close the dialog for
            // Ui.Run to go on.
            Action<Form> fill(decimal amount, string remark)
            {
                return d =>
                {
                    Ui.Get<NumericUpDown>(d, "amountNumericUpDown").Value = amount;
                    Ui.Get<TextBox>(d, "remarkTextBox").Text = remark;
                    Ui.Click(d, "saveButton");
                };
            }
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            // PerformClick blocks until the modal dialog closes, so Ui.Run hands that dialog to
            // the fill handler from a timer tick.
            Ui.Run(() => Ui.Click(form, "incomeButton"), fill(300, "rent in"));
            Assert.Equal(1, grid.Rows.Count);
            Ui.Run(() => Ui.Click(form, "expendButton"), fill(120, "soap"));
            Label totals = Ui.Get<Label>(form, "label2");
            Assert.Equal(2, grid.Rows.Count);
            // Column 2 holds the subject name, 3 the income, 4 the expense and 5 the remark; the
            // income and expense buttons file entries under different subjects.
            Assert.Equal("营业收入", grid.Rows[0].Cells[2].Value);
            Assert.Equal(300m, Cell(grid, 0, 3));
            Assert.Equal("日常开支", grid.Rows[1].Cells[2].Value);
            Assert.Equal(120m, Cell(grid, 1, 4));
            Assert.Equal("soap", grid.Rows[1].Cells[5].Value);
            Assert.Equal("收入合计：" + Money(300) + "    支出合计：" + Money(120), totals.Text);

            // Making a cell of row 1 current selects the expense entry, which the edit button then
            // changes.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Ui.Run(() => Ui.Click(form, "editButton"), fill(150, "soap and towels"));
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(150m, Cell(grid, 1, 4));
            Assert.Equal("soap and towels", grid.Rows[1].Cells[5].Value);
            // Column 0 holds the entry ID; reloading the entry shows the edit kept its type, the
            // same decoded value used for subject 2 in the monthly income test.
            Assert.Equal(TextCodec.DecodeText("d"), new WasteBook(Convert.ToDecimal(grid.Rows[1].Cells[0].Value)).Type);
            // The totals are recomputed after the edit: expense goes from 120 to 150 while income
            // stays 300.
            Assert.Equal("收入合计：" + Money(300) + "    支出合计：" + Money(150), totals.Text);
            form.Close();
        }

        [Fact]
        public void DepositReportListsTheMonthWithTotalsPerMode()
        {
            AddMember("100");
            AddMember("200");
            // March has four deposits over both members, 500, -100, 100 and 50, so the total is
            // 550; the April 800 is left out.
            Deposit("100", 500, 0, March);
            Deposit("100", -100, 1, March.AddDays(1));
            Deposit("200", 100, 2, March.AddDays(1));
            Deposit("100", 50, 3, March.AddDays(2));
            Deposit("200", 800, 0, April);
            DepositDockContent form = Ui.Show(new DepositDockContent());
            ChooseMonth(form, "dateFilterControl1", 2024, 3);
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            Assert.Equal(4, grid.Rows.Count);
            // Row 1 is member 100's -100 mode 1 deposit and row 2 member 200's deposit, both dated
            // the 11th; column 1 is the member ID and column 3 the amount.
            Assert.Equal("200", grid.Rows[2].Cells[1].Value);
            Assert.Equal(-100m, Cell(grid, 1, 3));
            string total = Ui.Get<Label>(form, "label2").Text;
            Assert.StartsWith("合计：" + Money(550), total);
            // A negative amount keeps its sign in its per-mode sum.
            Assert.Contains(new Deposit { Mode = 1 }.ModeText + "：" + Money(-100), total);
            Assert.Contains(new Deposit { Mode = 0 }.ModeText + "：" + Money(500), total);
            form.Close();
        }

        [Fact]
        public void SalaryReportCountsCommissionOfSettledBillsOfTheMonth()
        {
            new Employee { Code = 7, Name = "Li", PostId = 1, Salary = 2000, Bonus = 100, Input = "", Output = "" }.InsertEmployee();
            int eid = new Employee().ExistsEmployeeCode(7);
            // tc has IsTiCheng 1 and bonus 30, plain has IsTiCheng 0 and bonus 50. Only the first
            // bill is both settled and in March; the second is open and the third falls in April.
            SPItems tc = AddItem("tc", 100, 1, 30), plain = AddItem("plain", 40, 0, 50);
            Bill("", March, 0, eid, tc, plain);
            Bill("", March, -1, eid, tc);
            Bill("", April, 0, eid, tc);
            SalaryReportForm form = Ui.Show(new SalaryReportForm());
            Pick(Ui.Get<ComboBox>(form, "comboBox1"), "2024");
            Pick(Ui.Get<ComboBox>(form, "comboBox2"), "3");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            Assert.Equal(1, grid.Rows.Count);
            // Column 0 holds the employee code 7, not the database ID that ExistsEmployeeCode
            // returned.
            Assert.Equal(7, grid.Rows[0].Cells[0].Value);
            // Only the item not marked as earning no commission counts.
            Assert.Equal(50m, Cell(grid, 0, 3));
            // 2150 is salary 2000 plus bonus 100 plus the 50 commission; the open bill and the
            // April bill add nothing.
            Assert.Equal(2150m, Cell(grid, 0, 8));
            form.Close();
        }

        [Fact]
        public void MonthlyIncomeAddsCashBillsTopUpsAndJournalByMonth()
        {
            AddMember("100");
            SPItems a = AddItem("a", 80, 0, 0), b = AddItem("b", 60, 0, 0);
            // In March: a cash bill (type 0) of 80, a card bill (type 1) of 60, an open bill of
            // 80, a 500 top-up, a 50 mode 3 deposit, journal income 200 and expense 70; April has
            // one 100 top-up.
            Bill("100", March, 0, 0, a);
            Bill("100", March, 1, 0, b);
            Bill("100", March, -1, 0, a);
            Deposit("100", 500, 0, March);
            Deposit("100", 50, 3, March);
            Deposit("100", 100, 0, April);
            Journal(1, "h", 200, 0, March);
            Journal(2, TextCodec.DecodeText("d"), 0, 70, March);
            MonthlyIncomeForm form = Ui.Show(new MonthlyIncomeForm());
            Pick(Ui.Get<ComboBox>(form, "comboBox1"), "2024");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            Assert.Equal(12, grid.Rows.Count);
            // Row 2 is March. It expects cash bills 80, top-ups 500, journal income 200, journal
            // expense 70 and a total of 710 = 80 + 500 + 200 - 70, so the card bill, the open bill
            // and the mode 3 deposit are not counted.
            decimal[] march = { 80, 500, 200, 70, 710 };
            for (int c = 0; c < march.Length; c++) Assert.Equal(march[c], Cell(grid, 2, c + 1));
            // April's total is its single 100 top-up, and January's is 0.
            Assert.Equal(100m, Cell(grid, 3, 5));
            Assert.Equal(0m, Cell(grid, 0, 5));
            // The year total 810 is March's 710 plus April's 100.
            Assert.Equal("全年合计：" + Money(810), Ui.Get<Label>(form, "label2").Text);
            form.Close();
        }
    }
}
