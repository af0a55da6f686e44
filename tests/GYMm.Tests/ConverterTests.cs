using System;
using Common.UI.Converters;
using Common.Utils;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Xunit;

namespace GYMm.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Every call passes object as the target type, no parameter and "en", so each test varies
        /// only the value and the converter's own properties.
        /// </summary>
        private static object Convert(IValueConverter converter, object value)
        {
            return converter.Convert(value, typeof(object), null, "en");
        }

        [Fact]
        public void Date_time_delta_names_the_time_since()
        {
            var converter = new DateTimeDeltaConverter();
            // Offsets come from one reading of now. The test expects 4.5 minutes as "5 minutes
            // ago", 3.5 days as "4 days ago" and 20 days as "3 weeks ago".
            var now = DateTimeHelper.Now;

            Assert.Null(Convert(converter, null));
            Assert.Equal("a moment ago", Convert(converter, now.AddSeconds(-20)));
            Assert.Equal("5 minutes ago", Convert(converter, now.AddMinutes(-4.5)));
            Assert.Equal("3 hours ago", Convert(converter, now.AddHours(-2.5)));
            Assert.Equal("4 days ago", Convert(converter, now.AddDays(-3.5)));
            Assert.Equal("3 weeks ago", Convert(converter, now.AddDays(-20)));
            // Sixty days is expected as the fixed "long ago" text instead of a count.
            Assert.Equal("long ago", Convert(converter, now.AddDays(-60)));
        }

        [Fact]
        public void Date_time_to_string_names_the_day()
        {
            var converter = new DateTimeToStringConverter { Default = "never" };
            var now = DateTimeHelper.Now;
            var halfHourAgo = now.AddMinutes(-30);

            // A default DateTime counts as no date and yields Default.
            Assert.Equal("never", Convert(converter, new DateTime()));
            Assert.Equal("a moment ago", Convert(converter, now.AddMinutes(-10)));
            Assert.Equal("3 hours ago", Convert(converter, now.AddHours(-3.2)));
            // Thirty minutes ago can fall on the previous day just after midnight, so the expected
            // label is chosen by comparing the two dates.
            Assert.Equal(halfHourAgo.Date == now.Date ? "TODAY" : "YESTERDAY", Convert(converter, halfHourAgo));
            Assert.Equal("YESTERDAY", Convert(converter, now.AddDays(-1)));
            Assert.Equal("A WEEK AGO", Convert(converter, now.AddDays(-7)));
            Assert.Equal("3 days ago", Convert(converter, now.AddDays(-3)));
            // With the default Format the day and short month come before the relative text; an
            // empty Format leaves only "20 days ago".
            Assert.Equal(now.AddDays(-20).ToString("d MMM") + ", 20 days ago", Convert(converter, now.AddDays(-20)));
            converter.Format = "";
            Assert.Equal("20 days ago", Convert(converter, now.AddDays(-20)));
        }

        [Fact]
        public void Interval_to_visibility_shows_the_rest_timer_within_the_interval()
        {
            var converter = new IntervalToVisibilityConverter();

            Assert.Equal(Visibility.Collapsed, Convert(converter, null));
            Assert.Equal(Visibility.Visible, Convert(converter, TimeSpan.FromMinutes(5)));
            // One minute past the limit, 31 minutes, must collapse, while 5 minutes shows.
            Assert.Equal(Visibility.Collapsed, Convert(converter, TimeSpan.FromMinutes(DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES + 1)));
        }

        [Fact]
        public void Null_converters_show_or_collapse()
        {
            var collapsed = new NullToCollapsedConverter();
            var visible = new NullToVisibleConverter();

            Assert.Equal(Visibility.Collapsed, Convert(collapsed, null));
            // An empty string counts as null for both converters, while 0 is a value and shows.
            Assert.Equal(Visibility.Collapsed, Convert(collapsed, ""));
            Assert.Equal(Visibility.Visible, Convert(collapsed, "a"));
            Assert.Equal(Visibility.Visible, Convert(collapsed, 0));
            Assert.Equal(Visibility.Visible, Convert(visible, null));
            Assert.Equal(Visibility.Collapsed, Convert(visible, ""));
        }

        [Fact]
        public void Bool_and_string_to_object_pick_their_values()
        {
            var boolean = new BoolToObjectConverter { IfTrue = "yes", IfFalse = "no" };
            var text = new StringToObjectConverter { Default = "no name" };

            // Null is read as false, and a whitespace-only name falls back to Default.
            Assert.Equal("no", Convert(boolean, null));
            Assert.Equal("no", Convert(boolean, false));
            Assert.Equal("yes", Convert(boolean, true));
            Assert.Equal("no name", Convert(text, null));
            Assert.Equal("no name", Convert(text, " "));
            Assert.Equal("Squat", Convert(text, "Squat"));
        }

        [Fact]
        public void Time_span_to_string_gives_minutes_and_seconds()
        {
            var converter = new TimeSpanToStringConverter();

            Assert.Null(Convert(converter, null));
            // Seconds are truncated, not rounded, and total minutes go past 59.
            Assert.Equal("0:07", Convert(converter, TimeSpan.FromSeconds(7.9)));
            Assert.Equal("75:05", Convert(converter, new TimeSpan(1, 15, 5)));
        }

        [Fact]
        public void Number_to_object_compares_with_the_border()
        {
            var converter = new NumberToObjectConverter { Border = 0, IfMore = "more", IfLess = "less", IfEqual = "equal" };

            Assert.Equal("more", Convert(converter, 2.5));
            Assert.Equal("less", Convert(converter, -1));
            Assert.Equal("equal", Convert(converter, 0));
        }
    }
}
