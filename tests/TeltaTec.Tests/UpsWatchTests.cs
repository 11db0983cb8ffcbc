/*
 * Tests UpsMonitor, which reads UpsStatus rows and takes each unit's Location from the Devices row
 * with the same Mac. The tests check the text and colours it gives each unit, its summary counts,
 * and whether the UPS panel shows. Each constructor clears the shared database, and the helpers
 * seed units and learning blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace TeltaTec.Tests
{
    [Collection("site")]
    public class UpsWatchTests
    {
        readonly SiteDatabase site;

        public UpsWatchTests(SiteDatabase site)
        {
            this.site = site;
            site.Clear();
        }

        /// <summary>
        /// A positional insert that follows the UpsStatus column order. The third column is always
        /// NULL, and 5 and 600 are fixed readings.
        /// </summary>
        void AddUps(string mac, DateTime updated, int source, int alarms, int battery, int charge, int voltage, int load)
        {
            site.Run("INSERT INTO UpsStatus VALUES (@mac, @updated, NULL, @source, @alarms, @battery, @charge, @voltage, 5, 600, @load)",
                "@mac", mac, "@updated", updated, "@source", source, "@alarms", alarms, "@battery", battery, "@charge", charge, "@voltage", voltage, "@load", load);
        }

        /// <summary>
        /// Inserts all 1440 learning blocks over one open connection, instead of a new connection
        /// per row as Run would open.
        /// </summary>
        void FinishLearning()
        {
            using var conn = new SqlConnection(SiteAccess.Connection);
            conn.Open();
            for (int block = 0; block < 1440; block++)
            {
                using var cmd = conn.CreateCommand();
                cmd.CommandText = "INSERT INTO Ipv4PpmTable (TimeBlockId) VALUES (@block)";
                cmd.Parameters.AddWithValue("@block", block);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Units_ShowTheirReadingsInTheirColours_AndTheCountsHoldAcrossRefreshes()
        {
            site.Run("INSERT INTO Devices (Mac, Location) VALUES ('ups-a', 'Server room')");
            // ups-a has source 3, no alarms, a full charge and 120 volts, and reads as healthy
            // throughout.
            AddUps("ups-a", DateTime.Now, source: 3, alarms: 0, battery: 2, charge: 100, voltage: 120, load: 30);
            // ups-b has source 5, alarms, 40% charge, 140 volts and 90 load, and was updated ten
            // minutes ago. It reads as Battery and Off Line, with every colour "#942911".
            AddUps("ups-b", DateTime.Now.AddMinutes(-10), source: 5, alarms: 2, battery: 4, charge: 40, voltage: 140, load: 90);
            AddUps("ups-c", DateTime.Now, source: 7, alarms: 0, battery: 1, charge: 100, voltage: 120, load: 30);   // on line power

            var watch = new UpsMonitor();
            var good = watch.UpsSet.Single(u => u.Mac == "ups-a");
            var bad = watch.UpsSet.Single(u => u.Mac == "ups-b");

            Assert.Equal(("Server room", "Line Voltage", "100%", "120", "On Line"), (good.Location, good.SourceText, good.ChargeRemaining, good.OutputVoltage, good.OnLine));
            Assert.Equal(new[] { "#43A4A8" }, new[] { good.SourceColour, good.StatusColour, good.RemainingColour, good.VoltageColour, good.LoadColour, good.OnLineCol }.Distinct());
            // ups-b has no Devices row, so its Location is empty.
            Assert.Equal(("", "Battery", "Off Line"), (bad.Location, bad.SourceText, bad.OnLine));
            Assert.Equal(new[] { "#942911" }, new[] { bad.SourceColour, bad.StatusColour, bad.RemainingColour, bad.VoltageColour, bad.LoadColour, bad.OnLineCol }.Distinct());
            // The first three counts come back as strings, the last two as integers.
            Assert.Equal(("1", "2", "3", 4, 1), (watch.OutOfRangeCount, watch.AlarmConditionCount, watch.UpsMonitored, watch.AlarmOutOfRange, watch.OnBatteryPower));

            var replaced = new List<object>();
            watch.UpsSet.CollectionChanged += (sender, e) => replaced.AddRange(e.NewItems.Cast<object>());
            // Changing a property of a unit raises CollectionChanged with that unit as the new
            // item.
            good.AlarmOutOfRange = 0;
            Assert.Equal(new object[] { good }, replaced);

            // A second monitor reports the same counts, so refreshing does not accumulate them.
            var refreshed = new UpsMonitor();
            Assert.Equal(("1", "2"), (refreshed.OutOfRangeCount, refreshed.AlarmConditionCount));
        }

        [Fact]
        public void UpsPanel_ShowsOnlyWithUnitsOnceLearningIsDone()
        {
            // The panel stays hidden with no units, and also with a unit while learning is
            // unfinished. It shows only after all 1440 blocks exist.
            Assert.False(new UpsMonitor().UpsDisplay);
            AddUps("ups-a", DateTime.Now, source: 3, alarms: 0, battery: 2, charge: 100, voltage: 120, load: 30);
            Assert.False(new UpsMonitor().UpsDisplay);

            FinishLearning();

            Assert.True(new UpsMonitor().UpsDisplay);
        }
    }
}
