/*
 * Extension methods that format a DateTime as year/month/day and 24-hour time, with or without
 * milliseconds.
 */
using System;

namespace D4Viewer.Extension
{
    public static class DateTimeExtension
    {
        public static string ToD4String(this DateTime dt)
        {
            return dt.ToString("yyyy/MM/dd HH:mm:ss.fff");
        }

        public static string ToD4ShofrtString(this DateTime dt)
        {
            return dt.ToString("yyyy/MM/dd HH:mm:ss");
        }
    }
}
