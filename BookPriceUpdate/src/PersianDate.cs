/*
 * Formats the current moment, or a given one, as a Persian-calendar date, either as display text
 * with the time or as a stamp usable in file names.
 */
using System.Globalization;

namespace BookPriceUpdate
{
    public class PersianDate
    {
        public static string GetPersianDateTime()
        {
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            return $"{pc.GetYear(now):0000}/{pc.GetMonth(now):00}/{pc.GetDayOfMonth(now):00}" +
                   $" — {now:HH:mm}";
        }

        public static string GetPersianDateTimeForFileName()
        {
            var pc = new PersianCalendar();
            var now = DateTime.Now;
            // Hyphens replace the slashes and colons used in display text, because those
            // characters are not valid in file names on Windows.
            return $"{pc.GetYear(now):0000}-{pc.GetMonth(now):00}-{pc.GetDayOfMonth(now):00}_{now:HH-mm-ss}";
        }

        public static string GetPersianDate(DateTime date)
        {
            var pc = new PersianCalendar();
            // Invariant culture keeps this formatting independent of the current culture.
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}",
                pc.GetYear(date), pc.GetMonth(date), pc.GetDayOfMonth(date));
        }
    }
}
