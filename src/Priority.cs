/*
 * Holds one alarm row and, on instances used as a list source, loads collections of open alarms
 * from dbo.AlarmEvents. The parameterless constructor starts LoadPriority, which fills
 * PriorityAlerts with the newest 50 open alarms of severity 1 to 4 from the last four days.
 * LoadHour replaces that list with alarms from a one-hour window, and LoadPriCount counts alarms
 * in such a window. Each row becomes a new Priority built by the five-argument constructor, which
 * sets fields without querying. The nested collection forwards item property changes as Replace
 * notifications, so bound views refresh single rows, and load failures are shown in a message
 * dialog instead of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Windows.UI.Popups;

namespace TeltaTec
{
    public class Priority : INotifyPropertyChanged
    {       
        public event PropertyChangedEventHandler PropertyChanged;

        private int eventId;
        public int EventId
        {
            get { return eventId; }
            set {
                eventId = value;
                NotifyPropertyChanged("EventId");
            }
        }

        /// <summary>
        /// Numeric alarm code read from the database; the AlarmType property exposes it only as the
        /// text produced by AlarmConverter.AtConverter.
        /// </summary>
        private int alarmType;
        public string AlarmType
        {
            get
            {       
                return AlarmConverter.AtConverter(alarmType); 
            }
            set {
                NotifyPropertyChanged("AlarmType");
            }
        }

        private DateTime alarmDt;
        public DateTime Alarm
        {
            get { return alarmDt; }
            set
            {
                alarmDt = value;
                NotifyPropertyChanged("Alarm");
            }
        }

        /// <summary>
        /// Status code from AlarmStatus, with NULL read as 0 by the queries; there is no setter, so
        /// it changes only through the constructor or the load loops.
        /// </summary>
        private int status;
        public string Status
        {
            get
            {
                // 0 maps to Open, 1 to Ack, and every other value, negatives included, to Closed.
                if (status == 0)
                    return "Open";
                else if (status == 1)
                    return "Ack";
                else
                    return "Closed";
            }
        }      
        public string StatusCol
        {
            get
            {
                // Open and Ack share one colour string and every other status gets the second, so
                // a bound view can set closed alarms apart from open or acknowledged ones.
                if (status == 0)
                    return "#D14074";
                else if (status == 1)
                    return "#D14074";
                else
                    return "#43A4A8";
            }
        }
        private string alarmDetail = "";
        public string AlarmDetail
        {
            get { return alarmDetail; }
            set {
                alarmDetail = value; 
                NotifyPropertyChanged("AlarmDetail");
            }
        }

        private Priority.TrulyObservableCollection<Priority> priorityAlerts;
        public Priority.TrulyObservableCollection<Priority> PriorityAlerts
        {
            get { return priorityAlerts; }
            set
            {
                priorityAlerts = value;
                NotifyPropertyChanged("PriorityAlerts");
            }
        }

        public Priority()
        {
            LoadPriority();
        }
        /// <summary>
        /// Sets backing fields directly, so no PropertyChanged fires and no query runs; the load
        /// loops rely on this to build list items without each item loading a list of its own.
        /// </summary>
        public Priority(int eventId, int alarmType, int status, DateTime alarmDt, string alarmDetail)
        {
            this.eventId = eventId;
            this.alarmType = alarmType;
            this.status = status;
            this.alarmDt = alarmDt;
            this.alarmDetail = alarmDetail;
        }
        public async Task<Priority.TrulyObservableCollection<Priority>> LoadPriority()
        {
            try
            {
                // The query keeps rows strictly later than four days before the current local
                // time, newest first, capped at 50.
                DateTime dateAdded = DateTime.Now.AddDays(-4);
                // Assigning a fresh collection first raises PropertyChanged for PriorityAlerts, so
                // a bound list empties before rows arrive, and an exception midway leaves the rows
                // read so far in place.
                PriorityAlerts = new Priority.TrulyObservableCollection<Priority>();
                string sqlStatement = "SELECT TOP 50 EventId, AlarmType, IsNull(AlarmStatus,0), Alarm, AlarmContent " +
                    "From dbo.AlarmEvents Where Alarm > @dateAdded AND IsNull(AlarmStatus,0)=0 " +
                    "AND AlarmSeverity > 0 AND AlarmSeverity < 5 Order BY Alarm Desc";
                using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
                {
                    sqlConn.Open();
                    if (sqlConn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand comm = sqlConn.CreateCommand())
                        {
                            comm.CommandText = sqlStatement;
                            comm.Parameters.AddWithValue("@dateAdded", dateAdded);
                            using (SqlDataReader reader = comm.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Each row is read into this instance's own fields before
                                    // being copied into a new item, so after the loop this object
                                    // holds the last row read, which is the oldest one returned. A
                                    // NULL in any column makes the typed getters throw into the
                                    // catch.
                                    eventId = reader.GetInt32(0);
                                    alarmType = reader.GetInt32(1);
                                    status = reader.GetInt32(2);
                                    alarmDt = reader.GetDateTime(3);
                                    alarmDetail = reader.GetString(4);
                                    Priority newPriorityAlert = new Priority(eventId, alarmType, status, alarmDt, alarmDetail);
                                    PriorityAlerts.Add(newPriorityAlert);
                                }
                            }
                        }
                    }
                    sqlConn.Close();
                }
            }
            catch (Exception er)
            {
                // Errors are shown to the user and swallowed, so the caller still gets the
                // collection back, possibly empty or partial.
                await new MessageDialog(er.Message).ShowAsync();
            }
            return PriorityAlerts;
        }
        /// <summary>
        /// Loads open alarms whose time lies strictly inside the hour ending offset hours from now.
        /// For example, at 10:00 an offset of -2 gives the window 07:00 to 08:00, and an offset of
        /// 0 gives the last hour. Up to 200 rows are read newest first, and the result replaces
        /// PriorityAlerts.
        /// </summary>
        public async Task<Priority.TrulyObservableCollection<Priority>> LoadHour(int offset)
        {
            Priority.TrulyObservableCollection<Priority> hourAlerts = null;
            try
            {
                // Done first inside the try, so the flag stays cleared even when the query later
                // fails.
                DashboardViewModel.AutoUpdate = false;
                DateTime endDt = DateTime.Now.AddHours(offset);
                DateTime startDt = DateTime.Now.AddHours(offset - 1);
                hourAlerts = new Priority.TrulyObservableCollection<Priority>();
                string sqlStatement = "SELECT TOP 200 EventId, AlarmType, IsNull(AlarmStatus,0), Alarm, AlarmContent " +
                    "From dbo.AlarmEvents Where Alarm > @startDt AND Alarm < @endDt " +
                    "  AND IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 " +
                    "AND AlarmSeverity < 5 Order BY Alarm Desc";
                using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
                {
                    sqlConn.Open();
                    if (sqlConn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand comm = sqlConn.CreateCommand())
                        {
                            comm.CommandText = sqlStatement;
                            comm.Parameters.AddWithValue("@startDt", startDt);
                            comm.Parameters.AddWithValue("@endDt", endDt);
                            using (SqlDataReader reader = comm.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    eventId = reader.GetInt32(0);
                                    alarmType = reader.GetInt32(1);
                                    status = reader.GetInt32(2);
                                    alarmDt = reader.GetDateTime(3);
                                    alarmDetail = reader.GetString(4);
                                    Priority newPriorityAlert = new Priority(eventId, alarmType, status, alarmDt, alarmDetail);
                                    hourAlerts.Add(newPriorityAlert);
                                }
                            }
                        }
                    }
                    sqlConn.Close();
                }
            }
            catch (Exception er)
            {
                await new MessageDialog(er.Message).ShowAsync();
            }
            // Runs after the catch as well, so on failure PriorityAlerts becomes the partial
            // collection built so far and bound views are notified.
            PriorityAlerts = hourAlerts;
            return hourAlerts;
        }
        /// <summary>
        /// Counts open alarms of severity 1 to 4 in the same one-hour window that LoadHour uses for
        /// the offset, except that an offset of -72 covers the whole last 72 hours.
        /// </summary>
        public async Task<int> LoadPriCount(int offset)
        {
            int totalPriority = 0;
            try
            {
                DateTime endDt = DateTime.Now.AddHours(offset);
                DateTime startDt = DateTime.Now.AddHours(offset - 1);
                totalPriority = 0;
                // Without this case, an offset of -72 would select only the hour from 73 to 72
                // hours ago; with it, the window runs from 72 hours before now up to now.
                if (offset == -72)
                {
                    endDt = DateTime.Now;
                    startDt = DateTime.Now.AddHours(-72);
                }
                string sqlStatement = "SELECT COUNT(EventId) " +
                    "From dbo.AlarmEvents Where Alarm > @startDt AND Alarm < @endDt " +
                    "  AND IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 " +
                    "AND AlarmSeverity < 5;";
                using (SqlConnection sqlConn = new SqlConnection(SiteAccess.Connection))
                {
                    sqlConn.Open();
                    if (sqlConn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand comm = sqlConn.CreateCommand())
                        {
                            comm.CommandText = sqlStatement;
                            comm.Parameters.AddWithValue("@startDt", startDt);
                            comm.Parameters.AddWithValue("@endDt", endDt);
                            using (SqlDataReader reader = comm.ExecuteReader())
                            {
                                // COUNT returns a single row, so the loop reads once; if the query
                                // fails before that, the method returns 0 after showing the
                                // dialog.
                                while (reader.Read())
                                {
                                    totalPriority = reader.GetInt32(0);
                                }
                            }
                        }
                    }
                    sqlConn.Close();
                }
            }
            catch (Exception er)
            {
                await new MessageDialog(er.Message).ShowAsync();
            }
            return totalPriority;
        }

        /// <summary>
        /// Raises PropertyChanged for the given name when a handler is attached; callers here pass
        /// the name explicitly, and CallerMemberName supplies the calling member's name when it is
        /// omitted.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string name = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #region TrulyObservableCollection Class
        /// <summary>
        /// The type parameter named Priority shadows the enclosing class inside this collection, so
        /// the code below works on any element type meeting the constraint, not just the outer
        /// Priority.
        /// </summary>
        public sealed class TrulyObservableCollection<Priority> : ObservableCollection<Priority>
            where Priority : INotifyPropertyChanged
        {
            #region Constructors
            public TrulyObservableCollection() : base()
            {
                CollectionChanged += FullObservableCollectionChanged;
                // Reflection checks whether the element type implements INotifyPropertyChanged;
                // the where constraint already requires it, so this flag is true for every
                // instance and item hooks are always wired.
                _inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(Priority));
            }
            public TrulyObservableCollection(IEnumerable<Priority> items) : this()
            {
                foreach (var item in items) this.Add(item);
            }
            #endregion // End of Constructors

            #region TOC CollectionChanged Area
            /// <summary>
            /// Subscribes to PropertyChanged on added items and unsubscribes removed ones. When
            /// this collection raises its own Replace event below, the same item is in both
            /// NewItems and OldItems, so one handler is added and one removed and the count stays
            /// unchanged.
            /// </summary>
            private void FullObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                {
                    foreach (Priority obj in e.NewItems) obj.PropertyChanged += ItemPropertyChanged;
                }

                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (Priority obj in e.OldItems) obj.PropertyChanged -= ItemPropertyChanged;
                }
            }

            private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Turns any property change on an item into a Replace notification at the item's
                // current index, with the item as both old and new value, so views bound to the
                // collection redraw that row.
                NotifyCollectionChangedEventArgs a = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((Priority)sender));
                this.OnCollectionChanged(a);
            }
            #endregion // End of TOC CollectionChanged Area

            #region TOC INotifyPropertyChanged WireUp Area
            private readonly bool _inpcHookup;
            private bool NotifyPropertyChangedHookup
            {
                get { return _inpcHookup; }
            }

            #endregion // End of INotifyPropertyChanged Area
        }
        #endregion // End of TrulyObservableCollection Class

        #region INotifyPropertyChanged WireUp Area
        /// <summary>
        /// Public instance field of the outer class; the nested collection reads its own private
        /// property of the same name, not this field.
        /// </summary>
        public bool NotifyPropertyChangedHookup = false;

        #endregion // End of INotifyPropertyChanged Area
    }
}
