/*
 * Queries SQL Server for device, connection and alarm counts and exposes them to XAML bindings,
 * together with colour and visibility strings derived from those counts. The parameterless
 * constructor runs Populate, which fills every counter, loads the open connectivity alarm list and
 * works out the graph scales. The other constructors build lighter instances, either carrying one
 * site's counts or a single alarm row held inside a TrulyObservableCollection. Audio, display and
 * visibility toggles, graph averages and alarm dates live in static fields, so every instance
 * reads and writes the same values. Each query helper opens its own connection from
 * SiteAccess.Connection; LoadCounts returns 0 and LoadDates returns the current time on any
 * failure, while the async loaders show the exception message in a MessageDialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;

namespace TeltaTec
{
    /// <summary>
    /// Most setters store their value and then call NotifyPropertyChanged. Computed getters such as
    /// NoCat, SiteIdDisplay and the colour properties raise no event of their own when the fields
    /// they read change.
    /// </summary>
    public class DashboardViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with an empty handler that no outside code can detach, so raising the event never
        /// needs a subscriber.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Unlike the counters below, the site name and number setters raise no PropertyChanged, so
        /// a binding already showing them is not told about a new value.
        /// </summary>
        private string dbSiteName = "";
        public string DbSiteName {
            get { return dbSiteName; }
            set { dbSiteName = value; }
        }

        private int dbSiteNumber;
        public int DbSiteNumber
        {
            get { return dbSiteNumber; }
            set { dbSiteNumber = value; }
        }

        /// <summary>
        /// Built from the field on every read; a site number of 12 gives "Site Number: 12".
        /// </summary>
        public string SiteIdDisplay
        {
            get { return "Site Number: " + dbSiteNumber.ToString(); }
        }

        /// <summary>
        /// Every counter from here on follows one pattern: store the value, then notify under the
        /// property's own name, which CallerMemberName supplies.
        /// </summary>
        private int deviceCount;
        public int DeviceCount {
            get { return deviceCount; }
            set {
                deviceCount = value;
                NotifyPropertyChanged();
            }
        }

        private int iotCount;
        public int IotCount {
            get { return iotCount; }
            set {
                iotCount = value;
                NotifyPropertyChanged();
            }
        }

        private int serverCount;
        public int ServerCount {
            get { return serverCount; }
            set {
                serverCount = value;
                NotifyPropertyChanged();
            }
        }

        private int pcCount;
        public int PcCount {
            get { return pcCount; }
            set {
                pcCount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Devices that fall in none of the three product types: 50 devices with 10 IoT, 5 servers
        /// and 20 PCs give 15. It is a pure difference, so it goes negative if the typed counts
        /// ever exceed the total.
        /// </summary>
        public int NoCat {
            get {
                return deviceCount - (iotCount + serverCount + pcCount);
            }
        }

        private int notAuthDev;
        public int NotAuthDev {
            get { return notAuthDev; }
            set {
                notAuthDev = value;
                NotifyPropertyChanged();
            }
        }

        private int trackedCount;
        public int TrackedCount {
            get { return trackedCount; }
            set {
                trackedCount = value;
                NotifyPropertyChanged();
            }
        }

        private int conCount;
        public int ConCount {
            get { return conCount; }
            set {
                conCount = value;
                NotifyPropertyChanged();
            }
        }

        private int ipv4Count;
        public int Ipv4Count {
            get { return ipv4Count; }
            set {
                ipv4Count = value;
                NotifyPropertyChanged();
            }
        }

        private int tcpCount;
        public int TcpCount {
            get { return tcpCount; }
            set {
                tcpCount = value;
                NotifyPropertyChanged();
            }
        }

        private int udpCount;
        public int UdpCount {
            get { return udpCount; }
            set {
                udpCount = value;
                NotifyPropertyChanged();
            }
        }

        private int naCon;
        public int NaCon {
            get { return naCon; }
            set {
                naCon = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Starts at 1321 until Populate overwrites it with the row count of dbo.Ipv4PpmTable.
        /// LearnStatus, LearnVis, LearnCol, AlarmCol and ReportingCol all derive from this one
        /// value.
        /// </summary>
        private float ipv4PpmCount = 1321;
        public float Ipv4PpmCount {
            get { return ipv4PpmCount; }
            set {
                ipv4PpmCount = value;
                NotifyPropertyChanged();
            }
        }

        private int trackedCon;
        public int TrackedCon {
            get { return trackedCon; }
            set {
                trackedCon = value;
                NotifyPropertyChanged();
            }
        }

        private int multicast;
        public int Multicast {
            get { return multicast; }
            set {
                multicast = value;
                NotifyPropertyChanged();
            }
        }

        private int offLanCount;
        public int OffLanCount {
            get { return offLanCount; }
            set {
                offLanCount = value;
                NotifyPropertyChanged();
            }
        }

        private int eventId;
        public int EventId {
            get { return eventId; }
            set {
                eventId = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the raw alarm code. The getter returns AlarmConverter.AtConverter's text for that
        /// code, and the setter discards its value and only raises the notification.
        /// </summary>
        private int alarmType;
        public string AlarmType {
            get { return AlarmConverter.AtConverter(alarmType); }
            set { NotifyPropertyChanged(); }
        }

        private DateTime alarmDt;
        public DateTime Alarm {
            get { return alarmDt; }
            set {
                alarmDt = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Maps the stored status code: 0 is Open, 1 is Ack, and any other value, negatives
        /// included, is Closed.
        /// </summary>
        private int status;
        public string Status {
            get {
                if (status == 0)
                {
                    return "Open";
                } else if (status == 1)
                {
                    return "Ack";
                } else
                {
                    return "Closed";
                }
            }
        }

        /// <summary>
        /// Open and acknowledged alarms share the first colour; every other status gets the second.
        /// </summary>
        public string StatusCol {
            get {
                if (status == 0) {
                    return "#D14074";
                } else if (status == 1) {
                    return "#D14074";
                } else {
                    return "#43A4A8";
                }
            }
        }

        /// <summary>
        /// AuthCol, NaCol and OLanCol all follow one rule: the first colour only when their count
        /// is exactly zero, the second for any other value.
        /// </summary>
        public string AuthCol {
            get {
                if (notAuthDev == 0) {
                    return "#43A4A8";
                } else {
                    return "#D14074";
                }
            }
        }

        public string NaCol {
            get {
                if (naCon == 0) {
                    return "#43A4A8";
                } else {
                    return "#D14074";
                }
            }
        }

        public string OLanCol {
            get {
                if (offLanCount == 0) {
                    return "#43A4A8";
                } else {
                    return "#D14074";
                }
            }
        }

        /// <summary>
        /// Copied from Content.eulaBody when each instance is created; EULA has no setter.
        /// </summary>
        private string eula = Content.eulaBody;

        public string EULA
        {
            get { return eula; }
        }

        private string alarmDetail = "";
        public string AlarmDetail {
            get {
                return alarmDetail; }
            set {
                alarmDetail = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The setter notifies only when a different collection reference is assigned; changes to
        /// the items themselves reach bindings through the collection's own events.
        /// </summary>
        private TrulyObservableCollection<DashboardViewModel> devCounts;
        public TrulyObservableCollection<DashboardViewModel> GetDevCounts
        {
            get { return devCounts; }
            set
            {
                if (devCounts != value)
                {
                    devCounts = value;
                    NotifyPropertyChanged();
                }
            }
        }


        private TrulyObservableCollection<DashboardViewModel> priorityAlerts;
        public TrulyObservableCollection<DashboardViewModel> PriorityAlerts {
            get {  return priorityAlerts; }
            set {
                priorityAlerts = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Filled by Populate through LoadConnectivity, and replaced wholesale each time LoadHourC
        /// runs.
        /// </summary>
        private TrulyObservableCollection<DashboardViewModel> connectivityAlerts;
        public TrulyObservableCollection<DashboardViewModel> ConnectivityAlerts { 
            get {  return connectivityAlerts; }
            set {
                connectivityAlerts = value;
                NotifyPropertyChanged();
            }
         }

        /// <summary>
        /// Writing the public field directly skips the notification: the site constructor writes
        /// the field, while Populate goes through the property.
        /// </summary>
        public int countPriAlarms;
        public int CountPriAlarms {
            get { return countPriAlarms; }
            set {
                countPriAlarms = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Static, so every instance shares one value; OldPriCount raises PropertyChanged only on
        /// the instance whose setter ran.
        /// </summary>
        public static int oldPriCount = 0;

        private int threeDayPri;
        public int ThreeDayPri {
            get { return threeDayPri; }
            set {
                threeDayPri = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The setter stores without notifying. PriAlarmCol and PriAlarmThick read it, giving "Red"
        /// and a thickness of 4 when it is set, and the other colour and 1 when it is not.
        /// </summary>
        private bool priAlarm;
        public bool PriAlarm {
            get { return priAlarm; }
            set { priAlarm = value; }
        }

        public string PriAlarmCol {
            get {
                if (priAlarm) {
                    return "Red";
                } else {
                    return "304E89";
                }
            }
        }

        public double PriAlarmThick {
            get {
                if (priAlarm) {
                    return 4;
                } else {
                    return 1;
                }
            }
        }

        public int OldPriCount {
            get { return oldPriCount; }
            set {
                oldPriCount = value;
                NotifyPropertyChanged();
            }
        }

        private int threeDayCon;
        public int ThreeDayCon {
            get { return threeDayCon; }
            set {
                threeDayCon = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Same arrangement as PriAlarm: ConAlarmCol switches between "Red" and "OrangeRed", and
        /// ConAlarmThick between 4 and 1.
        /// </summary>
        private bool conAlarm;
        public bool ConAlarm {
            get { return conAlarm; }
            set { conAlarm = value; }
        }

        public string ConAlarmCol {
            get {
                if (conAlarm)
                {
                    return "Red";
                }
                else
                {
                    return "OrangeRed";
                }
            }
        }

        public double ConAlarmThick {
            get {
                if (conAlarm)
                {
                    return 4;
                }
                else
                {
                    return 1;
                }
            }
        }

        public int countConAlarms;
        public int CountConAlarms {
            get { return countConAlarms; }
            set {
                countConAlarms = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Shared across instances, like oldPriCount; only the instance that sets OldConCount
        /// raises the event.
        /// </summary>
        public static int oldConCount = 0;

        public int OldConCount {
            get { return oldConCount; }
            set {
                oldConCount = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Percentage of ipv4PpmCount over 1440, rounded to a whole number. The starting 1321 gives
        /// 91.7, shown as "92%", and 720 gives "50%". The setter ignores its value and only
        /// notifies.
        /// </summary>
        public string LearnStatus {
            get { return Math.Round((ipv4PpmCount / 1440f * 100f), 0).ToString() + "%"; }
            set { NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Returns Visibility names as strings: "Collapsed" once the count passes 1439 and
        /// "Visible" below that, so 1440 hides and 1439 shows.
        /// </summary>
        public string LearnVis {
            get {
                if (ipv4PpmCount > 1439) {
                    return "Collapsed";
                } else {
                    return "Visible";
                }
            }
            set { NotifyPropertyChanged(); }
        }

        public string LearnCol {
            get {
                if (ipv4PpmCount < 1440) {
                    return "OrangeRed";
                } else {
                    return "#43A4A8";
                }
            }
        }

        /// <summary>
        /// Switches colour only when the count drops below 10, unlike the 1440 threshold used by
        /// LearnCol and ReportingCol.
        /// </summary>
        public string AlarmCol {
            get {
                if (ipv4PpmCount < 10) {
                    return "#D14074";
                } else {
                    return "#43A4A8";
                }
            }
        }

        public string ReportingCol {
            get {
                if (ipv4PpmCount < 1440) {
                    return "#D14074";
                } else {
                    return "#43A4A8";
                }
            }
        }

        /// <summary>
        /// These two toggles are static, so flipping one on any instance changes it for all
        /// instances; their setters raise no event.
        /// </summary>
        private static bool toggleAudio = true;
        public bool ToggleAudio {
            get { return toggleAudio; }
            set
            {
                toggleAudio = value;
            }
        }

        private static bool toggleDisplay = true;
        public bool DisplayToggle {
            get { return toggleDisplay; }
            set
            {
                toggleDisplay = value;
            }
        }

        /// <summary>
        /// Static like the toggles, but these setters do notify, though only on the instance they
        /// were called on.
        /// </summary>
        private static bool priVis = false;
        public bool PriVis {
            get { return priVis; }
            set {
                priVis = value;
                NotifyPropertyChanged();
            }
        }

        private static bool conVis = false;
        public bool ConVis {
            get { return conVis; }
            set {
                conVis = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// PriAve, ConAve, PriDayAve, ConDayAve, PriScale and ConScale are static values written by
        /// Populate and shared by every instance.
        /// </summary>
        private static int priAve = 1;
        public static int PriAve {
            get { return priAve; }
            set {
                priAve = value;
            }
        }

        private static int conAve = 1;
        public static int ConAve {
            get { return conAve; }
            set {
                conAve = value;
            }
        }

        private static double priDayAve = 1;
        public static double PriDayAve {
            get { return priDayAve; }
            set {
                priDayAve = value;
            }
        }

        private static double conDayAve = 1;
        public static double ConDayAve {
            get { return conDayAve; }
            set {
                conDayAve = value;
            }
        }

        private static int priScale = 1;
        public static int PriScale {
            get { return priScale; }
            set {
                priScale = value;
            }
        }

        private static int conScale = 1;
        public static int ConScale {
            get { return conScale; }
            set {
                conScale = value;
            }
        }

        //Drives the HSA simulator from the dashboard's refresh when on; nothing turns it on in the app
        public static bool Sim_Enable = false;
        //When the dashboard last refreshed, and the period its bar graph shows
        public static string Time = "";
        public static string BarChartTime = "";
        /// <summary>
        /// A single shared generator, so each SetRandoms call continues one sequence instead of
        /// reseeding.
        /// </summary>
        private static readonly Random simRandom = new Random();

        //HSA simulator: stores one random open alarm, priority or connectivity, at the current time
        public static async Task SetRandoms()
        {
            Time = DateTime.Now.ToString();
            // A coin flip picks which kind of alarm to insert.
            bool priority = simRandom.Next(2) == 0;
            using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
            {
                await myConnection.OpenAsync();
                using (SqlCommand myCommand = myConnection.CreateCommand())
                {
                    myCommand.CommandText = "INSERT INTO dbo.AlarmEvents (AlarmType, AlarmSeverity, AlarmStatus, AlarmContent, Alarm) VALUES (@type, @severity, 0, @content, @alarm)";
                    // Random.Next excludes its upper bound. A priority row gets a type from 10 to
                    // 39 and a severity from 1 to 4, which PriFilter accepts; a connectivity row
                    // gets a type from 43 to 56 and a severity of 0, which ConFilter accepts.
                    // Status 0 keeps both open.
                    myCommand.Parameters.AddWithValue("@type", priority ? simRandom.Next(10, 40) : simRandom.Next(43, 57));
                    myCommand.Parameters.AddWithValue("@severity", priority ? simRandom.Next(1, 5) : 0);
                    myCommand.Parameters.AddWithValue("@content", "HSA simulator");
                    myCommand.Parameters.AddWithValue("@alarm", DateTime.Now);
                    await myCommand.ExecuteNonQueryAsync();
                }
            }
        }
        /// <summary>
        /// Static. LoadHourC clears it; nothing in this class sets it back to true.
        /// </summary>
        private static bool autoUpdate = true;
        public static bool AutoUpdate {
            get { return autoUpdate; }
            set {
                autoUpdate = value;
            }
        }

        /// <summary>
        /// The dates below are static as well, so every instance shows the same values; each setter
        /// notifies only its own instance.
        /// </summary>
        private static DateTime lastAlarm;
        public DateTime LastAlarm {
            get { return lastAlarm; }
            set {
                lastAlarm = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Populate first sets this to five days ago, then replaces it with the newest open
        /// priority alarm time when the last three days hold any.
        /// </summary>
        private static DateTime lastPDate;
        public DateTime LastPDate {
            get { return lastPDate; }
            set {
                lastPDate = value;
                NotifyPropertyChanged();
            }
        }
        private static DateTime oldPDate;
        public DateTime OldPDate {
            get { return oldPDate; }
            set {
                oldPDate = value;
                NotifyPropertyChanged();
            }
        }
        private static DateTime lastCDate;
        public DateTime LastCDate {
            get { return lastCDate; }
            set {
                lastCDate = value;
                NotifyPropertyChanged();
            }
        }
        private static DateTime oldCDate;
        public DateTime OldCDate {
            get { return oldCDate; }
            set {
                oldCDate = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Populate is async void and is not awaited. Its loaders only suspend while an error
        /// dialog is open, so without errors all of it runs before the constructor returns; after
        /// an error, the rest continues once the dialog closes.
        /// </summary>
        public DashboardViewModel()
        {
            Populate();
        }

        /// <summary>
        /// Sets backing fields directly, so no events fire and no database call is made. Callers
        /// must pass the PC count before the server count, which is the reverse of the property
        /// order above.
        /// </summary>
        public DashboardViewModel(string _siteName, int _siteId, int _devCount, int _iotCount, int _pcCount, int _serverCount, int _naDevice, int _trackedCount,
            int _conCount, int _ipv4Count, int _tcpCount, int _udpCount, int _multicast, int _offLanCount, int _trackedCon, int _naCon, float _ipv4PpmCount, int _countPriAlarms, int _countConAlarms)
        {
            dbSiteName = _siteName;
            dbSiteNumber = _siteId;
            deviceCount = _devCount;
            iotCount = _iotCount;
            pcCount = _pcCount;
            serverCount = _serverCount;
            notAuthDev = _naDevice;
            trackedCount = _trackedCount;
            conCount = _conCount;
            ipv4Count = _ipv4Count;
            tcpCount = _tcpCount;
            udpCount = _udpCount;
            multicast = _multicast;
            offLanCount = _offLanCount;
            trackedCon = _trackedCon;
            naCon = _naCon;
            ipv4PpmCount = _ipv4PpmCount;
            countPriAlarms = _countPriAlarms;
            countConAlarms = _countConAlarms;
        }

        /// <summary>
        /// Builds one alarm row for the alert lists. It neither runs Populate nor sets any counters
        /// or collections.
        /// </summary>
        public DashboardViewModel(int eventId, int alarmType, int status, DateTime alarmDt, string alarmDetail)
        {
            this.eventId = eventId;
            this.alarmType = alarmType;
            this.status = status;
            this.alarmDt = alarmDt;
            this.alarmDetail = alarmDetail;
        }

        public async void Populate()
        {
            // Captured once so that both three-day counts further down share the same cutoff.
            DateTime threeDays = DateTime.Now.AddDays(-3);
            // Fallback shown when no open alarm of that kind exists in the last three days.
            LastCDate = DateTime.Now.AddDays(-5);
            LastPDate = DateTime.Now.AddDays(-5);

            //Counts priority alarms from last 72 hours
            int offset = -72;
            // An offset of -72 triggers the special case in LoadPriCount, counting the whole last
            // 72 hours instead of a one-hour slice.
            CountPriAlarms = await LoadPriCount(offset);

            //Grabs connectivity alarms from last four days
            ConnectivityAlerts = await LoadConnectivity();
            // The same -72 special case, applied to connectivity alarms.
            CountConAlarms = await LoadConCount(offset);

            SiteInfo1ViewModel SiteInformation = new SiteInfo1ViewModel();

            DbSiteName = SiteInformation.SiteName;

            DbSiteNumber = SiteInformation.SiteId;

            // Each LoadCounts call opens and closes its own connection. A failed query yields 0,
            // so a database outage shows as zeros rather than an error.
            DeviceCount = LoadCounts("Select Count(RowId) from dbo.Devices");
            IotCount = LoadCounts("Select Count(RowId) from dbo.Devices Where ProductType='IoT'");
            PcCount = LoadCounts("Select Count(RowId) from dbo.Devices Where ProductType='PC'");
            ServerCount = LoadCounts("Select Count(RowId) from dbo.Devices Where ProductType='Server'");
            NotAuthDev = LoadCounts("Select Count(RowId) from dbo.Devices Where Authorized=0");

            TrackedCount = LoadCounts("Select Count(RowId) from dbo.Devices Where DeviceTrackVolume=1");
            ConCount = LoadCounts("Select Count(PacketId) from dbo.Connections");
            Ipv4Count = LoadCounts("Select Count(PacketId) from dbo.Connections where Protocol=0800");
            TcpCount = LoadCounts("Select Count(PacketId) from dbo.Connections where IpProtocol=6");
            UdpCount = LoadCounts("Select Count(PacketId) from dbo.Connections where IpProtocol=17");
            Multicast = LoadCounts("Select Count(PacketId) from dbo.Connections where IpProtocol=2");
            OffLanCount = LoadCounts("Select Count(PacketId) from dbo.Connections where OffLan=1");

            TrackedCon = LoadCounts("Select Count(PacketId) from dbo.Connections where TrackVolume=1");
            NaCon = LoadCounts("Select Count(PacketId) from dbo.Connections where CAuthorized=0");

            //SECTION FOR IPV4 PROCESSING COUNT
            Ipv4PpmCount = LoadCounts("Select Count(TimeBlockId) from dbo.Ipv4PpmTable");

            //Section for scaling for graphs
            int priDayCount = LoadCounts("SELECT Count(EventId) From dbo.AlarmEvents Where Alarm > @since AND IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 AND AlarmSeverity < 5", DateTime.Now.AddHours(-24));
            // Average per hour over the last day: 1080 open priority alarms in 24 hours give 45.0,
            // which autoScale maps to 2.
            PriScale = autoScale(priDayCount / 24.0);
            PriDayAve = priDayCount / 24.0;

            // Uses the same connectivity conditions as ConFilter, with @since bound to 24 hours
            // ago.
            int conDayCount = LoadCounts("SELECT Count(EventId) From dbo.AlarmEvents Where Alarm > @since AND IsNull(AlarmStatus,0)=0 AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57", DateTime.Now.AddHours(-24));
            ConScale = autoScale(conDayCount / 24.0);
            ConDayAve = conDayCount / 24.0;

            // Counts open priority alarms newer than the shared threeDays cutoff.
            ThreeDayPri = LoadCounts("SELECT Count(EventId) From dbo.AlarmEvents Where Alarm > @since AND IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 AND AlarmSeverity < 5", threeDays);

            // Integer division: 150 alarms in three days give 2, and anything under 72 gives 0.
            PriAve = ThreeDayPri / 72;
            ThreeDayCon = LoadCounts("SELECT Count(EventId) From dbo.AlarmEvents Where Alarm > @since AND IsNull(AlarmStatus,0)=0 AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57", threeDays);
            ConAve = ThreeDayCon / 72;

            // The dates are only looked up when at least one matching open alarm exists. The Max
            // queries have no time limit, so they return the newest open alarm of that kind from
            // any date.
            if (ThreeDayCon > 0)
            {
                LastCDate = LoadDates("SELECT Max(Alarm) From dbo.AlarmEvents Where IsNull(AlarmStatus,0)=0 AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57");
            }
            if (ThreeDayPri > 0)
            {
                LastPDate = LoadDates("SELECT Max(Alarm) From dbo.AlarmEvents Where IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 AND AlarmSeverity < 5");
            }
        }

        /// <summary>
        /// Maps an hourly average onto a graph scale in bands of thirty: under 40 gives 1, 40 to 70
        /// gives 2, 70 to 100 gives 3, and so on up to 15 for 430 to 460, with 16 beyond that. For
        /// example, 75 gives 3 and 500 gives 16.
        /// </summary>
        public int autoScale(double Ave)
        {
            int scale = 1;
            if (Ave < 20)
            {
                scale = 1;
            } else if (Ave > 20 & Ave < 30)
            {
                scale = 1;
            }
            else if (Ave > 30 & Ave < 40)
            {
                scale = 1;
            }
            else if (Ave > 40 & Ave < 50)
            {
                scale = 2;
            }
            else if (Ave > 50 & Ave < 60)
            {
                scale = 2;
            }
            else if (Ave > 60 & Ave < 70)
            {
                scale = 2;
            }
            else if (Ave > 70 & Ave < 80)
            {
                scale = 3;
            }
            else if (Ave > 80 & Ave < 90)
            {
                scale = 3;
            }
            else if (Ave > 90 & Ave < 100)
            {
                scale = 3;
            }
            else if (Ave > 100 & Ave < 110)
            {
                scale = 4;
            }
            else if (Ave > 110 & Ave < 120)
            {
                scale = 4;
            }
            else if (Ave > 120 & Ave < 130)
            {
                scale = 4;
            }
            else if (Ave > 130 & Ave < 140)
            {
                scale = 5;
            }
            else if (Ave > 140 & Ave < 150)
            {
                scale = 5;
            }
            else if (Ave > 150 & Ave < 160)
            {
                scale = 5;
            }
            else if (Ave > 160 & Ave < 170)
            {
                scale = 6;
            }
            else if (Ave > 170 & Ave < 180)
            {
                scale = 6;
            }
            else if (Ave > 180 & Ave < 190)
            {
                scale = 6;
            }
            else if (Ave > 190 & Ave < 200)
            {
                scale = 7;
            }
            else if (Ave > 200 & Ave < 210)
            {
                scale = 7;
            }
            else if (Ave > 210 & Ave < 220)
            {
                scale = 7;
            }
            else if (Ave > 220 & Ave < 230)
            {
                scale = 8;
            }
            else if (Ave > 230 & Ave < 240)
            {
                scale = 8;
            }
            else if (Ave > 240 & Ave < 250)
            {
                scale = 8;
            }
            else if (Ave > 250 & Ave < 260)
            {
                scale = 9;
            }
            else if (Ave > 260 & Ave < 270)
            {
                scale = 9;
            }
            else if (Ave > 270 & Ave < 280)
            {
                scale = 9;
            }
            else if (Ave > 280 & Ave < 290)
            {
                scale = 10;
            }
            else if (Ave > 290 & Ave < 300)
            {
                scale = 10;
            }
            else if (Ave > 300 & Ave < 310)
            {
                scale = 10;
            }
            else if (Ave > 310 & Ave < 320)
            {
                scale = 11;
            }
            else if (Ave > 320 & Ave < 330)
            {
                scale = 11;
            }
            else if (Ave > 330 & Ave < 340)
            {
                scale = 11;
            }
            else if (Ave > 340 & Ave < 350)
            {
                scale = 12;
            }
            else if (Ave > 350 & Ave < 360)
            {
                scale = 12;
            }
            else if (Ave > 360 & Ave < 370)
            {
                scale = 12;
            }
            else if (Ave > 370 & Ave < 380)
            {
                scale = 13;
            }
            else if (Ave > 380 & Ave < 390)
            {
                scale = 13;
            }
            else if (Ave > 390 & Ave < 400)
            {
                scale = 13;
            }
            else if (Ave > 400 & Ave < 410)
            {
                scale = 14;
            }
            else if (Ave > 410 & Ave < 420)
            {
                scale = 14;
            }
            else if (Ave > 420 & Ave < 430)
            {
                scale = 14;
            }
            else if (Ave > 430 & Ave < 440)
            {
                scale = 15;
            }
            else if (Ave > 440 & Ave < 450)
            {
                scale = 15;
            }
            else if (Ave > 450 & Ave < 460)
            {
                scale = 15;
            }
            else
            {
                scale = 16;
            }
            return scale;
        }

        ///METHODS
        public async Task<int> LoadPriCount(int offset)
        {
            DateTime timeStart = DateTime.Now.AddHours(offset);
            DateTime timeEnd = DateTime.Now.AddHours(offset - 1);
            int alarmsCount = 0;

            // -72 switches to the whole span from 72 hours ago until now.
            if (offset == -72)
            {
                timeStart = DateTime.Now;
                timeEnd = DateTime.Now.AddHours(-72);
            }

            // The same conditions as PriFilter. Both bounds are strict, so an alarm stamped
            // exactly on a bound is not counted.
            string sqlQuery = "SELECT COUNT(EventId) From dbo.AlarmEvents Where Alarm > @timeEnd AND Alarm < @timeStart   AND IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 AND AlarmSeverity < 5;"; //HIGH priority

            try
            {
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();

                    // The query runs only if Open left the connection open; otherwise the result
                    // stays 0.
                    if (myConnection.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;
                            myCommand.Parameters.AddWithValue("@timeEnd", timeEnd);
                            myCommand.Parameters.AddWithValue("@timeStart", timeStart);

                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                // COUNT returns a single row, so the loop stores that one value.
                                while (myData.Read())
                                {
                                    alarmsCount = myData.GetInt32(0);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception e)
            {
                // Shows the exception text and waits for the user to dismiss it, then returns 0.
                var dialog = new MessageDialog(e.Message);
                await dialog.ShowAsync();
            }
            return alarmsCount;
        }

        /// <summary>
        /// Appended after an AND in ReadRange. Populate, LoadPriCount, LoadConCount, LoadHourC and
        /// LoadConnectivity spell out the same conditions inline, so a change here has to be made
        /// there too.
        /// </summary>
        internal const string PriFilter = "IsNull(AlarmStatus,0)=0 AND AlarmSeverity > 0 AND AlarmSeverity < 5";
        internal const string ConFilter = "IsNull(AlarmStatus,0)=0 AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57";

        //Number of open priority alarms from start until now, or between start and end
        public Task<int> ReadPriRange(DateTime start, string order) => ReadRange(PriFilter, start, DateTime.Now, order);
        /// <summary>
        /// Both numbered variants pass start and end through unchanged.
        /// </summary>
        public Task<int> ReadPriRange1(DateTime start, DateTime end, string order) => ReadRange(PriFilter, start, end, order);
        public Task<int> ReadPriRange2(DateTime start, DateTime end, string order) => ReadRange(PriFilter, start, end, order);

        //Number of open connectivity alarms from start until now, or between start and end
        public Task<int> ReadConRange(DateTime start, string order) => ReadRange(ConFilter, start, DateTime.Now, order);
        public Task<int> ReadConRange1(DateTime start, DateTime end, string order) => ReadRange(ConFilter, start, end, order);
        public Task<int> ReadConRange2(DateTime start, DateTime end, string order) => ReadRange(ConFilter, start, end, order);

        //Counts the open alarms in the range; order is the callers' sort, which a count doesn't need
        private Task<int> ReadRange(string filter, DateTime start, DateTime end, string order)
        {
            // LoadCounts runs synchronously on the caller's thread, and Task.FromResult only wraps
            // its result. LoadCounts binds @since and @until, and both bounds are strict. Any
            // failure gives 0.
            return Task.FromResult(LoadCounts("SELECT Count(EventId) From dbo.AlarmEvents Where Alarm > @since AND Alarm < @until AND " + filter, start, end));
        }

        /// <summary>
        /// Offset 0 covers the last hour, and -2 covers from three hours ago up to two hours ago.
        /// At most 200 rows are read, newest first. As side effects, it clears AutoUpdate,
        /// overwrites this instance's alarm fields, and replaces ConnectivityAlerts and
        /// CountConAlarms.
        /// </summary>
        public async Task<TrulyObservableCollection<DashboardViewModel>> LoadHourC(int offset) //Count number of alarms in last hour   
        {
            DateTime timeStart = DateTime.Now.AddHours(offset);
            DateTime timeEnd = DateTime.Now.AddHours(offset - 1);
            TrulyObservableCollection<DashboardViewModel> hourAlarms = new TrulyObservableCollection<DashboardViewModel>();
            string sqlQuery = "SELECT TOP 200 EventId, AlarmType, IsNull(AlarmStatus,0), Alarm, AlarmContent From dbo.AlarmEvents Where Alarm > @timeEnd AND Alarm < @timeStart   AND IsNull(AlarmStatus,0)=0  AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57 Order BY Alarm Desc"; //Connectivity Alarms

            // Cleared before the query, so it stays false even if the query fails.
            AutoUpdate = false;

            try
            {
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();

                    if (myConnection.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;
                            myCommand.Parameters.AddWithValue("@timeEnd", timeEnd);
                            myCommand.Parameters.AddWithValue("@timeStart", timeStart);

                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                while (myData.Read())
                                {
                                    // The row is read into this instance's own fields before being
                                    // copied into a new row, so afterwards they hold the last
                                    // row's values.
                                    eventId = myData.GetInt32(0);
                                    alarmType = myData.GetInt32(1);
                                    status = myData.GetInt32(2);
                                    alarmDt = myData.GetDateTime(3);
                                    alarmDetail = myData.GetString(4);
                                    DashboardViewModel p = new DashboardViewModel(eventId, alarmType, status, alarmDt, alarmDetail);
                                    hourAlarms.Add(p);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception e)
            {
                var dialog = new MessageDialog(e.Message);
                await dialog.ShowAsync();
            }
            // Counts what was loaded, so the total is capped at 200; after a failure it counts
            // only the rows added before the error.
            CountConAlarms = hourAlarms.Count();
            ConnectivityAlerts = hourAlarms;
            return hourAlarms;
        }

        /// <summary>
        /// Mirrors LoadPriCount, including the -72 special case, but counts connectivity alarms.
        /// </summary>
        public async Task<int> LoadConCount(int offset) //Count number of alarms in last 
        {
            int countAlarms = 0;
            DateTime timeStart = DateTime.Now.AddHours(offset);
            DateTime timeEnd = DateTime.Now.AddHours(offset - 1);

            if (offset == -72)
            {
                timeStart = DateTime.Now;
                timeEnd = DateTime.Now.AddHours(-72);
            }

            string sqlQuery = "SELECT COUNT(EventId) From dbo.AlarmEvents Where Alarm > @timeEnd AND Alarm < @timeStart   AND IsNull(AlarmStatus,0)=0 AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57;"; //Connectivity Alarms

            try
            {
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();

                    if (myConnection.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;
                            myCommand.Parameters.AddWithValue("@timeEnd", timeEnd);
                            myCommand.Parameters.AddWithValue("@timeStart", timeStart);

                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                while (myData.Read())
                                {
                                    countAlarms = myData.GetInt32(0);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception e)
            {
                var dialog = new MessageDialog(e.Message);
                await dialog.ShowAsync();
            }
            return countAlarms;
        }

        /// <summary>
        /// Loads up to 50 of the newest open connectivity alarms from the last four days. Like
        /// LoadHourC, it overwrites this instance's alarm fields while reading.
        /// </summary>
        public async Task<TrulyObservableCollection<DashboardViewModel>> LoadConnectivity()
        {
            DateTime fourDays = DateTime.Now.AddDays(-4);

            TrulyObservableCollection<DashboardViewModel> alarms = new TrulyObservableCollection<DashboardViewModel>();
            string sqlQuery = "SELECT TOP 50 EventId, AlarmType, IsNull(AlarmStatus,0), Alarm, AlarmContent From dbo.AlarmEvents Where Alarm > @since AND IsNull(AlarmStatus,0)=0  AND AlarmType < 59 AND AlarmType > 42 AND AlarmType !=57 Order BY Alarm Desc"; //Latest 50 open alarms from the last four days

            try
            {
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();
                    if (myConnection.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;
                            myCommand.Parameters.AddWithValue("@since", fourDays);
                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                while (myData.Read())
                                {
                                    eventId = myData.GetInt32(0);
                                    alarmType = myData.GetInt32(1);
                                    status = myData.GetInt32(2);
                                    alarmDt = myData.GetDateTime(3);
                                    // A NULL AlarmContent makes GetString throw. The catch then
                                    // shows the message, and the rows read before it are still
                                    // returned.
                                    alarmDetail = myData.GetString(4);
                                    DashboardViewModel p = new DashboardViewModel(eventId, alarmType, status, alarmDt, alarmDetail);
                                    alarms.Add(p);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception e)
            {
                var dialog = new MessageDialog(e.Message);
                await dialog.ShowAsync();
            }
            return alarms;
        }

        public int LoadCounts(string sqlQuery)
        {
            return LoadCounts(sqlQuery, null);
        }

        private int LoadCounts(string sqlQuery, DateTime? since, DateTime? until = null)
        {
            int alarmsCount = 0;
            try
            { 
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();   
                    
                    if (myConnection.State == System.Data.ConnectionState.Open) {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;
                            if (since.HasValue)
                            {
                                myCommand.Parameters.AddWithValue("@since", since.Value);
                            }
                            if (until.HasValue)
                            {
                                myCommand.Parameters.AddWithValue("@until", until.Value);
                            }

                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                while (myData.Read())
                                {
                                    alarmsCount = myData.GetInt32(0);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception)
            {
            }
            return alarmsCount;
        }

        /// <summary>
        /// Binds no parameters. It returns the current time if the query fails, returns no row, or
        /// returns NULL, because GetDateTime throws on NULL and the catch swallows it.
        /// </summary>
        public DateTime LoadDates(string sqlQuery)
        {
            DateTime dtDate = DateTime.Now;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(SiteAccess.Connection))
                {
                    myConnection.Open();

                    if (myConnection.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand myCommand = myConnection.CreateCommand())
                        {
                            myCommand.CommandText = sqlQuery;

                            using (SqlDataReader myData = myCommand.ExecuteReader())
                            {
                                while (myData.Read())
                                {
                                    dtDate = myData.GetDateTime(0);
                                }
                            }
                        }
                    }
                    myConnection.Close();
                }
            }
            catch (Exception)
            {
            }
            return dtDate;
        }

        public static async void PlayChime()
        {
            //Initializes the player
            MediaElement mediaelement = new MediaElement();
            // Loads Assets/chimes.wav from the installed package. The MediaElement is a XAML
            // control created in code and never added to the visual tree.
            var folder = await Windows.ApplicationModel.Package.Current.InstalledLocation.GetFolderAsync("Assets");
            var file = await folder.GetFileAsync("chimes.wav");
            var stream = await file.OpenAsync(Windows.Storage.FileAccessMode.Read);
            mediaelement.SetSource(stream, "");
            mediaelement.Play(); //plays the chime
        }

        //OBSERVABLE COLLECTION SECTION FOLLOWS
        public sealed class TrulyObservableCollection<DashboardViewModel> : ObservableCollection<DashboardViewModel> where DashboardViewModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Inside this nested class, DashboardViewModel is the type parameter, not the outer
            /// view model. Because the constraint requires INotifyPropertyChanged, this flag always
            /// comes out true.
            /// </summary>
            private readonly bool _inpcHookup;
            private bool NotifyPropertyChangedHookup { get { return _inpcHookup; } }
            /// <summary>
            /// Subscribing to its own CollectionChanged means every Add or Remove hooks or unhooks
            /// the item's PropertyChanged. The items constructor calls this one first, so items it
            /// adds are hooked too.
            /// </summary>
            public TrulyObservableCollection() : base()
            {
                this.CollectionChanged += FullObservableCollectionChanged;
                var pi = typeof(INotifyPropertyChanged).GetTypeInfo();
                _inpcHookup = pi.IsAssignableFrom(typeof(DashboardViewModel));
            }

            public TrulyObservableCollection(IEnumerable<DashboardViewModel> items) : this()
            {
                foreach (var item in items)
                {
                    this.Add(item);
                }
            }

            /// <summary>
            /// Attaches to items that arrive and detaches from items that leave. Replace events
            /// carry both sets, so the two blocks can both run.
            /// </summary>
            private void FullObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                {
                    foreach (INotifyPropertyChanged item in e.NewItems)
                    {
                        item.PropertyChanged += ItemPropertyChanged;
                    }
                }
                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (INotifyPropertyChanged item in e.OldItems)
                    {
                        item.PropertyChanged -= ItemPropertyChanged;
                    }
                }
            }
            /// <summary>
            /// Turns a change inside an item into a Replace of that item with itself at its current
            /// index, so bound lists redraw that row. It then re-raises the item's property name on
            /// the collection.
            /// </summary>
            private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                var a = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, IndexOf((DashboardViewModel)sender));
                OnCollectionChanged(a);
                OnPropertyChanged(new PropertyChangedEventArgs(e.PropertyName));
            }
        } //end observable collection

        /// <summary>
        /// CallerMemberName fills in the calling property's name; other callers, such as
        /// ItemPropertyChanged below, pass a name explicitly.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberNameAttribute]string name = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Public and false by default; it gates the handler below.
        /// </summary>
        public bool NotifyPropertyChangedHookup;

        /// <summary>
        /// Applies the same hookup logic as the nested collection, attaching this instance's
        /// ItemPropertyChanged to added items and detaching it from removed ones when the flag is
        /// set.
        /// </summary>
        private void TrulyObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (INotifyPropertyChanged item in e.NewItems)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                }
            }
            if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (INotifyPropertyChanged item in e.OldItems)
                {
                    item.PropertyChanged -= ItemPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Re-raises a child item's property change as a change of the same name on this instance.
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }
    }
}
