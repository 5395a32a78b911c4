/*
 * Gives how many days a month has, such as 29 for a leap-year February.
 */
using System;

namespace XLuSharpLibrary.CommonFunction
{
    public class DateTimeClass
    {
        /// <summary>该月的天数</summary>
        public static int GetMonthMaxDay(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }
    }
}
