/*
 * Tests the alarm-events view model against the shared site database: each test clears it, adds
 * alarms or devices through the fixture, then checks which event ids a built query lists and in
 * what order. The acknowledge-all and clear-all constructor acts on the alarms of the search run
 * just before it, so that test runs Listed first. SiteAccess.Connection is static, so the test
 * that swaps in a wrong password restores it in a finally block.
 */
using System;
using System.Linq;
using Xunit;

namespace TeltaTec.Tests
{
    /// <summary>
    /// Tests in the site collection share one SiteDatabase fixture, and xUnit runs a collection's
    /// tests one at a time, so they never race on its rows.
    /// </summary>
    [Collection("site")]
    public class AlarmEventsTests
    {
        const string MacA = "0:17:34:51:68:85", MacB = "1:2:3:4:5:6";
        readonly SiteDatabase site;
        /// <summary>
        /// xUnit builds a new instance for each test, so this is read once per test and every alarm
        /// time is set relative to it.
        /// </summary>
        readonly DateTime now = DateTime.Now;

        public AlarmEventsTests(SiteDatabase site)
        {
            this.site = site;
            site.Clear();
        }

        static int[] Listed(string mac = "%", bool ack = false, bool cleared = false, int range = 1, int type = 0, int sort = 0)
        {
            var view = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(mac, ack, cleared, range, type, sort));
            // Returns the listed event ids in display order, so each assertion checks both which
            // alarms match and how they are sorted.
            return view.GetAlarmEvents.Select(a => a.EventId).ToArray();
        }

        [Fact]
        public void StartList_IsTheLastDaysOpenAlarmsNewestFirst()
        {
            // Of these four alarms only the two open ones from the last day are expected: the one
            // from 30 hours ago falls outside range 1 and the status 1 one is not open.
            int older = site.AddAlarm(30, 2, now.AddHours(-5));
            int newer = site.AddAlarm(12, 3, now.AddHours(-1));
            site.AddAlarm(12, 3, now.AddHours(-30));
            site.AddAlarm(12, 3, now.AddHours(-2), status: 1);

            var start = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false, false, 1, 0, 0));

            Assert.Equal(new[] { newer, older }, start.GetAlarmEvents.Select(a => a.EventId));
            Assert.False(start.EmptySqlReturn);

            string connection = SiteAccess.Connection;
            SiteAccess.Connection = site.ConnectionFor(SiteDatabase.User, "wrong");
            try
            {
                // With a wrong password the view model reports an empty return rather than
                // throwing.
                Assert.True(new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false, false, 1, 0, 0)).EmptySqlReturn);
            }
            finally
            {
                SiteAccess.Connection = connection;
            }
        }

        [Fact]
        public void Filters_SelectByStatusDeviceRangeTypeAndSort()
        {
            int open = site.AddAlarm(12, 3, now.AddHours(-1), mac: MacA);
            int acked = site.AddAlarm(31, 1, now.AddHours(-2), status: 1, mac: MacA);
            int cleared = site.AddAlarm(12, 4, now.AddHours(-3), status: 2, mac: MacB);
            int lastWeek = site.AddAlarm(33, 2, now.AddDays(-5), mac: MacB);
            int lastQuarter = site.AddAlarm(33, 2, now.AddDays(-60), mac: MacB);
            int longAgo = site.AddAlarm(33, 2, now.AddDays(-400), mac: MacB);

            // ack alone lists only status 1 and ack with cleared only status 2; range 2 reaches
            // back past 5 days but not 60, range 4 past 60 but not 400, and range 0 has no limit.
            Assert.Equal(new[] { acked }, Listed(ack: true));
            Assert.Equal(new[] { cleared }, Listed(ack: true, cleared: true));
            Assert.Equal(new[] { open }, Listed(mac: MacA));
            Assert.Equal(new[] { open, lastWeek }, Listed(range: 2));
            Assert.Equal(new[] { open, lastWeek, lastQuarter }, Listed(range: 4));
            Assert.Equal(new[] { open, lastWeek, lastQuarter, longAgo }, Listed(range: 0));
            Assert.Equal(new[] { lastWeek, lastQuarter }, Listed(range: 4, type: 3));
            // sort 1 lists oldest first, the reverse of the default.
            Assert.Equal(new[] { lastWeek, lastQuarter, open }, Listed(range: 4, sort: 1));
            Assert.Empty(Listed(mac: "no:such:device"));
        }

        [Fact]
        public void AcknowledgeAllAndClearAll_ChangeEveryAlarmOfTheLastSearch()
        {
            int first = site.AddAlarm(12, 3, now.AddHours(-1), mac: MacA);
            int second = site.AddAlarm(12, 3, now.AddHours(-2), mac: MacA);
            int other = site.AddAlarm(12, 3, now.AddHours(-2), mac: MacB);
            // Run only for its side effect: this search decides which alarms the next constructor
            // acknowledges, so MacB's alarm stays open.
            Listed(mac: MacA);

            new AlarmEventsViewModel(1, now);
            Assert.Equal(new[] { first, second }, Listed(ack: true));

            Listed(ack: true);
            new AlarmEventsViewModel(2, now);
            Assert.Equal(new[] { first, second }, Listed(cleared: true));
            Assert.Equal(new[] { other }, Listed());
        }

        [Fact]
        public void Toggle_SavesOneAlarmsNewStatus()
        {
            int alarm = site.AddAlarm(12, 3, now.AddHours(-1));
            int other = site.AddAlarm(12, 3, now.AddHours(-2));

            AlarmEventsViewModel.SaveStatusChange(alarm, 1);
            Assert.Equal(new[] { alarm }, Listed(ack: true));
            var acked = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", true, false, 1, 0, 0)).GetAlarmEvents.Single();
            Assert.True(acked.AlarmAck > now.AddMinutes(-1));

            AlarmEventsViewModel.SaveStatusChange(alarm, 0);
            Assert.Equal(new[] { alarm, other }, Listed());
        }

        [Fact]
        public void DeviceList_NamesEachDeviceAndItsPlaceGivesItsMac()
        {
            site.Run("INSERT INTO Devices (Mac, IpAddress, Location) VALUES (@m, '10.0.0.5', 'Gate')", "@m", MacA);
            site.Run("INSERT INTO Devices (Mac, IpAddress) VALUES (@m, '10.0.0.6')", "@m", MacB);

            var view = new AlarmEventsViewModel();

            // A device without a Location shows a dash in its place.
            Assert.Equal(new[] { "10.0.0.5 - Gate", "10.0.0.6 - -" }, view.AllDevices);
            // PullMac takes a one-based position in AllDevices, hence the + 1.
            Assert.Equal(MacB, AlarmEventsViewModel.PullMac(view.AllDevices.IndexOf("10.0.0.6 - -") + 1));
        }
    }
}
