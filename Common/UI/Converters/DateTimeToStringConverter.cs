/*
 * Formats a DateTime as relative text, testing in order: default-like ticks return Default, under
 * 15 minutes "a moment ago", 1 to 5 whole hours, same day, yesterday, exactly seven days back,
 * then whole-day counts.
 */
using System;
using Windows.UI.Xaml.Data;
using Common.Extensions;
using Common.Utils;

namespace Common.UI.Converters
{
    public class DateTimeToStringConverter : IValueConverter
    {
        public string Format { get; set; }
        public string Default { get; set; }

        public DateTimeToStringConverter()
        {
            this.Format = "d MMM";
        }

        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            var date = (DateTime)value;

            if (date.Ticks < 1)
            {
                return Default;
            }

            var diff = DateTimeHelper.Now - date;

            if (diff.TotalMinutes < 15)
            {
                return "a moment ago";
            }

            // Floor means 90 minutes gives 1; an age under an hour (0) or of 6 or more hours skips
            // this branch and falls through to the calendar-day checks.
            var hours = (int)Math.Floor(diff.TotalHours);
            if (hours < 6 && hours > 0)
            {
                return String.Format("{0} hours ago", hours);
            }

            // This catches 15–59 minutes and 6+ hours on the same calendar day.
            if (date.Date == DateTimeHelper.Now.Date)
            {
                return "TODAY";
            }

            if (date.Date == DateTimeHelper.Yesterday.Date)
            {
                return "YESTERDAY";
            }

            if (date.Date == DateTimeHelper.Now.AddDays(-7).Date)
            {
                return "A WEEK AGO";
            }

            // Both sides use the Date part, so this counts whole calendar days.
            var delta = DateTimeHelper.Now.Date - date.Date;
            var deltaString = string.Format("{0} days ago", delta.TotalDays);

            if (delta.TotalDays < 7)
            {
                return deltaString;
            }

            if (string.IsNullOrWhiteSpace(this.Format))
            {
                return deltaString;
            }

            // Ages of seven days or more get the formatted date ("d MMM" by default) before the
            // count, as in "date, 20 days ago".
            return string.Format("{0}, {1}", date.ToString(this.Format), deltaString);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
