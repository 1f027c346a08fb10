/*
 * Holds a step size made of a count and a unit, from years down to hundredths of a second, and
 * moves DateTime values by that step. An instance is built directly, copied, picked from the
 * length of a displayed span by a ladder of thresholds, or decoded from a millisecond count by
 * taking the largest unit that divides it evenly. GetFirstTimeStamp aligns a starting tick near a
 * lower bound, and GetNextTimeStamp and GetPrevTimeStamp then walk forward or back by the same
 * step. Value and Unit stay writable, so any later change alters every following step. Static
 * helpers give the localized unit name and the fixed list of counts offered for each unit.
 */
using System;
using System.Globalization;

namespace BriteNo
{
    public class MeanInterval : IEquatable<MeanInterval>
    {
        // Поля

        private int _Value;
        /// <summary>
        /// Together with _Value this is the whole state; for Second100 the count is in hundredths
        /// of a second, so 25 means 250 ms.
        /// </summary>
        private UnitType _Unit;

        public static string GetUnitTypeStr(UnitType unit)
        {
            // Returns null for any enum value outside the seven named units.
            switch (unit) {
                case UnitType.Year:
                    return Properties.Resources.MeanYear;
                case UnitType.Month:
                    return Properties.Resources.MeanMonth;
                case UnitType.Day:
                    return Properties.Resources.MeanDay;
                case UnitType.Hour:
                    return Properties.Resources.MeanHour;
                case UnitType.Minute:
                    return Properties.Resources.MeanMinute;
                case UnitType.Second:
                    return Properties.Resources.MeanSecond;
                case UnitType.Second100:
                    return Properties.Resources.MeanSecond100;
            }

            return null;
        }
        public static int[] GetAvailableValuesForUnit(UnitType unit)
        {
            // A new array is built on each call, so callers may change it freely. The counts for
            // Hour divide 24, those for Minute and Second divide 60, those for Month divide 12 and
            // those for Second100 divide 100, so aligned ticks repeat on the same clock positions
            // within the larger unit.
            switch (unit) {
                case UnitType.Year:
                    return new int[] { 1, 2, 5, 10};
                case UnitType.Month:
                    return new int[] { 1, 2, 3, 4, 6};
                case UnitType.Day:
                    return new int[] { 1, 7};
                case UnitType.Hour:
                    return new int[] { 1, 2, 3, 4, 6, 8, 12 };
                case UnitType.Minute:
                    return new int[] { 1, 2, 3, 4, 5, 10, 15, 20, 30 };
                case UnitType.Second:
                    return new int[] { 1, 2, 3, 4, 5, 10, 15, 20, 30 };
                case UnitType.Second100:
                    return new int[] { 1, 2, 4, 5, 10, 20, 25, 50 };
            }

            // An undefined unit yields an empty array instead of null.
            return new int[0];
        }

        // Конструкторы

        public MeanInterval(int value, UnitType unit) {
            _Value = value;
            _Unit = unit;
        }

        /// <summary>
        /// A null source throws on the first property read.
        /// </summary>
        public MeanInterval(MeanInterval source) {
            _Value = source.Value;
            _Unit = source.Unit;
        }

