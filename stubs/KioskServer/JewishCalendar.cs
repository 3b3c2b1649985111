/*
 * STAND-IN date rules of the kiosk server stand-in: the weekly portion of the coming Shabbat and
 * the current or next holiday, worked out from the date with .NET's HebrewCalendar (Israel's
 * reading cycle; the joined portions are taken in a fixed order, so in rare years the count can
 * differ by a week from the printed calendars).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace KioskServer
{
    static class JewishCalendar
    {
        static readonly HebrewCalendar Hc = new HebrewCalendar();
        // Portions that may be read together, first the ones joined most often.
        static readonly int[] Joinable = { 42, 22, 27, 29, 32 };

        /// <summary>
        /// The date of a day given in the months of a common year (Tishrei = 1, Adar = 6,
        /// Nisan = 7); in a leap year Adar stands for Adar II.
        /// </summary>
        public static DateTime HebrewDate(int year, int month, int day)
        {
            if (Hc.IsLeapYear(year) && month >= 6) month++;
            return Hc.ToDateTime(year, month, day, 0, 0, 0, 0);
        }

        static bool IsHoliday(DateTime d)
        {
            int y = Hc.GetYear(d);
            DateTime pesach = HebrewDate(y, 7, 15);
            return (d >= pesach && d <= pesach.AddDays(6)) || d == HebrewDate(y, 9, 6);
        }

        /// <summary>
        /// The number (1 to 54) of the portion read on the coming Shabbat.
        /// </summary>
        public static int ParashaNumber(DateTime today)
        {
            DateTime shabbat = today.Date.AddDays(((int)DayOfWeek.Saturday - (int)today.DayOfWeek + 7) % 7);
            int year = Hc.GetYear(shabbat);
            if (shabbat <= HebrewDate(year, 1, 22)) return shabbat < HebrewDate(year, 1, 10) ? 52 : 53;

            DateTime start = HebrewDate(year, 1, 22).AddDays(1);
            while (start.DayOfWeek != DayOfWeek.Saturday) start = start.AddDays(1);
            DateTime end = HebrewDate(year + 1, 1, 1);
            List<DateTime> readings = new List<DateTime>();
            for (DateTime d = start; d < end; d = d.AddDays(7))
                if (!IsHoliday(d)) readings.Add(d);

            // Portions 1 to 51 (Vayelech is taken with Nitzavim), joined until they fit.
            List<int> portions = Enumerable.Range(1, 51).ToList();
            foreach (int p in Joinable.Take(Math.Max(0, 51 - readings.Count))) portions.Remove(p + 1);

            int i = readings.FindIndex(d => d >= shabbat);
            return i < 0 || i >= portions.Count ? 51 : portions[i];
        }

        /// <summary>
        /// The holiday that is on now or comes next: the first whose date is at most a week ago.
        /// </summary>
        public static string CurrentMoed(DateTime today, IEnumerable<Tuple<string, int, int>> holidays)
        {
            int year = Hc.GetYear(today);
            return holidays
                .SelectMany(h => new[] { year, year + 1 }.Select(y => Tuple.Create(h.Item1, HebrewDate(y, h.Item2, h.Item3))))
                .Where(h => h.Item2 >= today.Date.AddDays(-7))
                .OrderBy(h => h.Item2)
                .Select(h => h.Item1)
                .FirstOrDefault() ?? "";
        }
    }
}
