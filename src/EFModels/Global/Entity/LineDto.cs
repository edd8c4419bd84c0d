/*
 * Line subclass that adds display strings built from the line fields.
 */
using System;
using System.Globalization;

namespace td_timetable_lib.EFModels.Global.Entity
{
    public class LineDto :Line
    {
        /// <summary>
        /// Cutoff date: any ValidTo on or after 1 January 2074 is shown as "&gt;&gt;" instead of a
        /// date.
        /// </summary>
        private readonly DateTime _date = new DateTime(2074, 1, 1);

        /// <summary>
        /// With NumberText "12", Name "Centre" and ValidTo 2080-05-01, this yields "12 Centre
        /// &lt;ValidFrom&gt; - &gt;&gt;".
        /// </summary>
        public string LineWithName { get { return $"{NumberText} {Name} {FormatDateOnly(ValidFrom)} - {FormatDateOnly(ValidTo)}"; } }
        public string ValidToFormated
        {
            get
            {
                return FormatDateOnly(ValidTo);
            }
        }

        /// <summary>
        /// Checks run in order: a missing value gives an empty string, a date at or past the cutoff
        /// gives "&gt;&gt;", and any other date uses the current culture's short date pattern, so
        /// the output changes with the thread culture.
        /// </summary>
        public string FormatDateOnly(DateOnly? dateOnly)
        {
            if (!dateOnly.HasValue)
            {
                return "";
            }
            if (dateOnly.Value >= DateOnly.FromDateTime(_date.Date))
            {
                return ">>";
            }

            return dateOnly.Value.ToString("d", CultureInfo.CurrentCulture);
        }
    }
}