        public MeanInterval(TimeSpan displayIntervalLength)
        {
            // The branches are tested in order, and each upper bound is exclusive, so the first
            // one that holds wins. Example: a 2-hour span fails every seconds and minutes test and
            // stops at TotalHours < 4, giving 10 seconds. A 10-day span is 240 hours, which is
            // past 210, so TotalDays < 18 gives 30 minutes. Zero or negative spans land in the
            // first branch (20 ms). No branch picks Year, and the longest result is 2 months.
            if (displayIntervalLength.TotalSeconds < 19)
            {
                _Value = 2;
                _Unit = UnitType.Second100;
            }
            else if (displayIntervalLength.TotalSeconds < 38)
            {
                _Value = 5;
                _Unit = UnitType.Second100;
            }
            else if (displayIntervalLength.TotalSeconds < 75)
            {
                _Value = 10;
                _Unit = UnitType.Second100;
            }
            else if (displayIntervalLength.TotalMinutes < 3)
            {
                _Value = 20;
                _Unit = UnitType.Second100;
            }
            else if (displayIntervalLength.TotalMinutes < 6)
            {
                _Value = 50;
                _Unit = UnitType.Second100;
            }
            else if (displayIntervalLength.TotalMinutes < 19)
            {
                _Value = 1;
                _Unit = UnitType.Second;
            }
            else if (displayIntervalLength.TotalMinutes < 38)
            {
                _Value = 2;
                _Unit = UnitType.Second;
            }
            else if (displayIntervalLength.TotalMinutes < 75)
            {
                _Value = 5;
                _Unit = UnitType.Second;
            }
            else if (displayIntervalLength.TotalHours < 4)
            {
                _Value = 10;
                _Unit = UnitType.Second;
            }
            else if (displayIntervalLength.TotalHours < 8)
            {
                _Value = 30;
                _Unit = UnitType.Second;
            }
            else if (displayIntervalLength.TotalHours < 15)
            {
                _Value = 1;
                _Unit = UnitType.Minute;
            }
            else if (displayIntervalLength.TotalHours < 30)
            {
                _Value = 2;
                _Unit = UnitType.Minute;
            }
            else if (displayIntervalLength.TotalHours < 90)
            {
                _Value = 5;
                _Unit = UnitType.Minute;
            }
            else if (displayIntervalLength.TotalHours < 210)
            {
                _Value = 15;
                _Unit = UnitType.Minute;
            }
            else if (displayIntervalLength.TotalDays < 18)
            {
                _Value = 30;
                _Unit = UnitType.Minute;
            }
            else if (displayIntervalLength.TotalDays < 38)
            {
                _Value = 1;
                _Unit = UnitType.Hour;
            }
            else if (displayIntervalLength.TotalDays < 114)
            {
                _Value = 3;
                _Unit = UnitType.Hour;
            }
            else if (displayIntervalLength.TotalDays < 228)
            {
                _Value = 6;
                _Unit = UnitType.Hour;
            }
            else if (displayIntervalLength.TotalDays < 456)
            {
                _Value = 12;
                _Unit = UnitType.Hour;
            }
            else if (displayIntervalLength.TotalDays < 913)
            {
                _Value = 1;
                _Unit = UnitType.Day;
            }
            else if (displayIntervalLength.TotalDays < 4563)
            {
                _Value = 7;
                _Unit = UnitType.Day;
            }
            else if (displayIntervalLength.TotalDays < 22813)
            {
                _Value = 1;
                _Unit = UnitType.Month;
            }
            else
            {
                _Value = 2;
                _Unit = UnitType.Month;
            }
        }

        public MeanInterval(long zoomPrecision) {
            // The argument is read as milliseconds, tried from the largest unit down; a year
            // counts as 365 days and a month as 28 days. The (long) casts keep the year and month
            // products from overflowing int, and the smaller divisors still fit in int. Example:
            // 604,800,000 ms (7 days) is below 28 days, so it becomes Day 7, while 2,419,200,000
            // ms becomes Month 1.
            if (zoomPrecision >= (long)1000 * 60 * 60 * 24 * 365 && zoomPrecision % ((long)1000 * 60 * 60 * 24 * 365) == 0) {
                _Unit = UnitType.Year;
                _Value = (int)(zoomPrecision / ((long)1000 * 60 * 60 * 24 * 365));
                return;
            }
            if (zoomPrecision >= (long)1000 * 60 * 60 * 24 * 28 && zoomPrecision % ((long)1000 * 60 * 60 * 24 * 28) == 0) {
                _Unit = UnitType.Month;
                _Value = (int)(zoomPrecision / ((long)1000 * 60 * 60 * 24 * 28));
                return;
            }
            if (zoomPrecision >= (long)1000 * 60 * 60 * 24 && zoomPrecision % ((long)1000 * 60 * 60 * 24) == 0) {
                _Unit = UnitType.Day;
                _Value = (int)(zoomPrecision / (1000 * 60 * 60 * 24));
                return;
            }
            if (zoomPrecision >= (long)1000 * 60 * 60 && zoomPrecision % ((long)1000 * 60 * 60) == 0) {
                _Unit = UnitType.Hour;
                _Value = (int)(zoomPrecision / (1000 * 60 * 60));
                return;
            }
            if (zoomPrecision >= (long)1000 * 60 && zoomPrecision % ((long)1000 * 60) == 0) {
                _Unit = UnitType.Minute;
                _Value = (int)(zoomPrecision / (1000 * 60));
                return;
            }
            if (zoomPrecision >= (long)1000 && zoomPrecision % ((long)1000) == 0) {
                _Unit = UnitType.Second;
                _Value = (int)(zoomPrecision / (1000));
                return;
            }
            // 1500 ms is not a whole second but divides by 10, so it becomes Second100 150.
            if (zoomPrecision >= (long)10 && zoomPrecision % ((long)10) == 0) {
                _Unit = UnitType.Second100;
                _Value = (int)(zoomPrecision / (10));
                return;
            }
            // Reached only for counts that are not positive multiples of 10; integer division
            // truncates, so 15 gives 1 and any value under 10 gives 0.
            _Unit = UnitType.Second100;
            _Value = (int)(zoomPrecision / (10));
        }

