namespace QuaroRo.Business.Logical
{
    /// <summary>
    /// 结算方式说明
    /// </summary>
    public class MoneyModeString
    {
        /// <summary>
        /// 已结算单据备注的开头
        /// </summary>
        public static string MoneyModeStringDefault = "结算：";
    }
}
