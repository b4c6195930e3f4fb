/*
 * Pins DateFunctions formatting: ages in zero-padded units with leading zero units dropped and
 * fractions cut off, and Unix seconds converted both ways and to iCal UTC text.
 */
using System;
using Renravio.Lib;
using Xunit;

namespace AAMon.Tests
{
    public class DateFunctionsTests
    {
        [Fact]
        public void SecondsToAgeDropsLeadingZeroUnits()
        {
            // 90061.4 is 86400 + 3600 + 60 + 1 + 0.4, so every unit shows 01 and the 0.4 is lost.
            Assert.Equal("01d 01h 01m 01s", DateFunctions.secondsToAge(90061.4));
            Assert.Equal("01h 02m 05s", DateFunctions.secondsToAge(3725));
            Assert.Equal("02m 00s", DateFunctions.secondsToAge(120));
            Assert.Equal("07s", DateFunctions.secondsToAge(7.2));
            // 59.6 gives 59s, not 01m 00s, so fractions are truncated rather than rounded.
            Assert.Equal("59s", DateFunctions.secondsToAge(59.6));
            Assert.Equal("59m 59s", DateFunctions.secondsToAge(3599.6));
        }

        [Fact]
        public void TimestampsAreUnixSeconds()
        {
            var time = new DateTime(2024, 1, 2, 3, 4, 5);
            Assert.Equal(1704164645, DateFunctions.DatetimeToTimestamp(time));
            Assert.Equal(time.AddSeconds(0.5), DateFunctions.TimestampToDatetime(1704164645.5));
        }

        [Fact]
        public void SecondsToIcalDropsFractions()
        {
            Assert.Equal("20240102T030405Z", DateFunctions.secondsToIcal(1704164645.9));
        }
    }
}
