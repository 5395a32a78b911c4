/*
 * Checks members' money operations: top-up with bonus, transfer, refund, card exchange, settling
 * bills and editing them. The business classes are called in the order the screens call them. Each
 * helper writes a record and then calls Member.UpdateBalance, and Settle also calls
 * UpdateLastTime, before a test reads a fresh Member from the database.
 */
using System;
using System.Collections.Generic;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Table;
using Xunit;

namespace QuaroRo.Tests
{
    /// <summary>Members' money, called as the screens call it.</summary>
    public class MemberMoneyTests : TestDb
    {
        internal static Member AddMember(string id, int status = 0)
        {
            Member m = new Member { ID = id, Name = "N" + id, CardID = 1, Status = status };
            m.InsertMember();
            return m;
        }

        internal static string TopUp(string id, decimal money, int mode = 0)
        {
            // InsertDeposit returns the new deposit's ID, which is later used as a bonus deposit's
            // ParentID.
            string depositId = new Deposit { MemberID = id, Money = money, Mode = mode, Date = DateTime.Now }.InsertDeposit();
            new Member().UpdateBalance(id);
            return depositId;
        }

        internal static string MakeBill(string memberId, decimal price, DateTime date)
        {
            SPItems item = new SPItems { Name = "item" + price, UnitPrice = price };
            item.InsertSPItems();
            item.ID = item.ExistsPostName(item.Name);
            Pays pay = new Pays { MemberId = memberId, ClientName = "c", PayDate = date };
            Assert.True(pay.InsertPays(new List<PayDetail> { new PayDetail { SPItem = item, Money = price } }));
            return pay.PayID;
        }

        private static void Settle(string payId, int payType, decimal cash)
        {
            Pays pay = new Pays { PayID = payId, PayType = payType, Cash = cash, Remark = "r" };
            Assert.Equal(1, pay.UpdatePaysOK());
            // The bill is read back so the member and bill date come from the stored record.
            Pays saved = new Pays(payId);
            new Member().UpdateBalance(saved.MemberId);
            new Member().UpdateLastTime(saved.MemberId, saved.PayDate);
        }

        [Fact]
        public void TopUpWithBonusRaisesBalanceByBoth()
        {
            AddMember("100");
            Assert.True(SystemConfig.GetIsDeposit());
            string id = TopUp("100", 2500);
            // The bonus is config 1's value times the whole number of config 0 units in 2500; the
            // expected balance of 2700 means this comes to 200.
            decimal bonus = decimal.Parse(new SystemConfig(1, "").VarValue) * Math.Floor(2500 / decimal.Parse(new SystemConfig(0, "").VarValue));
            // The bonus goes in as a mode 3 deposit linked to the top-up by ParentID, and it is
            // the second row SelectList returns.
            new Deposit { MemberID = "100", Money = bonus, Mode = 3, ParentID = decimal.Parse(id), Date = DateTime.Now }.InsertDeposit();
            new Member().UpdateBalance("100");
            Assert.Equal(2700m, new Member("100").Balance);
            Assert.Equal(decimal.Parse(id), new Deposit().SelectList("100", 0, 0)[1].ParentID);
        }

        [Fact]
        public void TransferMovesMoneyAndNeedsAKnownActiveTarget()
        {
            AddMember("100");
            AddMember("200");
            TopUp("100", 500);
            // ValidateMember gives an empty string for a known member and a non-empty one for an
            // unknown number.
            Assert.NotEqual("", StaticValue.ValidateMember("999"));
            Assert.Equal("", StaticValue.ValidateMember("200"));
            // The outgoing side is negative with mode 1 and the incoming side positive with mode
            // 2. After both balances are recomputed, member 100 has 500 - 200 = 300 and member 200
            // has 200.
            Deposit outgoing = new Deposit { MemberID = "100", Money = -200, Mode = 1, Date = DateTime.Now };
            Assert.True(outgoing.Transfer(new Deposit { MemberID = "200", Money = 200, Mode = 2, Date = DateTime.Now }));
            new Member().UpdateBalance("100");
            new Member().UpdateBalance("200");
            Assert.Equal(300m, new Member("100").Balance);
            Assert.Equal(200m, new Member("200").Balance);
        }

