/*
 * Checks the business record classes against a new database file for each test, which TestDb
 * points DbConfig at. xUnit builds a new class instance per test, so no test sees another's rows.
 * Several tests rely on rows already in the starting database: a "manager" login, a setting stored
 * under an empty name, and subjects of types 1 and 2.
 */
using System;
using System.Linq;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Entity;
using QuaroRo.Business.Table;
using Xunit;

namespace QuaroRo.Tests
{
    /// <summary>Users, settings, items, staff, salary, journal, and the given entity classes.</summary>
    public class RecordsTests : TestDb
    {
        [Fact]
        public void LoginChecksAndPasswordChangeNeedsTheOldPassword()
        {
            // The seeded user "manager" starts with password "123456".
            EmpMoney users = new EmpMoney();
            Assert.True(users.CheckPass("manager", "123456"));
            Assert.False(users.CheckPass("manager", "x"));
            // ChangePass returns 0 when the old password does not match and leaves the stored
            // password as it was. It returns 1 once the change is saved.
            Assert.Equal(0, users.ChangePass("manager", "x", "new"));
            Assert.Equal(1, users.ChangePass("manager", "123456", "new"));
            Assert.True(users.CheckPass("manager", "new"));
            Assert.False(users.CheckPass("manager", "123456"));
        }

        [Fact]
        public void SettingIsSavedUnderItsNameAndReadBack()
        {
            // UpdateValue finds the row by VarName. The (1, name) constructor reads that same row
            // back.
            new SystemConfig { VarName = "数据库最保留备份份数", VarValue = "9" }.UpdateValue();
            Assert.Equal("9", new SystemConfig(1, "数据库最保留备份份数").VarValue);
            // The empty name gives "100", a value already in the starting database, not the 9
            // saved above.
            Assert.Equal("100", new SystemConfig(1, "").VarValue);
        }

        [Fact]
        public void ItemIsAddedRefusedByNameAndStopped()
        {
            SPItems item = new SPItems { Name = "洗发", Type = 1, UnitPrice = 25 };
            Assert.Equal(1, item.InsertSPItems());
            // ExistsPostName returns the matching item's ID, or 0 when no item has that name.
            int id = item.ExistsPostName("洗发");
            Assert.True(id > 0);
            Assert.Equal(0, item.ExistsPostName("剪发"));
            // With filter 2 and the text "洗", only the new item is listed. Filter 1 with empty
            // text lists nothing here.
            Assert.Single(new SPItems().SelectList(2, "洗", 1));
            Assert.Empty(new SPItems().SelectList(1, "", 1));
            SPItems saved = new SPItems(id);
            // Status is set on a copy loaded by ID, so DownSPItems saves it against a real row.
            saved.Status = 1;
            Assert.Equal(1, saved.DownSPItems());
            // With last argument 1 the stopped item is left out. With 2 it is listed with
            // StatusText "停用".
            Assert.Empty(new SPItems().SelectList(0, "", 1));
            Assert.Equal("停用", new SPItems().SelectList(0, "", 2)[0].StatusText);
        }

        [Fact]
        public void EmployeeCodeIsFoundForDuplicates()
        {
            Employee e = new Employee { Code = 7, Name = "王", PostId = 1, Input = "2026-01-01" };
            e.InsertEmployee();
            // ExistsEmployeeCode returns the ID of the employee holding that code, or 0, as for
            // code 8.
            int id = e.ExistsEmployeeCode(7);
            Assert.True(id > 0);
            Assert.Equal(0, e.ExistsEmployeeCode(8));
            Assert.Equal("王", new Employee(id).Name);
        }

        [Fact]
        public void JournalEntryIsAddedAndEdited()
        {
            new WasteBook { SubjectID = 1, Type = "h", Income = 50, Date = new DateTime(2026, 5, 2, 9, 0, 0), Remark = "a" }.InsertWasteBook();
            // SelectList(2026, 5) matches the entry by the year and month of its Date, so June
            // finds nothing.
            WasteBook entry = new WasteBook().SelectList(2026, 5).Single();
            // SubjectName is expected to equal the name of the first subject that SelectList(2, 0)
            // lists.
            Assert.Equal(new Subject().SelectList(2, 0)[0].Name, entry.SubjectName);
            entry.Income = 70;
            entry.Remark = "b";
            // UpdateExpend saves both Income and Remark. Reloading by ID shows 70 and "b".
            Assert.Equal(1, entry.UpdateExpend());
            WasteBook saved = new WasteBook(entry.ID);
            Assert.Equal(70m, saved.Income);
            Assert.Equal("b", saved.Remark);
            Assert.Empty(new WasteBook().SelectList(2026, 6));
        }

