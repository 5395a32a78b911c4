/*
 * Drives the base-data screens (items, card types, subjects and staff) through their controls,
 * then checks both the grids and what the business classes read back from storage. Small helpers
 * read a grid column as strings, make a row current, and fill and save the item and employee
 * dialogs. Ui.Run takes the action that opens a window and one handler for each window that
 * follows, and returns the titles of the windows it saw. A count of one is therefore the dialog or
 * message alone, and two is the dialog plus a message. Save posts its click with BeginInvoke, so
 * the dialog's handler has returned before any message it raises reaches the next handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using App.Deposits;
using QuaroRo.Business.BaseData;
using Xunit;

namespace App.Tests
{
    public class BaseDataTests : ScreenTest
    {
        static DataGridView Grid(Form form, string grid) => Ui.Get<DataGridView>(form, grid);

        /// <summary>
        /// Each cell goes through Convert.ToString, so a null cell becomes an empty string. The
        /// list keeps the grid's row order.
        /// </summary>
        static List<string> Col(Form form, string grid, int c) =>
            Grid(form, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value)).ToList();

        static void Select(Form form, string grid, int row)
        {
            DataGridView g = Grid(form, grid);
            // Clearing the current cell first makes the next assignment a real change even when
            // that row is already current, so the form's current-row handling runs again and
            // reloads the row.
            g.CurrentCell = null;
            g.CurrentCell = g.Rows[row].Cells[1];
        }

        // Clicks a dialog's save button once the handler has returned (so that a message it shows is
        // handed on in turn); a dialog that stays open (refused, or failed) is then cancelled.
        static void Save(Form f, string button) => f.BeginInvoke((Action)(() =>
        {
            try
            {
                Ui.Click(f, button);
            }
            finally
            {
                // A click that closed the dialog leaves a result other than None. None means the
                // dialog is still open, and Cancel then ends its modal loop so that Ui.Run can
                // return.
                if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
            }
        }));

        // The windows seen while adding an item from the list: the edit dialog, then any message.
        static List<string> AddItem(ItemListForm list, int type, string name, decimal price, bool noDiscount = false, decimal amount = 0, decimal convert = 0) =>
            Ui.Run(() => Ui.Click(list, "addButton"), f =>
            {
                Ui.Get<ComboBox>(f, "comboBox_Type").SelectedIndex = type;
                Ui.Get<CheckBox>(f, "checkBox_IsBonus").Checked = noDiscount;
                // Amount and convert may be given fractions, and the first test expects the stored
                // item to hold the whole number the box shows: 2.6 is stored as 3 and 1.4 as 1.
                Ui.Get<NumericUpDown>(f, "num_Amount").Value = amount;
                Ui.Get<NumericUpDown>(f, "num_Convert").Value = convert;
                Ui.Get<TextBox>(f, "textBox_Name").Text = name;
                Ui.Get<NumericUpDown>(f, "num_UnitPrice").Value = price;
                Save(f, "button_Save");
            });

        /// <summary>
        /// Returns a handler rather than filling the form directly, so it can be passed to Ui.Run
        /// for the dialog that either the add or the edit button opens. Post is a combo index.
        /// </summary>
        static Action<Form> FillEmployee(string code, string name, int post = 1) => f =>
        {
            Ui.Get<TextBox>(f, "codeTxt").Text = code;
            Ui.Get<TextBox>(f, "nameTxt").Text = name;
            Ui.Get<ComboBox>(f, "postComb").SelectedIndex = post;
            Ui.Get<TextBox>(f, "mobieTxt").Text = "13800000000";
            Save(f, "okBt");
        };

        [Fact]
        public void ItemsAddedFromTheListAreListedByTypeWithNumericPrices()
        {
            ItemListForm list = Ui.Show(new ItemListForm());
            // Only the edit dialog's title comes back: no message appeared, so the save was
            // accepted.
            Assert.Single(AddItem(list, 0, "洗发", 30m));
            Assert.Single(AddItem(list, 1, "烫发", 120.5m, true, 2.6m, 1.4m));
            Assert.Equal(new[] { "洗发", "烫发" }, Col(list, "itemsGrid", 1));
            // Column 3 shows the bonus box as text: the item saved with it unchecked shows 是, and
            // the one saved with it checked shows 否.
            Assert.Equal(new[] { "是", "否" }, Col(list, "itemsGrid", 3));
            // Whole-number boxes that were given a fraction keep the number they show.
            SPItems typed = new SPItems(new SPItems().ExistsPostName("烫发"));
            Assert.Equal((3, 1), (typed.Amount, typed.Convert));

            // With the list's type filter at index 2, only 烫发 stays listed, which was added with
            // dialog type index 1.
            Ui.Get<ComboBox>(list, "typeComboBox").SelectedIndex = 2;
            Assert.Equal(new[] { "烫发" }, Col(list, "itemsGrid", 1));
            object shown = Grid(list, "itemsGrid").Rows[0].Cells[2].FormattedValue;
            // The shown price is parsed with the current culture and NumberStyles.Any, so the
            // check holds whatever separator or currency sign the grid's format uses, as long as
            // the number is 120.5.
            Assert.Equal(120.5m, decimal.Parse((string)shown, NumberStyles.Any, CultureInfo.CurrentCulture));
            list.Close();
        }

        [Fact]
        public void ADuplicateItemNameIsRefused()
        {
            ItemListForm list = Ui.Show(new ItemListForm());
            AddItem(list, 0, "洗发", 30m);
            // Two windows come back, the edit dialog and the refusal message: a name already in
            // use is refused even under another type.
            Assert.Equal(2, AddItem(list, 2, "洗发", 50m).Count);
            Assert.Single(new SPItems().SelectList(0, "洗发", 1));
            Assert.Equal(new[] { "洗发" }, Col(list, "itemsGrid", 1));
            list.Close();
        }

        [Fact]
        public void AStoppedItemLeavesTheInUseListAndShowsWithTheStoppedBox()
        {
            ItemListForm list = Ui.Show(new ItemListForm());
            AddItem(list, 0, "洗发", 30m);
            AddItem(list, 0, "护理", 80m);
            Select(list, "itemsGrid", 0);
            // Stopping row 0 (洗发) drops it from the default list of items in use. Ticking the
            // stopped box then lists only the stopped one.
            Ui.Click(list, "toggleStatusButton");
            Assert.Equal(new[] { "护理" }, Col(list, "itemsGrid", 1));

            Ui.Get<CheckBox>(list, "statusCheckBox").Checked = true;
            Assert.Equal(new[] { "洗发" }, Col(list, "itemsGrid", 1));
            list.Close();
        }

        [Fact]
        public void CardTypesAreAddedAndChangedAndAnEmptyNameIsRefused()
        {
            CardListView view = Ui.Show(new CardListView());
            TextBox name = Ui.Get<TextBox>(view, "nameTextBox");
            name.Text = " ";
            // A name of only a space counts as empty: one message appears, and the card count
            // stays at the two types listed before.
            Assert.Single(Ui.Run(() => Ui.Click(view, "addButton")));
            Assert.Equal(2, new Card().SelectList(0).Count);

            name.Text = "银卡";
            Assert.Empty(Ui.Run(() => Ui.Click(view, "addButton")));
            Assert.Equal(new[] { "普通卡", "金卡", "银卡" }, Col(view, "cardGrid", 1));

            // Making row 1 current loads its name into the text box, and saveButton then renames
            // that card in place rather than adding one. Card 2 is expected to be that row.
            Select(view, "cardGrid", 1);
            Assert.Equal("金卡", name.Text);
            name.Text = "钻石卡";
            Ui.Click(view, "saveButton");
            Assert.Equal(new[] { "普通卡", "钻石卡", "银卡" }, Col(view, "cardGrid", 1));
            Assert.Equal("钻石卡", new Card(2).CardName);
            view.Close();
        }

        [Fact]
        public void SubjectsAreAddedAndChangedAndADuplicateNameIsRefused()
        {
            SubjectListForm form = Ui.Show(new SubjectListForm());
            TextBox name = Ui.Get<TextBox>(form, "nameTextBox");
            ComboBox type = Ui.Get<ComboBox>(form, "typeComboBox");
            name.Text = "房租";
            Ui.Get<TextBox>(form, "readmeTextBox").Text = "每月";
            type.SelectedIndex = 0;
            Assert.Empty(Ui.Run(() => Ui.Click(form, "addButton")));
            Subject added = new Subject().SelectList(1, 0).Last();
            Assert.Equal(new object[] { "房租", "每月" }, new object[] { added.Name, added.Readme });
            // The new subject shows as the third grid row, after the two listed before it.
            Assert.Equal("房租", Col(form, "subjectGrid", 1)[2]);

            name.Text = "营业收入";
            // 营业收入 already exists, so one message appears and the count of all subjects stays 3.
            Assert.Single(Ui.Run(() => Ui.Click(form, "addButton")));
            Assert.Equal(3, new Subject().SelectList(0, 0).Count);

            // a subject saved under its own name is no duplicate; its type changes
            Select(form, "subjectGrid", 2);
            type.SelectedIndex = 1;
            Assert.Empty(Ui.Run(() => Ui.Click(form, "saveButton")));
            // Combo index 1 is stored as type 2. Saving under the row's own unchanged name is not
            // counted as a duplicate.
            Assert.Equal(2, new Subject().SelectList(0, added.ID)[0].Type);

            name.Text = "日常开支";
            // Renaming to another subject's name is refused with one message, and the stored name
            // stays 房租.
            Assert.Single(Ui.Run(() => Ui.Click(form, "saveButton")));
            Assert.Equal("房租", new Subject().SelectList(0, added.ID)[0].Name);
            form.Close();
        }

        [Fact]
        public void StaffAreAddedAndEditedFromThePanelAndADuplicateCodeIsRefused()
        {
            StaffPanel panel = Ui.Show(new StaffPanel());
            // Only the employee dialog comes back, so the save was accepted without a message.
            Assert.Single(Ui.Run(() => Ui.Click(panel, "addButton"), FillEmployee("7", "张三")));
            // Grid columns 1, 2, 3 and 5 hold code, name, post name and mobile. The post name is
            // read from Post 1 rather than written out.
            Assert.Equal(new[] { "7", "张三", new Post(1).Name, "13800000000" },
                new[] { 1, 2, 3, 5 }.Select(c => Col(panel, "staffGrid", c)[0]));

            // Code 7 is taken, so the dialog and one message come back.
            Assert.Equal(2, Ui.Run(() => Ui.Click(panel, "addButton"), FillEmployee("7", "李四")).Count);
            // Employee codes are integers, and A7 is refused as well; the last window is expected
            // to be titled 提示.
            Assert.Equal("提示", Ui.Run(() => Ui.Click(panel, "addButton"), FillEmployee("A7", "王五")).Last());
            // Neither refused attempt stored an employee.
            Assert.Single(new Employee().SelectList());

            Select(panel, "staffGrid", 0);
            // Another seeded post, picked while editing, brings its salary and bonus into the form.
            Assert.Single(Ui.Run(() => Ui.Click(panel, "editButton"), FillEmployee("7", "张三丰", 2)));
            Assert.Equal(new[] { "张三丰", new Post(2).Name }, new[] { 2, 3 }.Select(c => Col(panel, "staffGrid", c)[0]));
            Employee edited = new Employee().SelectList()[0];
            // Output is expected to be empty after the edit.
            Assert.Equal((new Post(2).Salary, new Post(2).Bonus, ""), (edited.Salary, edited.Bonus, edited.Output));
            panel.Close();
        }
    }
}
