/*
 * Tests the dashboard view models against seeded alarms, devices, connections and learning blocks.
 * They cover the DashboardViewModel counts, BarGraph's hourly bars and colours, one-hour loads,
 * the adapters' range queries, acknowledgement commands and SiteInfo1ViewModel saving. Each
 * constructor clears the shared database. Alarm times are set relative to a single captured `now`,
 * and mostly at half-hour offsets, so each alarm falls well inside one hour bucket even though the
 * view models read the clock later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TeltaTec.ES100UpsDataSetTableAdapters;
using Xunit;

namespace TeltaTec.Tests
{
    [Collection("site")]
    public class DashboardTests
    {
        /// <summary>
        /// These are the AlarmType values for priority and connectivity alarms; the overview test
        /// shows type 57 is not counted as connectivity.
        /// </summary>
        const int Pri = 10, Con = 50;
        readonly SiteDatabase site;
        readonly DateTime now = DateTime.Now;

        public DashboardTests(SiteDatabase site)
        {
            this.site = site;
            site.Clear();
        }

        DateTime HoursAgo(double hours) => now.AddHours(-hours);

        [Fact]
        public void Overview_CountsDevicesConnectionsAlarmsAndLoadsTheOpenAlerts()
        {
            site.Run("INSERT INTO SiteInfoes (SiteNumber, SiteName) VALUES (42, 'Depot')");
            foreach (var (type, auth, tracked) in new[] { ("IoT", 1, 1), ("PC", 0, 0), ("Server", 1, 0), ("Other", 1, 0) })
            {
                site.Run("INSERT INTO Devices (ProductType, Authorized, DeviceTrackVolume) VALUES (@t, @a, @v)", "@t", type, "@a", auth, "@v", tracked);
            }
            site.Run("INSERT INTO Connections (PacketId, Protocol, IpProtocol, OffLan, TrackVolume, CAuthorized) VALUES ('a', 800, 6, 1, 1, 0)");
            site.Run("INSERT INTO Connections (PacketId, Protocol, IpProtocol, OffLan, TrackVolume, CAuthorized) VALUES ('b', 800, 17, 0, 0, 1)");
            site.Run("INSERT INTO Connections (PacketId, Protocol, IpProtocol, OffLan, TrackVolume, CAuthorized) VALUES ('c', 0, 2, 0, 0, 1)");
            // 720 learning blocks show as "50%". The UPS tests insert 1440 blocks to finish
            // learning, and 720/1440 is 50%.
            for (int i = 0; i < 720; i++) site.Run("INSERT INTO Ipv4PpmTable (TimeBlockId) VALUES (@i)", "@i", i);
            site.AddAlarm(Pri, 2, HoursAgo(1));
            site.AddAlarm(Pri, 3, HoursAgo(50));
            site.AddAlarm(Pri, 3, HoursAgo(80));            // outside the 72 hours
            site.AddAlarm(Pri, 2, HoursAgo(2), status: 1);  // acknowledged
            site.AddAlarm(Con, 0, HoursAgo(3));
            site.AddAlarm(Con + 7, 0, HoursAgo(3));         // type 57 is no connectivity alarm

            var overview = new DashboardViewModel();

            Assert.Equal(("Depot", 42), (overview.DbSiteName, overview.DbSiteNumber));
            // Four devices, one each of IoT, PC and Server. NotAuthDev is 1 because the PC is the
            // only row with Authorized 0, and TrackedCount is 1 because only the IoT device has
            // tracking on.
            Assert.Equal((4, 1, 1, 1, 1, 1), (overview.DeviceCount, overview.IotCount, overview.PcCount, overview.ServerCount, overview.NotAuthDev, overview.TrackedCount));
            // Three connections in all. Ipv4Count 2 matches the two rows with Protocol 800.
            // IpProtocol 6 and 17 give one TCP and one UDP. Row 'a' alone has OffLan and
            // TrackVolume set and CAuthorized 0.
            Assert.Equal((3, 2, 1, 1, 1, 1, 1, 1), (overview.ConCount, overview.Ipv4Count, overview.TcpCount, overview.UdpCount, overview.Multicast, overview.OffLanCount, overview.TrackedCon, overview.NaCon));
            Assert.Equal(("50%", "Visible"), (overview.LearnStatus, overview.LearnVis));
            // Open priority alarms within 72 hours are the ones at 1 and 50 hours; the 80-hour and
            // acknowledged ones drop out. Only type 50 counts as connectivity.
            Assert.Equal((2, 1), (overview.CountPriAlarms, overview.CountConAlarms));
            Assert.Equal(new[] { "Open" }, overview.ConnectivityAlerts.Select(a => a.Status));
            // Over four days (96 hours) the 80-hour alarm is included too, giving 3; the
            // acknowledged one is still left out.
            Assert.Equal(3, new Priority().PriorityAlerts.Count);       // the last four days
            // The sixth value in this tuple is the eleventh constructor argument, and it comes
            // back as TcpCount.
            Assert.Equal(6, new DashboardViewModel("Depot", 42, 0, 0, 0, 0, 0, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0f, 0, 0).TcpCount);

            var replaced = new List<object>();
            // Changing a property of an item must raise CollectionChanged with that same item in
            // NewItems.
            overview.ConnectivityAlerts.CollectionChanged += (sender, e) => replaced.AddRange(e.NewItems.Cast<object>());
            overview.ConnectivityAlerts[0].AlarmDetail = "seen";
            Assert.Equal(new object[] { overview.ConnectivityAlerts[0] }, replaced);
        }

        [Fact]
        public void BarGraph_GivesEachHoursCountColouredAgainstItsDaysAverage()
        {
            // 40 priority alarms in the day (1.67 an hour) and 12 connectivity alarms (0.5 an hour)
            for (int i = 0; i < 3; i++) site.AddAlarm(Pri, 2, HoursAgo(1.5));
            // Hourly counts are 3, 2, 1 and 0 for hours one to four, and 34 for hour ten. 3 and 2
            // both lie above the 1.67 average yet get different colours, while 1 and 0 below it
            // share "#43A4A8".
            for (int i = 0; i < 2; i++) site.AddAlarm(Pri, 2, HoursAgo(2.5));
            site.AddAlarm(Pri, 2, HoursAgo(3.5));
            for (int i = 0; i < 34; i++) site.AddAlarm(Pri, 2, HoursAgo(10.5));
            site.AddAlarm(Con, 0, HoursAgo(1.5));
            // The connectivity average is 0.5 an hour: 1 in hour one gets "#D14074" and 0 in hour
            // two gets "#43A4A8".
            for (int i = 0; i < 11; i++) site.AddAlarm(Con, 0, HoursAgo(5.5));

            new DashboardViewModel();
            var bars = new BarGraph();

            Assert.Equal((3.0, 2.0, 1.0, 0.0, 34.0), (bars.Pri1, bars.Pri2, bars.Pri3, bars.Pri4, bars.Pri10));
            Assert.Equal(("#D14074", "Orange", "#43A4A8", "#43A4A8"), (bars.Pri1Col, bars.Pri2Col, bars.Pri3Col, bars.Pri4Col));
            Assert.Equal((1.0, 11.0, 0.0), (bars.Con1, bars.Con5, bars.Con2));
            Assert.Equal(("#D14074", "#43A4A8"), (bars.Con1Col, bars.Con2Col));
        }

        [Fact]
        public async Task OneHour_ListsAndCountsThatHoursAlarms()
        {
            int pri = site.AddAlarm(Pri, 2, HoursAgo(2.5));
            site.AddAlarm(Pri, 2, HoursAgo(4.5));
            int con = site.AddAlarm(Con, 0, HoursAgo(2.2));
            site.AddAlarm(Con, 0, HoursAgo(2.4));
            site.AddAlarm(Con, 0, HoursAgo(0.5));

            var priority = new Priority();
            // Only the alarm 2.5 hours ago falls in hour -2; the one 4.5 hours ago does not.
            await priority.LoadHour(-2);
            Assert.Equal(new[] { pri }, priority.PriorityAlerts.Select(a => a.EventId));

            var connectivity = new DashboardViewModel();
            // The connectivity alarms 2.2 and 2.4 hours ago fall in hour -2, and the newer one
            // (2.2 hours) comes first. The one half an hour ago is outside that hour.
            await connectivity.LoadHourC(-2);
            Assert.Equal(2, connectivity.CountConAlarms);
            Assert.Equal(con, connectivity.ConnectivityAlerts.First().EventId);

            // The ranges count alarms by age: both priority alarms fall within 5 hours, only the
            // 2.5-hour one lies between 3 and 2 hours, all three connectivity alarms fall within 3
            // hours, and the 2.2 and 2.4 ones lie between 3 and 1 hours.
            Assert.Equal(2, await connectivity.ReadPriRange(HoursAgo(5), "DESC"));
            Assert.Equal(1, await connectivity.ReadPriRange1(HoursAgo(3), HoursAgo(2), "DESC"));
            Assert.Equal(3, await connectivity.ReadConRange(HoursAgo(3), "DESC"));
            Assert.Equal(2, await connectivity.ReadConRange2(HoursAgo(3), HoursAgo(1), "DESC"));

            using (var contactors = new ContactorAlarmAdapter())
            {
                // The ids list must be as long as ContactorTableCount reports (3 here) and end
                // with its largest id.
                var ids = contactors.GetMaxMsgID(11);
                Assert.Equal(contactors.ContactorTableCount(), ids.Count);
                Assert.Equal(3, ids.Count);
                Assert.Equal(ids.Max(), ids[ids.Count - 1]);
            }
            using (var tables = new PriorityAlarmAdapter())
            {
                // The key string selects the table: "pri12Hour2" gives the one priority alarm and
                // "con24Hour2" gives two connectivity alarms. With the fifth argument at 1, the
                // result is empty for 11 but holds one alarm when the second argument is 1.
                Assert.Equal(new[] { pri }, tables.CheckPastAlerts(2998, 11, 13, 2, 0, "pri12Hour2").Select(a => a.EventId));
                Assert.Equal(2, tables.CheckPastAlerts(2998, 11, 13, 2, 0, "con24Hour2").Count);
                Assert.Single(tables.CheckPastAlerts(2998, 1, 13, 2, 1, "con24Hour2"));
                Assert.Empty(tables.CheckPastAlerts(2998, 11, 13, 2, 1, "con24Hour2"));
            }
        }

        [Fact]
        public void Acknowledge_TakesTheAlarmOffTheOpenLists()
        {
            site.AddAlarm(Pri, 2, HoursAgo(1));
            site.AddAlarm(Con, 0, HoursAgo(1));
            var alerts = new Priority().PriorityAlerts;
            var connectivity = new DashboardViewModel().ConnectivityAlerts;

            var acknowledgePriority = new PriorityCommands();
            var acknowledgeConnectivity = new ConnectivityCommands();
            // Executing each command on an alert acknowledges it, so freshly built models no
            // longer load it.
            acknowledgePriority.Execute(alerts[0]);
            acknowledgeConnectivity.Execute(connectivity[0]);

            Assert.Empty(new Priority().PriorityAlerts);
            Assert.Empty(new DashboardViewModel().ConnectivityAlerts);
        }

        [Fact]
        public void SiteSettings_SavedAreLoadedBack()
        {
            // A row already exists, so saving must replace its values rather than leave 'Old' in
            // place.
            site.Run("INSERT INTO SiteInfoes (SiteNumber, SiteName) VALUES (1, 'Old')");
            var settings = new SiteInfo1ViewModel { SiteId = 77, SiteName = "Harbour", SiteAddress = "1 Quay St", IpOct3 = 10, Gateway4 = 254, DaysToDelete = 30 };

            settings.SaveToSql();
            // Setting EnableLogging directly and then saving a freshly loaded model checks that a
            // load-and-save round trip keeps every field. A stored 2 reads back as "All".
            site.Run("UPDATE SiteInfoes SET EnableLogging = 2");
            new SiteInfo1ViewModel().SaveToSql();
            var loaded = new SiteInfo1ViewModel();

            Assert.Equal((77, "Harbour", "1 Quay St", 10, 254, 30, "All"), (loaded.SiteId, loaded.SiteName, loaded.SiteAddress, loaded.IpOct3, loaded.Gateway4, loaded.DaysToDelete, loaded.Logging));

            var replaced = 0;
            // TrulyObservableCollection turns one property change on a member into exactly one
            // CollectionChanged.
            var list = new SiteInfo1ViewModel.TrulyObservableCollection<SiteInfo1ViewModel> { loaded };
            list.CollectionChanged += (sender, e) => replaced++;
            loaded.ConnectedIp = "10.0.0.1";
            Assert.Equal(1, replaced);
        }
    }
}