        // Свойства

        public int Value {
            get { return _Value; }
            set { _Value = value; }
        }

        public UnitType Unit {
            get { return _Unit; }
            set { _Unit = value; }
        }

        /// <summary>
        /// True only for units of a day or longer.
        /// </summary>
        public bool CanDYSBeUsed {
            get {
                return Unit == UnitType.Year ||
                       Unit == UnitType.Month ||
                       Unit == UnitType.Day;
            }
        }

        public bool CanHRSBeUsed {
            // True only when the unit is exactly Hour.
            get { return Unit == UnitType.Hour; }
        }

        // Перечисления

        public enum UnitType
        {
            Year,
            Month,
            Day,
            Hour,
            Minute,
            Second,
            /// <summary>
            /// One step of this unit is 10 ms, as the stepping methods multiply Value by 10.
            /// </summary>
            Second100
        }

        // Виртуальные методы

        public bool Equals(MeanInterval other) {
            // Compares both fields as stored, so Month 12 and Year 1 count as different intervals.
            if (other == null) {
                return false;
            }

            return (other.Value == Value && other.Unit == Unit);
        }

        public override string ToString() {
            if (Unit == UnitType.Year) {
                return Value + " " + Properties.Resources.Years;
            } else if (Unit == UnitType.Month) {
                return Value + " " + Properties.Resources.Months;
            } else if (Unit == UnitType.Day && Value == 7) {
                // Only a count of exactly 7 days is shown as weeks, so the text reads as one week;
                // other day counts fall to the next branch.
                return (Value / 7) + " " + Properties.Resources.Weeks;
            } else if (Unit == UnitType.Day) {
                return Value + " " + Properties.Resources.Days;
            } else if (Unit == UnitType.Hour) {
                return Value + " " + Properties.Resources.Hours;
            } else if (Unit == UnitType.Minute) {
                return Value + " " + Properties.Resources.Minutes;
            } else if (Unit == UnitType.Second) {
                return Value + " " + Properties.Resources.Seconds;
            } else {
                // Covers Second100 and any undefined unit, converting hundredths to milliseconds,
                // e.g. Value 5 prints 50.
                return (Value * 10) + " " + Properties.Resources.Milliseconds;
            }
        }

        // Методы

