using System;
using QuaroRo.Business;
using QuaroRo.Business.BaseData;
using QuaroRo.Business.Entity;
using QuaroRo.Business.Table;
using Xunit;

namespace QuaroRo.Tests
{
    public class MemberMoneyTests : TestDb
    {
        private static Member AddMember(string id)
        {
            Member m = new Member { ID = id, Name = "N" + id, CardID = 1, Status = 1 };
            m.InsertMember();
            return m;
        }

        private static void TopUp(string id, decimal money, int mode = 0)
        {
            new Deposit { MemberID = id, Money = money, Mode = mode, Date = DateTime.Now }.InsertDeposit();
            new Member().UpdateBalance(id);
        }

        [Fact]
        public void TopUpRaisesBalance()
        {
            AddMember("100");
            TopUp("100", 1500);
            Assert.Equal(1500m, new Member("100").Balance);
        }
    }
}