        [Fact]
        public void SubjectIsAddedOnceByName()
        {
            Subject s = new Subject { Name = "退卡", Type = 1 };
            int id = s.InsertSubject();
            Assert.Equal(id, s.ExistsSubjectName("退卡"));
            // A count of 2 means one type-1 subject already existed before this insert.
            Assert.Equal(2, new Subject().SelectList(1, 0).Count);
        }

        [Fact]
        public void RoomsAndBedsKeepTheirStates()
        {
            Room room = new Room { Name = "A", no = "1", rk = "" };
            Assert.Equal(1, room.InsertRoom());
            Assert.True(room.ExistsPostName("A"));
            int roomId = room.SelectList()[0].ID;
            Beds bed = new Beds { Name = "A1", no = "1", rk = "", roomid = roomId };
            bed.Insertbeds();
            // Inserting the same object twice adds two bed rows, which GetbedsNumber counts as 2.
            bed.Insertbeds();
            Assert.Equal(2, new Beds().GetbedsNumber(roomId));
            Beds first = new Beds().SelectList(roomId)[0];
            Assert.Equal(1, new Beds().UpdatebedsState(first.ID, 1));
            Assert.Equal("有客", new Beds(first.ID).stateTxt);
            // With one of the two beds set to state 1, Room.GetbedsNumber gives 1.
            Assert.Equal(1, new Room().GetbedsNumber(roomId));
            Assert.Equal(1, new Room().UpdateRoomState(roomId, 1));
            Assert.Equal("有空位", new Room(roomId).stateTxt);
            Assert.Equal(1, new Beds().Deletebeds(first.ID));
            // The bed is deleted before its room is.
            Assert.Equal(1, new Room().DeleteRoom(roomId));
            Assert.Empty(new Room().SelectList());
        }

        [Fact]
        public void StockMovementsChangeTheAmountAndAreUndone()
        {
            new SPItems { Name = "香皂", Amount = 10 }.InsertSPItems();
            int itemId = new SPItems().ExistsPostName("香皂");
            Assert.True(new Itemskc { ItemID = itemId, type = 1, num = 5 }.Insertkc());
            Assert.True(new Itemskc { ItemID = itemId, type = 2, num = 3 }.Insertkc());
            // Type 1 adds to the stock and type 2 takes from it: 10 + 5 − 3 = 12.
            Assert.Equal(12, new SPItems(itemId).Amount);
            // Item 10's movement is not item 1's.
            for (int i = 2; i <= 10; i++) new SPItems { Name = "皂" + i }.InsertSPItems();
            Assert.True(new Itemskc { ItemID = new SPItems().ExistsPostName("皂10"), type = 2, num = 1 }.Insertkc());
            // The list is filtered to this item, today's date, and type 2, so the movement of
            // "皂10" is not included.
            var moves = new Itemskc().SelectList(itemId, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 2);
            Assert.Equal(3, moves.Single().num);
            // Deleting a movement reverses its effect on Amount: 12 + 3 = 15.
            Assert.True(new Itemskc().deletekc(moves[0].ID));
            Assert.Equal(15, new SPItems(itemId).Amount);
        }

        [Fact]
        public void PointsAreListedAndADuplicateIsFoundByItsStoredTime()
        {
            new Member { ID = "100", Name = "李", Point = 40 }.InsertMember();
            JiFenInfo jf = new JiFenInfo { dmid = "100", jifen = 20, type = "消费", dremark = "" };
            Assert.True(jf.InsertJf());
            JiFenInfo stored = new JiFenInfo().SelectList("李", DateTime.Now.Year, DateTime.Now.Month, 0, "20").Single();
            // zjifen shows the member's stored Point of 40, not the 20 points of this entry.
            Assert.Equal(40, stored.zjifen);
            Assert.True(stored.isjfExists());
            Assert.Equal("李", new JiFenInfo(stored.ID).xm);
            // isjfExists matches on the stored time, so shifting it by one second no longer finds
            // the row.
            stored.jdate = stored.jdate.AddSeconds(1);
            Assert.False(stored.isjfExists());
            Assert.Empty(new JiFenInfo().SelectList("王", 0, 0, 0, "0"));
        }
    }
}
