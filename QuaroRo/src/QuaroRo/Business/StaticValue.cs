/*
 * Shared helpers. SelectTable is the read path the business classes use: it turns SQLHelper's
 * out-parameter query into a return value. The row-number painter serves grid paint events. The
 * static detail list is a single instance shared across the process and holds the lines of a bill
 * until it is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using QuaroRo.Business.Table;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business
{
    /// <summary>
    /// 全局共用的数据与方法
    /// </summary>
    public class StaticValue
    {
        /// <summary>
        /// 正在开的单据的明细，保存前暂存于此
        /// </summary>
        public static List<PayDetail> g_lstTempPayDetails = new List<PayDetail>();

        /// <summary>
        /// 查询，返回结果表
        /// </summary>
        public static DataTable SelectTable(string sql, params SqlCeParameter[] ps)
        {
            DataTable dt;
            new SQLHelper().ExecuteSql(sql, out dt, ps);
            return dt;
        }

        /// <summary>
        /// 在行头画出行号
        /// </summary>
        public static void ShowRows_DataGridView_RowPostPaint(DataGridView dgv, object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The text box spans the header width minus 4 pixels, so the right-aligned number sits
            // just inside the border. RowIndex counts from zero, so the +1 makes the first row
            // read 1.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle,
                dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 会员能否接受转账：能则返回空串，否则返回原因（此处只查卡号是否存在，卡的状态由调用者再查）
        /// </summary>
        public static string ValidateMember(string id)
        {
            // Success is signalled by the empty string and failure by the message text, so callers
            // test the returned string rather than a flag.
            if (SelectTable("select mid from member where mid=@mid", new SqlCeParameter("@mid", id)).Rows.Count == 0)
            {
                return "会员卡号不存在";
            }
            return "";
        }
    }
}
