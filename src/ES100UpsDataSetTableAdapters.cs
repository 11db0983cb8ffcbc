using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;

namespace TeltaTec.ES100UpsDataSetTableAdapters
{
    /// <summary>
    /// Reads the contactor alarms (the connectivity alarms) of the site database for the dashboard's hour tables.
    /// </summary>
    public class ContactorAlarmAdapter : Component
    {
        /// <summary>
        /// The number of open contactor alarms.
        /// </summary>
        public int ContactorTableCount()
        {
            return GetMaxMsgID(0).Count;
        }

        /// <summary>
        /// The message IDs (EventId) of the open contactor alarms, lowest first: one for each alarm that
        /// ContactorTableCount counts, so that its last is the highest. rows: the caller's list length, not needed here.
        /// </summary>
        public List<int> GetMaxMsgID(int rows)
        {
            var ids = new List<int>();
            using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
            {
                sqlConn.Open();
                using (SqlCommand comm = sqlConn.CreateCommand())
                {
                    comm.CommandText = "SELECT EventId From dbo.AlarmEvents Where " + DashboardViewModel.ConFilter + " Order BY EventId";
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ids.Add(reader.GetInt32(0));
                        }
                    }
                }
            }
            return ids;
        }
    }

    /// <summary>
    /// Reads the alarms of one hour for the three lists of the dashboard's hour tables.
    /// </summary>
    public class PriorityAlarmAdapter : Component
    {
        /// <summary>
        /// The open alarms of the hour offSet hours back, newest first: contactor (connectivity) alarms when type
        /// starts with "con", else priority alarms. List column (0, 1, 2) gets the column-th run of rows alarms.
        /// firstMsgId and hourCounter number the caller's table; they don't select alarms.
        /// </summary>
        public List<Priority> CheckPastAlerts(int firstMsgId, int rows, int hourCounter, int offSet, int column, string type)
        {
            string filter = type.StartsWith("con", StringComparison.OrdinalIgnoreCase) ? DashboardViewModel.ConFilter : DashboardViewModel.PriFilter;
            DateTime endDt = DateTime.Now.AddHours(-offSet);
            var alerts = new List<Priority>();
            using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
            {
                sqlConn.Open();
                using (SqlCommand comm = sqlConn.CreateCommand())
                {
                    comm.CommandText = "SELECT EventId, AlarmType, IsNull(AlarmStatus,0), Alarm, AlarmContent From dbo.AlarmEvents " +
                        "Where Alarm > @startDt AND Alarm < @endDt AND " + filter + " Order BY Alarm Desc";
                    comm.Parameters.AddWithValue("@startDt", endDt.AddHours(-1));
                    comm.Parameters.AddWithValue("@endDt", endDt);
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            alerts.Add(new Priority(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2), reader.GetDateTime(3), reader.GetString(4)));
                        }
                    }
                }
            }
            return alerts.Skip(column * rows).Take(rows).ToList();
        }
    }
}