        [Fact]
        public void RefundEmptiesAndClosesTheCard()
        {
            Member m = AddMember("100");
            TopUp("100", 300);
            m = new Member("100");
            // The refund is a mode 4 deposit of minus the whole balance, so the balance recomputes
            // to 300 - 300 = 0.
            Assert.Equal(1, new Deposit { MemberID = "100", Money = -m.Balance, Mode = 4, Date = DateTime.Now }.BackDeposit());
            m.Remark = "refund";
            m.UpdateStatus();
            m.UpdateBalance("100");
            m = new Member("100");
            Assert.Equal(0m, m.Balance);
            Assert.Equal(1, m.Status);
            Assert.Equal("refund", m.Remark);
            // After the status change, SelectList with false no longer finds the member, but with
            // true it does.
            Assert.Empty(new Member().SelectList("100", false));
            Assert.Single(new Member().SelectList("100", true));
        }

        [Fact]
        public void ExchangeMovesTheMemberAndItsRecordsToTheNewNumber()
        {
            Member m = AddMember("100");
            TopUp("100", 300);
            MakeBill("100", 50, DateTime.Now);
            AddMember("300");
            // ExistsMemberCard is non-empty for a number in use (300) and empty for a free one
            // (400).
            Assert.NotEqual("", m.ExistsMemberCard("300"));
            Assert.Equal("", m.ExistsMemberCard("400"));
            // Exchanging to 400 removes member 100 and carries its balance, deposit and bill to
            // 400. Exchanging to 300, which is taken, fails and leaves the balance as it was.
            Assert.True(m.UpdateExchange(m, "400"));
            Assert.Null(new Member("100").ID);
            Assert.Equal(300m, new Member("400").Balance);
            Assert.Single(new Deposit().SelectList("400", 0, 0));
            Assert.Single(new Pays().SelectList("", "400", 0, 0, 0, null, null));
            Assert.False(m.UpdateExchange(new Member("400"), "300"));
            Assert.Equal(300m, new Member("400").Balance);
        }

        [Fact]
        public void BillsSettledInCashByCardAndMixedGiveTheBalanceAndLastVisit()
        {
            AddMember("100");
            TopUp("100", 100);
            DateTime when = new DateTime(2026, 3, 4, 10, 0, 0);
            string cash = MakeBill("100", 30, when);
            // A cash settle (type 0) leaves the card balance at 100 and sets the last visit to the
            // bill's date.
            Settle(cash, 0, 30);
            Assert.Equal(100m, new Member("100").Balance);
            Assert.Equal("2026-03-04 10:00:00", new Member("100").LastTime);
            // A card settle (type 1) takes 40 off the balance: 100 - 40 = 60.
            Settle(MakeBill("100", 40, when), 1, 0);
            Assert.Equal(60m, new Member("100").Balance);
            // Mixed: the cash part is deposited first, then the whole bill is paid from the card.
            string mixed = MakeBill("100", 90, when);
            // 60 + 30 cash top-up = 90, and the 90 bill paid from the card leaves 0.
            TopUp("100", 30);
            Settle(mixed, 1, 30);
            Assert.Equal(0m, new Member("100").Balance);
            // Settling an already settled bill again updates no row, and the balance stays 0.
            Assert.Equal(0, new Pays { PayID = cash, PayType = 1 }.UpdatePaysOK());
            Assert.Equal(0m, new Member("100").Balance);
            // All three bills fall in March 2026 and none in April.
            Assert.Equal(3, new Pays().SelectList("", "100", 2026, 3, 1, null, null).Count);
            Assert.Empty(new Pays().SelectList("", "100", 2026, 4, 0, null, null));
        }

        [Fact]
        public void BillRemarkAndDetailBonusAreSaved()
        {
            string payId = MakeBill("100", 80, DateTime.Now);
            Assert.Equal(1, new Pays { PayID = payId, Remark = "note" }.UpdatePayRemark());
            Assert.Equal("note", new Pays(payId).Remark);
            PayDetail detail = new PayDetail().SelectList(payId)[0];
            // The bill's only detail was 80; setting it to 40 makes the bill's money 40 when read
            // back.
            detail.Bonus = 0.5;
            detail.Money = 40;
            Assert.Equal(1, detail.UpdateDetailBonus());
            Assert.Equal(0.5, new PayDetail(detail.DetailID).Bonus);
            Assert.Equal(40m, new Pays(payId).Money);
        }
    }
}