        public DateTime GetFirstTimeStamp(DateTime lowerBound) {
            // Each case starts at the lower bound truncated to the next larger unit and then
            // advances while one more step would still fall strictly before lowerBound. The result
            // is therefore the last tick whose next tick is at or after lowerBound. When
            // lowerBound sits exactly on a tick, the tick before it is returned. Example: hour
            // step 1 and lowerBound 03:00 advance from midnight to 02:00 and stop, since 03:00 is
            // not less than 03:00.
            DateTime result;
            switch (Unit) {
                case UnitType.Year:
                    // Years are counted from a fixed base of 1 January 1980, so multi-year ticks
                    // share that phase across calls. An earlier lowerBound never enters the loop
                    // and keeps this base date.
                    result = new DateTime(1980, 1, 1);
                    while (result.AddYears(Value) < lowerBound) {
                        result = result.AddYears(Value);
                    }
                    break;
                case UnitType.Month:
                    // Starting on the 1st of January means AddMonths never has to clamp a day of
                    // the month.
                    result = new DateTime(lowerBound.Year, 1, 1);
                    while (result.AddMonths(Value) < lowerBound) {
                        result = result.AddMonths(Value);
                    }
                    break;
                case UnitType.Day:
                    // The difference of the two DayOfWeek values plus 7, mod 7, gives how many
                    // days to go back to the start of the current week. Example: with Monday first
                    // and a Wednesday bound, (3 - 1 + 7) % 7 = 2. With Monday first and a Sunday
                    // bound, (0 - 1 + 7) % 7 = 6. The week start comes from the current culture,
                    // so results change with the thread's culture.
                    DayOfWeek currentDayOfWeek = lowerBound.DayOfWeek;
                    DayOfWeek firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                    result = lowerBound.AddDays(-1 * (((currentDayOfWeek - firstDayOfWeek) + 7) % 7)).Date;
                    while (result.AddDays(Value) < lowerBound) {
                        result = result.AddDays(Value);
                    }
                    break;
                case UnitType.Hour:
                    // Starting at midnight of lowerBound's own day makes hour ticks restart at
                    // 00:00 each day and never carries a phase over from the day before.
                    result = new DateTime(lowerBound.Year, lowerBound.Month, lowerBound.Day);
                    while (result.AddHours(Value) < lowerBound) {
                        result = result.AddHours(Value);
                    }
                    break;
                case UnitType.Minute:
                    result = new DateTime(lowerBound.Year, lowerBound.Month, lowerBound.Day, lowerBound.Hour, 0, 0);
                    while (result.AddMinutes(Value) < lowerBound) {
                        result = result.AddMinutes(Value);
                    }
                    break;
                case UnitType.Second:
                    result = new DateTime(lowerBound.Year, lowerBound.Month, lowerBound.Day, lowerBound.Hour, lowerBound.Minute, 0);
                    while (result.AddSeconds(Value) < lowerBound) {
                        result = result.AddSeconds(Value);
                    }
                    break;
                case UnitType.Second100:
                    // Milliseconds are dropped here, so hundredth ticks are counted from the start
                    // of lowerBound's second.
                    result = new DateTime(lowerBound.Year, lowerBound.Month, lowerBound.Day, lowerBound.Hour, lowerBound.Minute, lowerBound.Second);
                    while (result.AddMilliseconds(10 * Value) < lowerBound) {
                        result = result.AddMilliseconds(10 * Value);
                    }
                    break;
                default:
                    result = lowerBound;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Advances by one full step; an undefined unit returns the input unchanged. AddMonths and
        /// AddYears clamp to the last valid day, so a step from 31 January by one month lands on
        /// the last day of February.
        /// </summary>
        public DateTime GetNextTimeStamp(DateTime currentTimeStamp) {
            switch (Unit) {
                case UnitType.Year:
                    return currentTimeStamp.AddYears(Value);
                case UnitType.Month:
                    return currentTimeStamp.AddMonths(Value);
                case UnitType.Day:
                    return currentTimeStamp.AddDays(Value);
                case UnitType.Hour:
                    return currentTimeStamp.AddHours(Value);
                case UnitType.Minute:
                    return currentTimeStamp.AddMinutes(Value);
                case UnitType.Second:
                    return currentTimeStamp.AddSeconds(Value);
                case UnitType.Second100:
                    return currentTimeStamp.AddMilliseconds(Value * 10);
                default:
                    return currentTimeStamp;
            }
        }

        /// <summary>
        /// Mirror of GetNextTimeStamp with the count negated. Because month and year steps clamp
        /// the day, a forward step followed by a backward step may not return the starting value.
        /// </summary>
        public DateTime GetPrevTimeStamp(DateTime currentTimeStamp) {
            switch (Unit) {
                case UnitType.Year:
                    return currentTimeStamp.AddYears(-Value);
                case UnitType.Month:
                    return currentTimeStamp.AddMonths(-Value);
                case UnitType.Day:
                    return currentTimeStamp.AddDays(-Value);
                case UnitType.Hour:
                    return currentTimeStamp.AddHours(-Value);
                case UnitType.Minute:
                    return currentTimeStamp.AddMinutes(-Value);
                case UnitType.Second:
                    return currentTimeStamp.AddSeconds(-Value);
                case UnitType.Second100:
                    return currentTimeStamp.AddMilliseconds(-Value * 10);
                default:
                    return currentTimeStamp;
            }
        }
    }
}
