/*
 * Sends text through WeiXin.SendMessage after adding a fixed prompt line, and returns that call's
 * success flag.
 */
using System.Data.SqlClient;

namespace wxmanage.Common
{
    public class SendMsgWX
    {
        /// <summary>
        /// 发送文本内容
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="userkey"></param>
        /// <returns></returns>
        public static bool sendTxtMsg(string msg, string userkey)
        {
            bool rs = false;
            // The prompt goes on a new line after the caller's text; exceptions from SendMessage
            // are not caught here.
            msg += "\n　请任意回复";
            if (WeiXin.SendMessage(msg, userkey))
            {
                rs = true;
            }
            return rs;
        }
    }
}
