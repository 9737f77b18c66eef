/*
 * Unit tests for WlcFile's period text and de-duplication. Each test builds files through one
 * helper that sets only a path and a validity period. The tests then check four things: the three
 * text layouts (with seconds, with minutes, and the seconds layout written twice around a bar),
 * reading those layouts back into dates, keeping the first file of each formatted period, and
 * keeping only files that lie wholly inside a visible range. The layouts carry month, day and time
 * but no year, so several expectations turn on which year a read-back gets.
 */
using System;
using System.Linq;
using Xunit;

namespace MapPackagePlugin.Tests
{
    public class WlcFileTests
    {
        /// <summary>
        /// Path stays null unless given; only the de-duplication tests set it, so they can tell the
        /// kept files apart.
        /// </summary>
        private static WlcFile File(string from, string to, string path = null)
        {
            return new WlcFile { Path = path, ValidFrom = DateTime.Parse(from), ValidTo = DateTime.Parse(to) };
        }

        [Fact]
        public void FormatsThePeriodInAllThreeLayouts()
        {
            var file = File("2015-09-10 08:00:08", "2015-10-12 10:20:50");

            Assert.Equal("09-10(08:00:08) - 10-12(10:20:50)", file.Format_timespan_info());
            Assert.Equal("09-10(08:00) - 10-12(10:20)", file.Format_timespan_info_minutes());
            Assert.Equal("09-10(08:00:08) - 10-12(10:20:50)   |   09-10(08:00:08) - 10-12(10:20:50)",
                file.Format_timespan_info_doubled());
        }

        [Fact]
        public void ReadsThePeriodBackWithTheYearOfThisFileOrOfToday()
        {
            var file = File("2015-09-10 08:00:08", "2016-01-12 10:20:50");

            // With null as the second argument, each end gets its own year back: 2015 for the
            // start and 2016 for the end. So the plain layout read back equals this file's own
            // dates.
            var read = file.Parse_timespan_info(file.Format_timespan_info(), null);
            Assert.Equal(file.ValidFrom, read.ValidFrom);
            Assert.Equal(file.ValidTo, read.ValidTo);

            // With "doubled" as the second argument, both ends take today's year instead: 09-10
            // and 01-12 both land in DateTime.Now.Year, even though the end then falls before the
            // start.
            var doubled = file.Parse_timespan_info(file.Format_timespan_info_doubled(), "doubled");
            Assert.Equal(new DateTime(DateTime.Now.Year, 9, 10, 8, 0, 8), doubled.ValidFrom);
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 12, 10, 20, 50), doubled.ValidTo);

            // A single date with no second half is expected to throw IndexOutOfRangeException
            // rather than give a partial period.
            Assert.Throws<IndexOutOfRangeException>(() => file.Parse_timespan_info("09-10(08:00:08)", null));
        }

        [Fact]
        public void ReadsTheMinutesLayoutBackWithoutSeconds()
        {
            var file = File("2015-09-10 08:00:08", "2015-10-12 10:20:50");

            // The minutes layout drops seconds, so 08:00:08 reads back as 08:00:00 and 10:20:50 as
            // 10:20:00, and the year 2015 comes from the file.
            var read = file.Parse_timespan_info_minutes(file.Format_timespan_info_minutes(), null);

            Assert.Equal(new DateTime(2015, 9, 10, 8, 0, 0), read.ValidFrom);
            Assert.Equal(new DateTime(2015, 10, 12, 10, 20, 0), read.ValidTo);
        }

        [Fact]
        public void KeepsTheFirstFileOfEachFormattedPeriodInOrder()
        {
            var first = File("2015-09-10 08:00:00", "2015-09-11 08:00:00", "a.xml");
            var other = File("2015-09-12 08:00:00", "2015-09-13 08:00:00", "b.xml");
            var samePeriod = File("2015-09-10 08:00:00", "2015-09-11 08:00:00", "c.xml");
            var otherYear = File("2016-09-10 08:00:00", "2016-09-11 08:00:00", "d.xml");

            // c.xml repeats a.xml's period exactly, and d.xml differs only in its year, which the
            // formatted text leaves out. Both are dropped as repeats of a.xml, while b.xml is kept
            // in its input place.
            var distinct = WlcFile.GetDistinctWlcFiles(new[] { first, other, samePeriod, otherYear });

            Assert.Equal(new[] { "a.xml", "b.xml" }, distinct.Select(f => f.Path));
        }

        [Fact]
        public void KeepsOnlyFilesWhollyInsideTheVisibleRange()
        {
            var atBothEnds = File("2015-09-10 00:00:00", "2015-09-20 00:00:00", "ends.xml");
            var inside = File("2015-09-12 00:00:00", "2015-09-13 00:00:00", "inside.xml");
            var repeated = File("2015-09-12 00:00:00", "2015-09-13 00:00:00", "repeated.xml");
            var overlapsStart = File("2015-09-09 00:00:00", "2015-09-11 00:00:00", "start.xml");
            var overlapsEnd = File("2015-09-19 00:00:00", "2015-09-21 00:00:00", "end.xml");

            // The range is 09-10 to 09-20 and both bounds count as inside: ends.xml, touching
            // both, is kept. start.xml and end.xml reach past a bound and are dropped, and
            // repeated.xml goes as a copy of inside.xml's period.
            var visible = WlcFile.GetDistinctWlcFilesInVisibleRange(
                new[] { overlapsStart, atBothEnds, inside, repeated, overlapsEnd },
                new DateTime(2015, 9, 10), new DateTime(2015, 9, 20));

            Assert.Equal(new[] { "ends.xml", "inside.xml" }, visible.Select(f => f.Path));
        }
    }
}
