/*
 * Holds both one alarm-event row and the pane's filter state, in one class. It builds a SELECT
 * over AlarmEvents from filter arguments and runs it into TrulyObservableCollection lists of row
 * instances. It writes status changes back to SQL and loads a device list for the picker. The last
 * query run is kept in static fields that every instance shares, so UpdateAlarmEvents acts on
 * whatever GetAlarmEventsList or GetSelectedEvents last ran. Row instances raise PropertyChanged,
 * and the nested collection turns each such change into a Replace notification so the bound list
 * redraws that row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime.CompilerServices;



// NOTE :
// This is where we assemble everything
// needed to pick up alarms from SQL Database.
// It's patterned after the setup we use to 
// get the list of devices.  Note that we include
// the PropertyChange so the pane will display
// dynamic changes to the alarm status.
//

namespace TeltaTec
{
    /// <summary>
    /// One instance serves as the pane's view model, created by the parameterless constructor.
    /// Other instances are single rows, created by the nine- or seven-argument constructors. A pane
    /// instance's row fields are overwritten during each query loop, so after a query they hold the
    /// last row read.
    /// </summary>
    public class AlarmEventsViewModel : INotifyPropertyChanged
    {
        // Handle filter status items.

        private bool filterAckEvents = false;
        /// <summary>
        /// Filter flags and indexes the pane binds to. GetSqlString is static and takes these
        /// values as arguments, so the caller must pass them in; nothing here reads them when
        /// building SQL.
        /// </summary>
        public bool FilterAckEvents
        {
            get => filterAckEvents;
            set
            {
                filterAckEvents = value;
                NotifyPropertyChanged(nameof(FilterAckEvents));
            }
        }

        private bool filterClearedEvents = false;
        public bool FilterClearedEvents
        {
            get => filterClearedEvents;
            set
            {
                filterClearedEvents = value;
                NotifyPropertyChanged(nameof(FilterClearedEvents));
            }
        }
        private int filterDateRange = 0;
        public int FilterDateRange
        {
            get => filterDateRange;
            set
            {
                filterDateRange = value;
                NotifyPropertyChanged(nameof(FilterDateRange));
            }
        }
        private int filterEventType = 0;
        public int FilterEventType
        {
            get => filterEventType;
            set
            {
                filterEventType = value;
                NotifyPropertyChanged(nameof(FilterEventType));
            }
        }
        private int sortEventBy = 0;
        /// <summary>
        /// Unlike the filter properties above, the setter raises no change notification, so a
        /// binding will not see updates made from code.
        /// </summary>
        public int SortEventBy
        {
            get => sortEventBy;
            set
            {
                sortEventBy = value;
            }
        }
        private IList<string> allDevices;
        /// <summary>
        /// LoadDevices assigns the backing field directly, so filling the device list does not go
        /// through this setter and raises no AllDevices notification.
        /// </summary>
        public IList<string> AllDevices
        {
            get => allDevices;
            set
            {
                if (allDevices == value) return;
                allDevices = value;
                NotifyPropertyChanged(nameof(AllDevices));
            }
        }



        private int eventId = 0;
        public int EventId
        {
            get => eventId;
            set
            {
                eventId = value;
            }
        }
        private string packetId = "";
        public string PacketId
        {
            get => packetId;
            set
            {
                packetId = value;
            }

        }

        private string mac = "";
        public string Mac
        {
            // Reading Mac reformats the stored value through MacConvert each time. The stored
            // value must therefore hold at least six colon-separated decimal numbers, or the
            // getter throws. A row built with the seven-argument constructor keeps the empty
            // default and cannot be read this way.
            get => MacConvert(mac);
            set
            {
                mac = value;
            }
        }
        
        private int alarmType = 0;

        public int AlarmType
        {
            get => alarmType;
            set
            {
                alarmType = value;
            }
        }
        private int alarmSeverity = 0;
        public int AlarmSeverity
        {
            get => alarmSeverity;
            set
            {
                alarmSeverity = value;
            }
        }
        private int alarmStatus = 0;

        /// <summary>
        /// Only this name is raised on change. StatusColour, StatusText, IsAck and IsCleared derive
        /// from the same field but raise no notification of their own. Inside a
        /// TrulyObservableCollection the resulting Replace event is what makes the row redraw.
        /// </summary>
        public int AlarmStatus
        {
            get => alarmStatus;
            set
            {
                alarmStatus = value;
                NotifyPropertyChanged(nameof(AlarmStatus));
                NotifyPropertyChanged("AlarmStatus");
            }
        }
        private DateTime alarm;

        public DateTime Alarm
        {
            get => alarm;
            set
            {
                alarm = value;
            }
        }

        public string AlarmContent
        {
            get => alarmContent;
            set
            {
                alarmContent = value;
            }
        }

        private string alarmContent = "";


        private DateTime alarmAck;
        public DateTime AlarmAck
        {
            get => alarmAck;
            set
            {
                alarmAck = value;
                NotifyPropertyChanged(nameof(AlarmAck));
            }
        }

        /// <summary>
        /// Maps severity to a colour string. Severity 1 and 10 share one colour, and 4 and 5 share
        /// another. Severities 6 through 9 fall in the range branch. Anything else, including 0,
        /// negatives and values over 10, gets the final fallback.
        /// </summary>
        public string AlarmColour
        {
            get
            {
                if (alarmSeverity == 1 | alarmSeverity == 10) { return "#AC345F"; }
                if (alarmSeverity == 2) { return "#D14074"; }
                if (alarmSeverity == 3) { return "#F42C04"; }
                if (alarmSeverity == 4) { return "#FF5964"; }
                if (alarmSeverity == 5) { return "#FF5964"; }
                if (alarmSeverity > 5 & alarmSeverity < 10) { return "#254E70"; }
                return "#F5FAFA";
            }
        }
        public string StatusColour
        {
            get
            {
                if (alarmStatus == 1) { return "#FF5964"; }
                if (alarmStatus == 2) { return "#4CAF50"; }
                return "#D14074";
            }

        }
        /// <summary>
        /// Status 1 shows ACK and 2 shows CLEAR. Every other value, including the 0 that ISNULL
        /// substitutes for a null status, shows OPEN.
        /// </summary>
        public string StatusText
        {
            get
            {
                if (alarmStatus == 1) { return "ACK"; }
                if (alarmStatus == 2) { return "CLEAR"; }
                return "OPEN";
            }

        }
        /// <summary>
        /// True for any status of 1 or more, so a cleared alarm (status 2) also counts as
        /// acknowledged.
        /// </summary>
        public bool IsAck
        {
            get
            {
                if (alarmStatus >= 1) { return true; }
                return false;

            }
        }
        public bool IsCleared
        {
            get
            {
                if (alarmStatus == 2) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Read-only view of the same field as AlarmContent.
        /// </summary>
        public string Contents
        {
            get => alarmContent;
        }


        /// <summary>
        /// Codes come in bands: 10–19 device detection, 20–29 tamper and STP, 30–39 unauthorized
        /// connections, 40–43, 50–55 communications, 60–67 packet rate, 70–77 volume, plus 90 and
        /// 96. Any code outside these gets the fallback text. The same bands are used by the type
        /// filter in GetSqlString.
        /// </summary>
        public string AlarmTranslation
        {
            get
            {
                if (alarmType == 10) { return "Unauthorized Device"; }
                if (alarmType == 11) { return "New/Unauth Device - ARP Protocol"; }
                if (alarmType == 12) { return "New/Unauth Device - IPv4 Protocol"; }
                if (alarmType == 13) { return "New/Unauth Device - IPv6 Protocol"; }
                if (alarmType == 14) { return "New/Unauth Device - LLDP Protocol"; }
                if (alarmType == 15) { return "New/Unauth Device IP outside LAN"; }
                if (alarmType == 16) { return "Tracked TCP Port Detected"; }
                if (alarmType == 17) { return "Tracked UDP Port Detected"; }
                if (alarmType == 18) { return "Off Network Connection - Unknown Address"; }
                if (alarmType == 19) { return "Off Network Connection - Known Not-Trusted Address"; }
                if (alarmType == 20) { return "Sensor Tamper"; }
                if (alarmType == 21) { return "Sensor USB Tamper"; }
                if (alarmType == 22) { return "Windows Update-Reboot Pending"; }
                if (alarmType == 23) { return "Sensor Application Failed - Reboot"; }
                if (alarmType == 24) { return "Volume Tracking Limit Exceeded"; }
                if (alarmType == 25) { return "Network Tamper- RAW TTL out of Range"; }
                if (alarmType == 26) { return "Network Tamper- Ping out of Range"; }
                if (alarmType == 27) { return "Network Tamper - TTL Change"; }
                if (alarmType == 28) { return "New/Unknown Source of STP Packets"; }
                if (alarmType == 29) { return "Known Source - Sending STP Packets"; }
                if (alarmType == 30) { return "Unauthorized Connection"; }
                if (alarmType == 31) { return "Unauthorized Local Connection outside of LAN"; }
                if (alarmType == 32) { return "Unauthorized Connection- IoT Device"; }
                if (alarmType == 33) { return "Unauthorized Connection PC"; }
                if (alarmType == 34) { return "Unauthorized Connection Tracked Dev"; }
                if (alarmType == 35) { return "Unauthorized Connection ICMP"; }
                if (alarmType == 36) { return "Unauthorized Device - ARP"; }
                if (alarmType == 37) { return "Unauthorized Device - IPv4"; }
                if (alarmType == 38) { return "Unauthorized Device - IPv6"; }
                if (alarmType == 39) { return "Unauthorized Device - LLDP"; }
                if (alarmType == 40) { return "High Volume - Tracked Device"; }
                if (alarmType == 41) { return "Low Volume - Tracked Device"; }
                if (alarmType == 42) { return "Unknown Packet Type"; }
                if (alarmType == 43) { return "Change in Volume of STP Packets - possible network topology change"; }
                if (alarmType == 50) { return "Communications Failure - Sensor"; }
                if (alarmType == 51) { return "Communications Failure - Server"; }
                if (alarmType == 52) { return "Communications Failure - IoT"; }
                if (alarmType == 53) { return "Communications Failure - PC"; }
                if (alarmType == 54) { return "Communications Failure - Receiver"; }
                if (alarmType == 55) { return "Communications Failure - Exceeded Allowed Idle Time"; }
                if (alarmType == 60) { return "Low Packets per Minute - IPv4"; }
                if (alarmType == 61) { return "Low Packets per Minute - ARP"; }
                if (alarmType == 62) { return "Low Packets per Minute - IPv6"; }
                if (alarmType == 63) { return "Low Packets per Minute - LLDP"; }
                if (alarmType == 64) { return "High Packets per Minute - IPv4"; }
                if (alarmType == 65) { return "High Packets per Minute - ARP"; }
                if (alarmType == 66) { return "High Packets per Minute - IPv6"; }
                if (alarmType == 67) { return "High Packets per Minute - LLDP"; }
                if (alarmType == 70) { return "Low Volume - IPv4 Protocol"; }
                if (alarmType == 71) { return "Low Volume - ARP Protocol"; }
                if (alarmType == 72) { return "Low Volume - IPv6 Protocol"; }
                if (alarmType == 73) { return "Low Volume - LLDP Protocol"; }
                if (alarmType == 74) { return "High Volume - IPv4 Protocol"; }
                if (alarmType == 75) { return "High Volume - ARP Protocol "; }
                if (alarmType == 76) { return "High Volume - IPv6 Protocol"; }
                if (alarmType == 77) { return "High Volume - LLDP Protocol"; }
                if (alarmType == 90) { return "High Multicast Packet Count"; }
                if (alarmType == 96) { return "High IPv6 Packet Count"; }

                return "Unknown Alarm Code";
            }

        }



        // Track No data available so we can
        // display the indicator in list view
        //

        private bool emptySqlReturn = false;
        /// <summary>
        /// The query methods set the backing field directly, so their writes raise no notification.
        /// Nothing in this class sets it back to false.
        /// </summary>
        public bool EmptySqlReturn

        {
            get => emptySqlReturn;
            set
            {
                emptySqlReturn = value;
                NotifyPropertyChanged(nameof(EmptySqlReturn));
            }
        }



        //
        // These string are used for testing 
        // whether the incoming data is actually
        // new and we need a list refresh, or 
        // the incoming data is duplicated and 
        // NO list refresh is needed.
        //
        private static string oldSearch = "";
        /// <summary>
        /// The backing fields are static, so every instance reads and writes the same pair. Each
        /// query method moves the previous newSearch into oldSearch before storing its own SQL.
        /// </summary>
        public string OldSearch
        {
            get => oldSearch;
            set
            {
                oldSearch = value;
            }

        }

        private static string newSearch = "";
        public string NewSearch
        {
            get => newSearch;
            set
            {
                newSearch = value;
            }

        }
        public static List<AlarmEventsViewModel> UnSaved;

        public bool NotifyPropertyChangedHookup;


        //  For EULA Content
        //
        //
        private string eula = Content.eulaBody;
        /// <summary>
        /// The field initializer reads Content.eulaBody once, when the instance is constructed.
        /// </summary>
        public string EULA
        {
            get => eula;
        }



        //  MacConvert
        //
        //  Convert string to correct 
        //  Mac Address Format. 
        //

        public static string MacConvert(string mac)
        {
            // Each of the first six colon-separated parts is parsed as a decimal number and
            // rewritten as uppercase hex, zero-padded to two digits. For example
            // "0:26:255:1:10:171" becomes "00:1A:FF:01:0A:AB". Fewer than six parts or a
            // non-numeric part throws. A part above 255 yields three digits, since padding only
            // covers the one-digit case.
            string[] hexSplit = mac.Split(':');
            List<string> fixedMac = new List<string>(6);
            for (int i = 0; i < 6; i++)
            {
                int ms = int.Parse(hexSplit[i]);
                string hexMy = ms.ToString("X");
                if (hexMy.Length == 1)
                {
                    hexMy = ("0" + hexMy);
                }
                fixedMac.Add(hexMy);
            }

            return fixedMac[0] + ":" + fixedMac[1] + ":" + fixedMac[2] + ":" + fixedMac[3] + ":" + fixedMac[4] + ":" + fixedMac[5];

        }


        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given. Every
        /// call in this class passes the name explicitly.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //
        // Main functions to support pane
        //
        //
        

        private TrulyObservableCollection<AlarmEventsViewModel> _getAlarmEvents;
        /// <summary>
        /// The query methods assign _getAlarmEvents directly, so replacing the list through them
        /// does not raise this notification.
        /// </summary>
        public TrulyObservableCollection<AlarmEventsViewModel> GetAlarmEvents
        {
            get { return _getAlarmEvents; }
            set
            {
                if (_getAlarmEvents == value) return;
                _getAlarmEvents = value;
                NotifyPropertyChanged("GetAlarmEvents");
                NotifyPropertyChanged(nameof(GetAlarmEvents));
            }
        }
        private TrulyObservableCollection<AlarmEventsViewModel> _saveChanges;
        public TrulyObservableCollection<AlarmEventsViewModel> SaveChanges
        {
            get { return _saveChanges; }
            set
            {
                if (_saveChanges == value) return;
                _saveChanges = value;
                NotifyPropertyChanged("SaveChanges");
                NotifyPropertyChanged(nameof(SaveChanges));
            }
        }

        /// <summary>
        /// Pane constructor: it creates both collections and loads the device list, which opens a
        /// database connection during construction.
        /// </summary>
        public AlarmEventsViewModel()
        {
            _saveChanges = new TrulyObservableCollection<AlarmEventsViewModel>();
            _getAlarmEvents = new TrulyObservableCollection<AlarmEventsViewModel>();
            LoadDevices();

        }


        /// <summary>
        /// Builds an instance only to run UpdateAlarmEvents. The first argument is written as the
        /// new AlarmStatus of every event matched by the last stored query. SaveChanges and
        /// GetAlarmEvents start out null here.
        /// </summary>
        public AlarmEventsViewModel(int _sort, DateTime _ackAlarm)
        {
            UpdateAlarmEvents(_sort, _ackAlarm);
        }


        /// <summary>
        /// Builds an instance only to run the given query. The results end up in GetAlarmEvents,
        /// while SaveChanges stays null on this instance.
        /// </summary>
        public AlarmEventsViewModel(string _sqlSearch)
        {
            GetAlarmEventsList(_sqlSearch);
        }


        /// 
        /// SQL String building function.
        /// 
        /// Designed to be called by AlarmEvents.xaml.cs
        /// for loading list or updating a filtered list.
        /// All parameters are passed from prior to this, in
        /// the non-visible -- or at least un-named -- tier.
        /// This function is important because just below 
        /// ae two more calls to get the return to populate
        /// the list in the visible part of the structure.
        /// It's getting tighter now.  But refactoring is
        /// probably only in the interest of a lot of work
        /// to make this part simpler and therefore easier
        /// to work with in the future.

        public static string GetSqlString(string mac, bool ack, bool cleared, int dateRange, int type, int sort)
        {
            // Defaults that the branches below may replace. The fixed start date is the cut-off
            // when dateRange is 0. The default order is newest alarm first.
            string date = "2020/01/01 12:00:00.000";
            string st = " IS NULL OR AlarmStatus>0 ";
            string t = "%";
            string so = "Alarm DESC";

            // A null, empty or placeholder source becomes the LIKE wildcard, so every Mac matches.
            if ((mac == null | mac == "") | (mac == "Select Alarm Source")) { mac = "%"; };
            // Single quotes are doubled so the value stays within the quoted LIKE literal built
            // below.
            mac = mac.Replace("'", "''");
            // Each of the four flag combinations overwrites st. Ack alone gives status 1. Cleared
            // gives status 2 whatever ack is. Neither flag gives status 0 or null, which is what
            // an open alarm looks like.
            if (ack & !cleared) st = "=1";
            if (cleared) st = "=2";
            if (!ack & !cleared) st = "=0 OR AlarmStatus IS NULL";
            // Ranges 1–4 look back 1, 7, 30 and 90 days. Any other value, including negatives and
            // anything above 4, looks back 180 days. Format "s" gives the sortable
            // yyyy-MM-ddTHH:mm:ss form for the string comparison.
            if (dateRange == 0) { } // all dates: the date above stays
            else if (dateRange == 1)
            {
                date = DateTime.Now.AddDays(-1).ToString("s");
            }
            else if (dateRange == 2)
            {
                date = DateTime.Now.AddDays(-7).ToString("s");
            }
            else if (dateRange == 3)
            {
                date = DateTime.Now.AddDays(-30).ToString("s");
            }
            else if (dateRange == 4)
            {
                date = DateTime.Now.AddDays(-90).ToString("s");
            }
            else
            {
                date = DateTime.Now.AddDays(-180).ToString("s");
            }
            // Types 0–7 select alarm-code bands that match AlarmTranslation. For example, type 2
            // limits results to the tracked TCP and UDP port codes 16 and 17.
            if (type == 0) { t = "AlarmType>0 OR AlarmType IS NULL"; }
            if (type == 1) { t = "AlarmType>=10 AND AlarmType<=19"; }
            if (type == 2) { t = "AlarmType=16 OR AlarmType=17"; }
            if (type == 3) { t = "AlarmType>=30 AND AlarmType<=39"; }
            if (type == 4) { t = "AlarmType>=20 AND AlarmType<=27"; }
            if (type == 5) { t = "AlarmType>=50 AND AlarmType<=55"; }
            if (type == 6) { t = "AlarmType>=60 AND AlarmType<=67 OR AlarmType=90 OR AlarmType=96"; }
            if (type == 7) { t = "AlarmType>=70 AND AlarmType<=77"; }

            // Only sort value 1 changes the order, to severity ascending. Every other value keeps
            // newest-first.
            if (sort == 1) { so = "AlarmSeverity ASC"; }


            // Worked case: mac "", ack false, cleared false, dateRange 1, type 2 and sort 1 give
            // WHERE Mac LIKE '%' AND (AlarmType=16 OR AlarmType=17) AND (AlarmStatus=0 OR
            // AlarmStatus IS NULL) AND ALARM>'<now minus one day>' ORDER BY AlarmSeverity ASC.
            // ISNULL on the nullable columns keeps DBNull away from the typed reader getters. The
            // column order must match the indexes 0–8 read in GetAlarmEventsList and
            // GetSelectedEvents.
            return "SELECT EventId, PacketId, Mac, AlarmType, AlarmSeverity, ISNULL(AlarmStatus,0), ISNULL(AlarmContent,0), Alarm, ISNULL(AlarmAck,0) FROM AlarmEvents WHERE Mac LIKE '" + mac + "' AND (" + t + ") AND (AlarmStatus" + st + ") AND ALARM>'" + date + "' ORDER BY " + so + " ";
        }


        // The list population functions are here.
        //
        // The flow is SqlString => AlarmEvents => GetAlarmEvents

        public AlarmEventsViewModel(int _eventId, string _packetId, string _mac, int _alarmType, int _alarmSeverity, int _alarmStatus, string _alarmContent, DateTime _alarm, DateTime _alarmAck)
        {
            // Row constructor used by the query loops. It sets only the fields, so it opens no
            // connection and leaves both collections null.
            eventId = _eventId;
            packetId = _packetId;
            mac = _mac;
            alarmType = _alarmType;
            alarmSeverity = _alarmSeverity;
            alarmStatus = _alarmStatus;
            alarmContent = _alarmContent;
            alarm = _alarm;
            alarmAck = _alarmAck;

        }


        /// <summary>
        /// Row constructor without Mac or severity. Mac keeps its empty default, so reading Mac
        /// throws, and severity 0 gives the fallback AlarmColour.
        /// </summary>
        public AlarmEventsViewModel(int _eventId, string _packetId, int _alarmType, int _alarmStatus, string _alarmContent, DateTime _alarm, DateTime _alarmAck)
        {
            eventId = _eventId;
            packetId = _packetId;
            alarmType = _alarmType;
            alarmStatus = _alarmStatus;
            alarmContent = _alarmContent;
            alarm = _alarm;
            alarmAck = _alarmAck;

        }


        /// <summary>
        /// Runs the given SELECT and returns a new collection with one row instance per record. The
        /// result is also stored as this instance's GetAlarmEvents. The SQL must return the nine
        /// columns in the order GetSqlString produces.
        /// </summary>
        public TrulyObservableCollection<AlarmEventsViewModel> GetAlarmEventsList(string sqlString)
        {
            // Records this SQL as the latest query, shared by all instances, so a later
            // UpdateAlarmEvents re-runs it.
            oldSearch = newSearch;
            newSearch = sqlString;


            TrulyObservableCollection<AlarmEventsViewModel> AlarmEvents = new TrulyObservableCollection<AlarmEventsViewModel>();

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
                {
                    connection.Open();
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            cmd.CommandText = sqlString;
                            using (var reader = cmd.ExecuteReader())
                                while (reader.Read())
                                {

                                    // Each record is first copied into this instance's own fields
                                    // and then into a new row instance. When the loop ends, this
                                    // instance holds the values of the last record.
                                    eventId = reader.GetInt32(0);
                                    packetId = reader.GetString(1);
                                    mac = reader.GetString(2);
                                    alarmType = reader.GetInt32(3);
                                    alarmSeverity = reader.GetInt32(4);
                                    alarmStatus = reader.GetInt32(5);
                                    alarmContent = reader.GetString(6);
                                    alarm = reader.GetDateTime(7);
                                    alarmAck = reader.GetDateTime(8);
                                    var view = new AlarmEventsViewModel(eventId, packetId, mac, alarmType, alarmSeverity, alarmStatus, alarmContent, alarm, alarmAck);

                                    AlarmEvents.Add(view);
                                }
                        }
                    }

                    connection.Close();
                }
            }
            catch (Exception)
            {
                // Any exception, whether on open, execute or a column read, flags the result as
                // empty. The method then returns whatever rows were read before the failure. A
                // query that succeeds with zero rows does not set the flag here.
                emptySqlReturn = true;
            }

            // Assigned to the field, not the property, so no GetAlarmEvents change notification is
            // raised.
            _getAlarmEvents = AlarmEvents;
            return AlarmEvents;

        }


        /// 
        /// This function does filtered list population
        ///
        /// This is it!  This is what you've all been 
        /// waiting for.  The "devil in the details" 
        /// part when it came to building a filter 
        /// feature allowing us to actually get used
        /// to using this dashboard. 
        ///

        /// 
        /// Just to understand what we're doing here 
        /// the basic manner of operation is to read
        /// the incoming data from SQL where it was
        /// set by a prior function, read that and 
        /// pass back the filtered results.
        ///

        public TrulyObservableCollection<AlarmEventsViewModel> GetSelectedEvents(string sqlSearch)
        {
            // Same flow as GetAlarmEventsList, with one difference: a result with no rows, whether
            // from an error or an empty match, also sets emptySqlReturn.
            oldSearch = newSearch;
            newSearch = sqlSearch;

            TrulyObservableCollection<AlarmEventsViewModel> AlarmEvents = new TrulyObservableCollection<AlarmEventsViewModel>();


            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
                {
                    connection.Open();
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            cmd.CommandText = sqlSearch;
                            using (var reader = cmd.ExecuteReader())
                                while (reader.Read())
                                {

                                    eventId = reader.GetInt32(0);
                                    packetId = reader.GetString(1);
                                    mac = reader.GetString(2);
                                    alarmType = reader.GetInt32(3);
                                    alarmSeverity = reader.GetInt32(4);
                                    alarmStatus = reader.GetInt32(5);
                                    alarmContent = reader.GetString(6);
                                    alarm = reader.GetDateTime(7);
                                    alarmAck = reader.GetDateTime(8);
                                    var view = new AlarmEventsViewModel(eventId, packetId, mac, alarmType, alarmSeverity, alarmStatus, alarmContent, alarm, alarmAck);
                                    AlarmEvents.Add(view);
                                }
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception)
            {
                emptySqlReturn = true;
            }

            // Cheating because we're not used a valid reader,
            // and gah.  .

            if (AlarmEvents.Count < 1)
            {
                emptySqlReturn = true;
            }

            // Replaces this instance's GetAlarmEvents through the field, so no change notification
            // is raised.
            _getAlarmEvents = AlarmEvents;
            return AlarmEvents;

        }


        //
        // Updates the nominal production data, which is the
        // stuff that's in SQL that we retrieve when the page is
        // loaded.
        //

        // UpdateAlarmEvents
        //
        // Update acknowledged or cleared records. 
        //


        public void UpdateAlarmEvents(int status, DateTime alarmAck)
        {
            // Re-runs the latest stored query, from whichever instance ran it, to find the events
            // to change. This call stores the same SQL again, so afterwards OldSearch equals
            // NewSearch. If no query has run yet, NewSearch is empty, the select fails inside
            // GetSelectedEvents, and the loop updates nothing.
            TrulyObservableCollection<AlarmEventsViewModel> AlarmEvents = GetSelectedEvents(NewSearch);

            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
                {
                    connection.Open();
                    // Every event that currently matches the filter is updated, one UPDATE per
                    // event on the same open connection. No transaction wraps the loop, so rows
                    // updated before an exception stay updated.
                    foreach (AlarmEventsViewModel alarm in AlarmEvents)
                    {
                        if (connection.State == System.Data.ConnectionState.Open)
                        {
                            var query = new SqlCommand();
                            query.CommandText = "UPDATE AlarmEvents SET AlarmStatus=@AlarmStatus, AlarmAck=@AlarmAck, AlarmCleared=@AlarmCleared WHERE EventId=@EventId";
                            query.Connection = connection;
                            using (SqlCommand cmd = query)
                            {
                                cmd.Parameters.AddWithValue("@EventId", alarm.EventId);
                                cmd.Parameters.AddWithValue("@AlarmStatus", status);
                                cmd.Parameters.AddWithValue("@AlarmAck", alarmAck);
                                // A cleared status (2) stamps the current time into AlarmCleared.
                                // Any other status writes NULL there, which also resets a cleared
                                // time set earlier.
                                cmd.Parameters.AddWithValue("@AlarmCleared", status == 2 ? (object)DateTime.Now : DBNull.Value);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates one event by id and stamps AlarmAck with the current time, leaving AlarmCleared
        /// untouched. There is no try/catch here, so connection or command errors reach the caller.
        /// </summary>
        public static void SaveStatusChange(int _eventId, int _status)
        {

            using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
            {
                connection.Open();

                var query = new SqlCommand();
                query.CommandText = "UPDATE AlarmEvents SET AlarmStatus=@AlarmStatus, AlarmAck=@AlarmAck WHERE EventId=@EventId";
                query.Connection = connection;
                using (SqlCommand cmd = query)
                {
                    cmd.Parameters.AddWithValue("@EventId", _eventId);
                    cmd.Parameters.AddWithValue("@AlarmStatus", _status);
                    cmd.Parameters.AddWithValue("@AlarmAck", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }
                connection.Close();
            }
        }


        // Device List
        //
        // A simple list that we use with the Picker 
        // to let users see which devices are already set
        // up, in case they want to add an alarm to that device.
        //
        // It has some side effects.


        public void LoadDevices()
        {
            // A new list replaces the old one on every call. An error partway through leaves only
            // the entries read so far.
            allDevices = new List<string>();
            string _location = "";
            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
                {
                    connection.Open();
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            // Each entry reads "ip - location", with "-" standing in for a null
                            // location.
                            cmd.CommandText = "SELECT IpAddress, ISNULL(Location,'-') FROM Devices ";
                            using (var reader = cmd.ExecuteReader())
                                while (reader.Read())
                                {
                                    string _ip = reader.GetString(0);
                                    _location = reader.GetString(1);
                                    string _dev = (_ip + " - " + _location);

                                    allDevices.Add(_dev);
                                }
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception)
            {
            }
        }


        // This is to push to the form the mac
        // of the selected device, if the user 
        // starts a new Alarm.

        public static string PullMac(int rowNumber)
        {

            // The integer is appended as its decimal text to select a single device row.
            string _devQuery = "SELECT Mac FROM Devices WHERE RowId=" + rowNumber;
            string _mac = "";
            try
            {
                using (var connection = new System.Data.SqlClient.SqlConnection(SiteAccess.Connection))
                {
                    connection.Open();
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        using (var cmd = connection.CreateCommand())
                        {
                            cmd.CommandText = _devQuery;
                            using (var reader = cmd.ExecuteReader())
                                while (reader.Read())
                                {
                                    // If several rows match, the last one read wins.
                                    _mac = reader.GetString(0);
                                }
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception)
            {
            }

            // Returns an empty string when no row matches or any exception occurs.
            return _mac;
        }


        /// Observable version of ObservableCollection
        public sealed class TrulyObservableCollection<AlarmEventsViewModel> : ObservableCollection<AlarmEventsViewModel>
            where AlarmEventsViewModel : INotifyPropertyChanged
        {
            /// <summary>
            /// The type parameter shares its name with the enclosing class. Inside this nested
            /// class, that name means the element type, not the view model.
            /// </summary>
            private readonly bool _inpcHookup;
            private bool NotifyPropertyChangedHookup { get { return _inpcHookup; } }

            /// <summary>
            /// Ctor
            /// </summary>
            public TrulyObservableCollection() : base()
            {
                // The collection listens to its own changes so it can subscribe to items as they
                // are added and unsubscribe as they are removed.
                CollectionChanged += TrulyObservableCollectionChanged;
                // The generic constraint already requires INotifyPropertyChanged, so this check is
                // true for every element type the class accepts.
                _inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(AlarmEventsViewModel));

            }

            /// <summary>
            /// Ctor with IEnumerable
            /// </summary>
            /// <param name="items"></param>
            public TrulyObservableCollection(IEnumerable<AlarmEventsViewModel> items) : this()
            {
                // Items go through Add one by one, so each raises CollectionChanged and gets its
                // PropertyChanged subscription.
                foreach (var item in items)
                {
                    this.Add(item);
                }
            }

            /// <summary>
            /// Whenever the INotifyPropertyChanged event is fired, the TrulyObservableCollection will fire that the property has changed, indicating the whole list has been redrawn
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void TrulyObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Attaches the item handler to each added item and detaches it from each removed
                // one. Without the detach, a removed item would keep raising Replace events on
                // this collection.
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                    foreach (INotifyPropertyChanged item in e.NewItems)
                        item.PropertyChanged += ItemPropertyChanged;

                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                    foreach (INotifyPropertyChanged item in e.OldItems)
                        item.PropertyChanged -= ItemPropertyChanged;
            }

            /// <summary>
            /// Event that fires whenever the property has changed on individual items
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Raises a Replace event whose old and new item are both the changed item, at its
                // current index, so bound lists redraw just that row. This event comes back into
                // TrulyObservableCollectionChanged, which subscribes the item once and
                // unsubscribes it once, leaving one subscription in place.
                var _Event = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((AlarmEventsViewModel)sender));
                OnCollectionChanged(_Event);
                // Passes the item's property name on as a collection-level PropertyChanged, so
                // listeners on the collection also see which property changed.
                OnPropertyChanged(new PropertyChangedEventArgs(e.PropertyName));
            }
        }
    }

}
