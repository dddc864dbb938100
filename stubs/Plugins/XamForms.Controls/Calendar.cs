// Stand-in of the NuGet package XamForms.Controls.Calendar: a month calendar where the user picks a
// day between MinDate and MaxDate. The phone stand-in shows it and calls SendDateClick when the
// user picks a day.
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace XamForms.Controls
{
    public class DateTimeEventArgs : EventArgs
    {
        public DateTimeEventArgs(DateTime date)
        {
            DateTime = date;
        }

        public DateTime DateTime { get; }
    }

    /// <summary>A day drawn in its own colours.</summary>
    public class SpecialDate
    {
        public SpecialDate(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; }
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
    }

    public class Calendar : View
    {
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public DayOfWeek StartDay { get; set; }
        /// <summary>First month shown.</summary>
        public DateTime StartDate { get; set; } = DateTime.Today;
        public DateTime? MinDate { get; set; }
        public DateTime? MaxDate { get; set; }
        public bool DisableDatesLimitToMaxMinRange { get; set; }
        public Color DisabledBackgroundColor { get; set; }
        public Color DisabledTextColor { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color SelectedBorderColor { get; set; }
        public Color TitleLabelTextColor { get; set; }

        public DateTime? SelectedDate { get; set; }

        public List<DateTime> SelectedDates { get; } = new List<DateTime>();

        public List<SpecialDate> SpecialDates { get; } = new List<SpecialDate>();

        /// <summary>The user tapped a day; the selection is already updated.</summary>
        public event EventHandler<DateTimeEventArgs> DateClicked;

        /// <summary>Tells the calendar that SpecialDates changed, so it shows them anew.</summary>
        public void RaiseSpecialDatesChanged()
        {
            OnPropertyChanged(nameof(SpecialDates));
        }

        /// <summary>
        /// The user tapped a day: a day before MinDate or after MaxDate cannot be tapped (false);
        /// otherwise tapping selects the day, or clears it when it was selected, and raises
        /// DateClicked.
        /// </summary>
        public bool SendDateClick(DateTime date)
        {
            date = date.Date;
            if (MinDate.HasValue && date < MinDate.Value.Date || MaxDate.HasValue && date > MaxDate.Value.Date)
            {
                return false;
            }
            if (SelectedDates.Contains(date))
            {
                SelectedDates.Clear();
                SelectedDate = null;
            }
            else
            {
                SelectedDates.Clear();
                SelectedDates.Add(date);
                SelectedDate = date;
            }
            OnPropertyChanged(nameof(SelectedDate));
            DateClicked?.Invoke(this, new DateTimeEventArgs(date));
            return true;
        }
    }
}
