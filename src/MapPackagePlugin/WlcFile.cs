/*
 * Stores a validity period, writes it as year-less "MM-dd(HH:mm:ss)" text in invariant culture,
 * and reads that text back into a new WlcFile. The same text also serves as the equality key when
 * filtering lists for duplicates. The parsers read date and time fields at fixed character
 * offsets, so the format strings and the parsers have to change together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MapPackagePlugin {
    public class WlcFile {
        public string Path { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// Returns wlc in timespan where date is doubled. 
        /// Input: 2015-09-10 08:00:08 2015-10-12 10:00:00
        /// Output: 09-10(08:00:08) - 10-12(10:00:00)   |   09-10(08:00:08) - 10-12(10:00:00)
        /// </summary>
        public string Format_timespan_info_doubled() {
            // Both halves are built from the same two dates, so the text after the bar always
            // repeats the text before it.
            return ValidFrom.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture) + " - " +
                   ValidTo.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture) + "   |   " +
                   ValidFrom.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture) + " - " +
                   ValidTo.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns wlc in timespan format. 
        /// Input: 2015-09-10 08:00:08 2015-10-12 10:00:00
        /// Output: 09-10(08:00:08) - 10-12(10:00:00)
        /// </summary>
        public string Format_timespan_info() {
            // This exact text, with seconds but no year, is the equality key in
            // GetDistinctWlcFiles and IsDistinct.
            return ValidFrom.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture) + " - " +
                   ValidTo.ToString("MM-dd(HH:mm:ss)", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns wlc in timespan format. 
        /// Input: 2015-09-10 08:00:08 2015-10-12 10:20:50
        /// Output: 09-10(08:00) - 10-12(10:20)
        /// </summary>
        public string Format_timespan_info_minutes()
        {
            // Without seconds the text is only 12 characters per date, so it must be read by
            // Parse_timespan_info_minutes; Parse_timespan_info would call Substring(12, 2) past
            // its end.
            return ValidFrom.ToString("MM-dd(HH:mm)", CultureInfo.InvariantCulture) + " - " +
                   ValidTo.ToString("MM-dd(HH:mm)", CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Parse timespan information.
        /// Required to parse, becouse it always raises exception:
        /// "String was not recognized as a valid DateTime."
        /// The difference between parsed and formated file is in
        /// distinction between "60" (second) and "1" (day).
        /// </summary>
        public WlcFile Parse_timespan_info(string widgetInfo, string format) {
            // Splitting "09-10(08:00:08) - 10-12(10:00:00)" on spaces gives parts[0] =
            // "09-10(08:00:08)", parts[1] = "-" and parts[2] = "10-12(10:00:00)"; in doubled text
            // the half after the bar falls at later indexes and is never read.
            string[] parts = widgetInfo.Split(' ');
            WlcFile wlcFile = new WlcFile();
            // Any format other than "doubled" takes the year from this instance's own ValidFrom
            // and ValidTo, so the caller must already hold dates in the intended years; "doubled"
            // uses the current year for both ends.
            if (format == "doubled") {
                // Only the "MM-dd" prefix is parsed, for example "2015-09-10", giving midnight;
                // the time is added afterwards.
                wlcFile.ValidFrom = DateTime.Parse(DateTime.Now.Year + "-" + parts[0].Substring(0, 5));
                wlcFile.ValidTo = DateTime.Parse(DateTime.Now.Year + "-" + parts[2].Substring(0, 5));
            }
            else {
                wlcFile.ValidFrom = DateTime.Parse(ValidFrom.Year + "-" + parts[0].Substring(0, 5));
                wlcFile.ValidTo = DateTime.Parse(ValidTo.Year + "-" + parts[2].Substring(0, 5));
            }

            // The time is read at fixed offsets: hours at 6-7, minutes at 9-10 and seconds at
            // 12-13, so "09-10(08:00:08)" adds 8 h, 0 min and 8 s.
            wlcFile.ValidFrom = wlcFile.ValidFrom.AddHours(Convert.ToInt32(parts[0].Substring(6, 2))).AddMinutes(Convert.ToInt32(parts[0].Substring(9, 2))).AddSeconds(Convert.ToInt32(parts[0].Substring(12, 2)));
            wlcFile.ValidTo = wlcFile.ValidTo.AddHours(Convert.ToInt32(parts[2].Substring(6, 2))).AddMinutes(Convert.ToInt32(parts[2].Substring(9, 2))).AddSeconds(Convert.ToInt32(parts[2].Substring(12, 2)));

            return wlcFile;
        }

        /// <summary>
        /// Parse timespan infromation with minutes.
        /// </summary>
        public WlcFile Parse_timespan_info_minutes(string widgetInfo, string format) {
            string[] parts = widgetInfo.Split(' ');
            WlcFile wlcFile = new WlcFile();
            if (format == "doubled") {
                wlcFile.ValidFrom = DateTime.Parse(DateTime.Now.Year + "-" + parts[0].Substring(0, 5));
                wlcFile.ValidTo = DateTime.Parse(DateTime.Now.Year + "-" + parts[2].Substring(0, 5));
            }
            else {
                wlcFile.ValidFrom = DateTime.Parse(ValidFrom.Year + "-" + parts[0].Substring(0, 5));
                wlcFile.ValidTo = DateTime.Parse(ValidTo.Year + "-" + parts[2].Substring(0, 5));
            }

            // The offsets match Parse_timespan_info but stop at minutes, so "10-12(10:20)" adds 10
            // h and 20 min.
            wlcFile.ValidFrom = wlcFile.ValidFrom.AddHours(Convert.ToInt32(parts[0].Substring(6, 2))).AddMinutes(Convert.ToInt32(parts[0].Substring(9, 2)));
            wlcFile.ValidTo = wlcFile.ValidTo.AddHours(Convert.ToInt32(parts[2].Substring(6, 2))).AddMinutes(Convert.ToInt32(parts[2].Substring(9, 2)));

            return wlcFile;
        }

        /// <summary>
        /// Keeps the first element of each matching span text, in input order; Path and year are
        /// not compared, so spans that differ only in these count as duplicates.
        /// </summary>
        public static IEnumerable<WlcFile> GetDistinctWlcFiles(IEnumerable<WlcFile> wlcFiles) {
            List<WlcFile> distinctList = new List<WlcFile>();
            foreach (WlcFile element in wlcFiles) {
                if (!distinctList.Exists(x => x.Format_timespan_info() == element.Format_timespan_info())) {
                    distinctList.Add(element);
                }
            }
            return distinctList;
        }

        /// <summary>
        /// An element is kept only if its whole span fits inside the window and its span text is
        /// not already present.
        /// </summary>
        public static IEnumerable<WlcFile> GetDistinctWlcFilesInVisibleRange(IEnumerable<WlcFile> wlcFiles, DateTime validFrom, DateTime validTo) {
            List<WlcFile> distinctList = new List<WlcFile>();
            foreach (WlcFile element in wlcFiles) {
                if (IsInRange(element, validFrom, validTo) && IsDistinct(element, distinctList))
                    distinctList.Add(element);
            }
            return distinctList;
        }

        private static bool IsInRange(WlcFile element, DateTime min, DateTime max) {
            // Both bounds are inclusive: a span from 08:00 to 12:00 passes for a window of
            // 08:00–12:00 but fails for 09:00–12:00.
            return element.ValidFrom >= min && element.ValidTo <= max;
        }

        private static bool IsDistinct(WlcFile element, List<WlcFile> distinctList) {
            // This check scans the whole result list for each element, so the filtering time grows
            // quadratically with the input size.
            return !distinctList.Exists(x => x.Format_timespan_info() == element.Format_timespan_info());
        }
    }
}
