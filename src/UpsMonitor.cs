/*
 * Holds one UPS unit's readings as a bindable view model, and also loads the whole set of units.
 * GetUpsStatus reads every row of dbo.UpsStatus, calls LookUpLocation for each row's Mac, builds
 * one UpsMonitor per row and swaps the result into upsSet. It then fills the counters, and the
 * static ones are shared by every instance: GetOutOfRangeValues sets the alarm and out-of-range
 * totals, and GetUpsStatus sets the offline count and the display flag. Getters turn the stored
 * integers into colour strings, image paths and labels for binding. Setters on derived properties
 * only raise PropertyChanged so that bindings re-read them.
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
using Windows.UI.Popups;

namespace TeltaTec
{
    public class UpsMonitor : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check means nothing happens when no one has subscribed. Every setter in this
        /// class passes its name explicitly, so the CallerMemberName default only matters for
        /// callers that omit the argument.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] String name = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        
        /// <summary>
        /// The instance fields mirror one dbo.UpsStatus row. The static fields (globalOffLine,
        /// iconStatusColour, alarmConditionCount, outOfRangeCount, displayUps) belong to the class,
        /// so the latest GetUpsStatus or GetOutOfRangeValues run changes what every instance
        /// reports.
        /// </summary>
        private string mac = "";
        private int outputSource = 0;
        private int alarmCount = 0;
        private int batteryStatus = 0;
        private int chargeRemaining = 0;
        private int outputVoltage = 0;
        private int outputCurrent = 0;
        private int outputPower = 0;
        private int outputLoad = 0;
        /// <summary>
        /// Both timestamps default to the creation time, so a new monitor reports ON LINE for its
        /// first four minutes.
        /// </summary>
        private DateTime upsUpdated = System.DateTime.Now;
        private DateTime lastBatteryFail = System.DateTime.Now;
        private bool onLine = true;
        private static int globalOffLine = 0;
        /// <summary>
        /// Starts at 5, so IconStatusColour shows the red status image until GetOutOfRangeValues
        /// has run once.
        /// </summary>
        public static int iconStatusColour = 5;
        private static int alarmConditionCount = 0;
        private static int outOfRangeCount = 0;
        private int alarmOutOfRange = 0;
        private int onBatteryPower = 0;
        private static bool displayUps = false;
        private string eula = Content.eulaBody;
        private string location = "";

        public string Mac
        {
            get { return mac; }
            set
            {
                mac = value;
                NotifyPropertyChanged("Mac");
            }
        }
        public DateTime UpsUpdate
        {
            get { return upsUpdated; }
            set
            {
                upsUpdated = value;
                NotifyPropertyChanged("UpsUpdate");
            }
        }
        public DateTime LastBatteryFail
        {
            get { return lastBatteryFail; }
            set
            {
                lastBatteryFail = value;
                NotifyPropertyChanged("LastBatteryFail");
            }
        }
        public int OutputSource
        {
            get { return outputSource;  }
              set 
            {
                outputSource = value;
                NotifyPropertyChanged("OutputSource");
            }
        }
        public int AlarmCount
        {
            get { return alarmCount; }
            set
            {
                alarmCount = value;
                NotifyPropertyChanged("AlarmCount");
            }
        }
        public int BatteryStatus
        {
            get { return batteryStatus; }
            set
            {
                batteryStatus = value;
                NotifyPropertyChanged("BatteryStatus");
            }
        }
        /// <summary>
        /// The stored integer is exposed with a percent suffix, for example 85 reads as "85%". The
        /// setter expects bare digits: Int32.Parse throws a FormatException on "85%".
        /// </summary>
        public String ChargeRemaining
        {
            get { return chargeRemaining.ToString()+"%"; }
            set
            {
                chargeRemaining = Int32.Parse(value); 
                NotifyPropertyChanged("ChargeRemaining");
            }
        }
        /// <summary>
        /// Exposed as plain digits with no unit, and the setter parses the text back with
        /// Int32.Parse.
        /// </summary>
        public String OutputVoltage
        {
            get { return outputVoltage.ToString(); }
            set
            {
                outputVoltage = Int32.Parse(value);
                NotifyPropertyChanged("OutputVoltage");
            }
        }
        public int OutputCurrent
        {
            get { return outputCurrent; }
            set
            {
                outputCurrent = value;
                NotifyPropertyChanged("OutputCurrent");
            }
        }
        public int OutputPower
        {
            get { return outputPower; }
            set
            {
                outputPower = value;
                NotifyPropertyChanged("OutputPower");
            }
        }
        public int OutputLoad
        {
            get { return outputLoad; }
            set
            {
                outputLoad = value;
                NotifyPropertyChanged("OutputLoad");
            }
        }
        /// <summary>
        /// Returns false only for source values 5 and 7. Both operands are plain comparisons, so
        /// the non-short-circuit | gives the same result as ||.
        /// </summary>
        public bool AlarmMonitored
        { 
            get
            {
                if (outputSource == 7 | outputSource == 5)
                    return false;
                else
                    return true;
            }
        }
        /// <summary>
        /// Source 3 gets the first colour, and any other positive value except 7 gets red. Zero,
        /// negative values and 7 fall through to the header colour.
        /// </summary>
        public string SourceColour
        {
            get 
            {
                if (this.outputSource == 3)//Line
                     return "#43A4A8"; //mid- turquoise 
                    
                else if (this.outputSource > 0 & this.outputSource != 7)//Battery
                    return "#942911"; //mid- red
                else //Other - Undetermined
                    return "#254E70"; // Header 
            }
        }
        /// <summary>
        /// Uses the same three branches as SourceColour, so the label and the colour always agree.
        /// </summary>
        public string SourceText
        {
            get
            {
                if (this.outputSource == 3)//Line
                    return "Line Voltage";
                else if (this.outputSource > 0 & this.outputSource != 7)//Battery
                    return "Battery"; 
                else //Other - Undetermined
                    return "Undetermined";
            }
        }
        public string CountColour
        {
            get
            {
                if (this.alarmCount == 0) //mid- turquoise  #43A4A8
                     return "#43A4A8";
                
             else
                    return "#942911"; 
            }
        }
        /// <summary>
        /// Battery status 7 counts as good only when the charge is strictly above 95. For example,
        /// status 7 with 95% charge falls to red.
        /// </summary>
        public string StatusColour
        {
            get
            {
                if (this.batteryStatus == 2) //mid- turquoise  #43A4A8
                    return "#43A4A8";
                else if (this.batteryStatus == 3)
                    return "#D16014";
                else if (this.batteryStatus == 7 && this.chargeRemaining > 95) //mid- turquoise  #43A4A8
                    return "#43A4A8";
                else
                    return "#942911"; 
            }
        }
        /// <summary>
        /// Output source is checked first, so sources 3 and 7 show the green image whatever the
        /// battery status is. The setter ignores its value and only raises the notification.
        /// </summary>
        public string IconColour
        {
            get
            {
                if (this.outputSource == 3 || this.outputSource == 7)
                    return "Assets/UpsGreen.png";

                else if (this.batteryStatus == 3)
                    return "Assets/UpsOrange.png";

                else if (this.batteryStatus == 7 && this.chargeRemaining > 95)
                    return "Assets/UpsGreen.png";

                else
                    return "Assets/UpsRed.png";
            }
            set
            {
                NotifyPropertyChanged("IconColour");
            }
        }
        /// <summary>
        /// Reads the static value chosen by GetOutOfRangeValues: 0 gives green, 1 gives orange, and
        /// anything else, including the default 5, gives red.
        /// </summary>
        public string IconStatusColour
        {
            get
            {
                if (iconStatusColour == 0)
                    return "Assets/UpsStatusGreen.png";
                else if (iconStatusColour == 1)
                    return "Assets/UpsStatusOrange.png";
                else
                    return "Assets/UpsStatusRed.png";
            }
            set
            {
                NotifyPropertyChanged("IconStatusColour");
            }
        }
        /// <summary>
        /// The comparisons are strict. 96 to 100 gives turquoise, 91 to 95 gives #D0DD3A, 51 to 90
        /// gives orange, and 50 or below gives red. For example, exactly 90 shows orange.
        /// </summary>
        public string RemainingColour
        {
            get
            {
                if (chargeRemaining > 95)
                    return "#43A4A8"; //mid- turquoise 
                else if (chargeRemaining > 90)
                    return "#D0DD3A";
                else if (chargeRemaining > 50)
                    return "#D16014"; // mid-orange 
                else
                    return "#942911"; //mid- red
            }
        }
        /// <summary>
        /// 115 to 125 gives turquoise, 109 to 130 gives orange, and everything else gives red.
        /// GetOutOfRangeValues counts voltage only when it is below 114 or above 126, so 114 and
        /// 126 show orange here but add nothing to the out-of-range count.
        /// </summary>
        public string VoltageColour
        {
            get
            {
                if (outputVoltage < 126 && outputVoltage > 114)
                    return "#43A4A8"; //mid- turquoise 
                else if (outputVoltage < 131 && outputVoltage > 108)
                    return "#D16014"; // mid-orange 
                else
                    return "#942911"; //mid- red
            }
        }
        /// <summary>
        /// Only 11 to 59 is turquoise. Any other value below 70, including 0 to 10, gets #D0DD3A;
        /// for example, a load of 5 fails the first test and then passes the second. 70 to 84 gives
        /// orange, and 85 or more gives red.
        /// </summary>
        public string LoadColour
        {
            get
            {
                if (outputLoad < 60 && outputLoad > 10)
                    return "#43A4A8"; //mid- turquoise 
                else if (outputLoad < 70)
                    return "#D0DD3A";
                else if (outputLoad < 85)
                    return "#D16014"; // mid-orange 
                else
                    return "#942911"; //mid- red
            }
        }
        /// <summary>
        /// Returns the static alarm total built by GetOutOfRangeValues, the same value on every
        /// instance.
        /// </summary>
        public string AlarmConditionCount
        {
            get { return alarmConditionCount.ToString(); }
            set
            {
                NotifyPropertyChanged("AlarmConditionCount");
            }
        }
        public string AlarmConditionColour
        {
            get 
            { 
                if (alarmConditionCount == 0)
                    return "#43A4A8";
                else
                    return "#942911"; //mid- red
            }
            set
            {
                NotifyPropertyChanged("AlarmConditionColour");
            }
        }
        /// <summary>
        /// This static count grows only for voltage readings outside 114 to 126, not for the other
        /// out-of-range checks.
        /// </summary>
        public string OutOfRangeCount
        {
            get { return outOfRangeCount.ToString(); }
        }
        public string OutOfRangeColour
        {
            get
            {
                if (outOfRangeCount == 0)
                    return "#43A4A8";
                else
                    return "#942911"; //mid- red
            }
            set
            {
                NotifyPropertyChanged("OutOfRangeColour");
            }
        }
        /// <summary>
        /// Counts this instance's own upsSet. The result is zero on monitors built by the row
        /// constructor, because their set stays empty.
        /// </summary>
        public string UpsMonitored
        {
            get { return upsSet.Count().ToString();  }
            set
            {
                NotifyPropertyChanged("UpsMonitored");
            }
        }
        /// <summary>
        /// True only when this instance's set has rows and the static displayUps flag was set by
        /// the last GetUpsStatus run.
        /// </summary>
        public bool UpsDisplay
        {
            get
            {
                if (upsSet.Count() > 0 && displayUps == true)
                    return true; 
                else
                    return false; 
            }
        }
        public string EULA
        {
            get { return eula; }
        }
        public string Location
        {
            get { return location; }
            set
            {
                location = value;
                NotifyPropertyChanged("Location");
            }
        }
        /// <summary>
        /// Compares against the clock on every read, so the result can change without any field
        /// changing. A binding sees that change only when something raises the notification through
        /// the setter.
        /// </summary>
        public string NetworkStatus
        {
            get 
            {
                if (upsUpdated< System.DateTime.Now.AddMinutes(-4))
                    return "OFF LINE";
                else
                    return "ON LINE";
            }
            set
            {
                NotifyPropertyChanged("NetworkStatus");
            }
        }
        /// <summary>
        /// Only the exact string "On Line" sets the flag. Any other text, including "on line" or
        /// null, marks the unit off line.
        /// </summary>
        public string OnLine
        {
            get
            {
                if (onLine == true)
                    return "On Line";
                else
                    return "Off Line";
            }
            set
            {
                if (value == "On Line")
                    onLine = true;
                else
                    onLine = false; 

                NotifyPropertyChanged("OnLine");
            }
        }
        /// <summary>
        /// When the static offline count is zero, the getter returns the size of this instance's
        /// set instead. For example, with three units and none offline it reports 3.
        /// </summary>
        public int GlobalOffLine
        {
            get { 
                if (globalOffLine == 0)
                    return upsSet.Count();
                else
                    return globalOffLine; 
            }
            set
            {
                globalOffLine = value;
                NotifyPropertyChanged("GlobalOffLine");
            }
        }
        /// <summary>
        /// Uses the same four-minute rule as NetworkStatus, so the colour matches that text.
        /// </summary>
        public string NetworkStatusCol
        {
            get
            {
                if (upsUpdated < System.DateTime.Now.AddMinutes(-4))
                    return "#942911";
                else
                    return "#43A4A8";
            }
            set
            {
                NotifyPropertyChanged("NetworkStatusCol");
            }
        }
        public string OnLineCol
        {
            get
            {
                if (onLine == false)
                    return "#942911";
                else
                    return "#43A4A8";
            }
            set
            {
                NotifyPropertyChanged("OnLineCol");
            }
        }
        public int AlarmOutOfRange
        {
            get { return alarmOutOfRange; }
            set
            {
                alarmOutOfRange = value;
                alarmOutOfRange = value;
                NotifyPropertyChanged("AlarmOutOfRange");
            }
        }
        /// <summary>
        /// Holds the number of units whose source was not 0, 3 or 7 in the last GetUpsStatus run.
        /// </summary>
        public int OnBatteryPower
        {
            get { return onBatteryPower; }
            set
            {
                onBatteryPower = value;
                NotifyPropertyChanged("OnBatteryPower");
            }
        }
        public string OnBatteryColour
        {
            get
            {
                if (onBatteryPower == 0)
                    return "#43A4A8";
                else                      
                    return "#942911"; //mid- red
            }
        }
        
        /// <summary>
        /// Defaults to false and gates the outer TrulyObservableCollectionChanged handler.
        /// </summary>
        public bool NotifyPropertyChangedHookup = false;


        /// <summary>
        /// GetUpsStatus replaces this reference with a new collection rather than changing the old
        /// one. Replacing it raises no PropertyChanged, so bindings to UpsSet see the new set only
        /// when they read the property again.
        /// </summary>
        private TrulyObservableCollection<UpsMonitor> upsSet = new TrulyObservableCollection<UpsMonitor> { };
        public TrulyObservableCollection<UpsMonitor> UpsSet
        {
            get { return upsSet; }
            set { upsSet = value; }
        }
        /// <summary>
        /// The type parameter is named UpsMonitor and hides the outer class, so inside this class
        /// UpsMonitor means any type that implements INotifyPropertyChanged.
        /// </summary>
        public sealed class TrulyObservableCollection<UpsMonitor> : ObservableCollection<UpsMonitor>
                                               where UpsMonitor : INotifyPropertyChanged
        {
            private readonly bool _inpcHookup;
            private bool NotifyPropertyChangedHookup 
            { 
                get 
                {
                    return _inpcHookup; 
                }
            }
            public TrulyObservableCollection()
                : base()
            {
                CollectionChanged += new NotifyCollectionChangedEventHandler(FullObservableCollectionChanged);
                // The where constraint already forces the type argument to implement
                // INotifyPropertyChanged, so this check is true for any allowed type argument.
                _inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(UpsMonitor));
            }

            /// <summary>
            /// Items go in through Add, so each one raises CollectionChanged and gets its
            /// PropertyChanged handler attached.
            /// </summary>
            public TrulyObservableCollection(IEnumerable<UpsMonitor> items) : this()
            {
                foreach (var item in items)
                    this.Add(item);
            }
           
            /// <summary>
            /// Attaches the item handler to added items and detaches it from removed ones, so only
            /// current members relay their changes.
            /// </summary>
            private void FullObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                    foreach (UpsMonitor unit in e.NewItems)
                        unit.PropertyChanged += ItemPropertyChanged;

                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                    foreach (UpsMonitor unit in e.OldItems)
                        unit.PropertyChanged -= ItemPropertyChanged;
            }

            private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Reports the changed item as replaced by itself at its own index, which makes
                // list views redraw that one entry. IndexOf returns -1 if the sender is no longer
                // in the collection.
                NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((UpsMonitor)sender));
                this.OnCollectionChanged(args);
                // Also re-raises the item's property name on the collection, so bindings to the
                // collection itself are told too.
                this.OnPropertyChanged(new PropertyChangedEventArgs(e.PropertyName));
            }
            
        }
        
        /// <summary>
        /// GetUpsStatus runs synchronously up to its first await that is not already complete, so
        /// the database reads start on the constructor's thread. The returned task is not stored.
        /// </summary>
        public UpsMonitor()
        {
            GetUpsStatus();
        }
        /// <summary>
        /// The range argument is ignored. The constructor only creates an instance without querying
        /// the database.
        /// </summary>
        public UpsMonitor(int range)
        {
        }
        /// <summary>
        /// Writes the fields directly, so building a monitor from a row raises no PropertyChanged.
        /// </summary>
        public UpsMonitor(string mac, DateTime upsUpdated, DateTime lastBatteryFail, int outputSource, int alarmCount, int batteryStatus, int chargeRemaining, int outputVoltage, int outputCurrent, int outputPower, int outputLoad, string location, bool onLine)
        {
            this.mac = mac;
            this.upsUpdated = upsUpdated;
            this.lastBatteryFail = lastBatteryFail;
            this.outputSource = outputSource;
            this.alarmCount = alarmCount;
            this.batteryStatus = batteryStatus;
            this.chargeRemaining = chargeRemaining;
            this.outputVoltage = outputVoltage;
            this.outputCurrent = outputCurrent;
            this.outputPower = outputPower;
            this.outputLoad = outputLoad;
            this.location = location;
            this.onLine = onLine;
        }
        /// <summary>
        /// Gets information from remote database on UPS unit status and builds the observable ups collection
        /// </summary>
        public async Task <TrulyObservableCollection<UpsMonitor>> GetUpsStatus()
        {
            TrulyObservableCollection<UpsMonitor> tempSet = new TrulyObservableCollection<UpsMonitor>{};
            // ISNULL(...,0) turns a null date into SQL Server's datetime zero, 1900-01-01, so such
            // a unit reads as off line. The integer columns have no ISNULL, so a null there makes
            // GetInt32 throw, and the catch block handles it.
            string upsStatus = "SELECT Mac, ISNULL(UpsUpdated,0), ISNULL(LastBatteryFailover,0), OutputSource, AlarmCount, BatteryStatus, ChargeRemaining, OutputVoltage, OutputCurrent, OutputPower, OutputLoad From dbo.UpsStatus";
            int countOnBatt = 0;

            try
            {
                using (SqlConnection conn = new SqlConnection(SiteAccess.Connection))
                {
                    // The shared alarm total is cleared before reading, because
                    // GetOutOfRangeValues adds to it rather than resetting it when alarms exist.
                    alarmConditionCount = 0;

                    conn.Open();
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = upsStatus;
                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // The row is read into this instance's own fields as scratch
                                    // space. After the loop, this monitor holds the last row's
                                    // values without having raised any notification.
                                    mac = reader.GetString(0);
                                    upsUpdated = reader.GetDateTime(1);
                                    lastBatteryFail = reader.GetDateTime(2);
                                    outputSource = reader.GetInt32(3);
                                    alarmCount = reader.GetInt32(4);
                                    batteryStatus = reader.GetInt32(5);
                                    chargeRemaining = reader.GetInt32(6);
                                    outputVoltage = reader.GetInt32(7);
                                    outputCurrent = reader.GetInt32(8);
                                    outputPower = reader.GetInt32(9);
                                    outputLoad = reader.GetInt32(10);
                                    // Opens one more database connection for every row read.
                                    location = await LookUpLocation(mac);
                                    // A unit is off line when its last update is more than four
                                    // minutes old.
                                    if (upsUpdated < System.DateTime.Now.AddMinutes(-4))
                                        onLine = false;
                                    else
                                        onLine = true;
                                    UpsMonitor um = new UpsMonitor(mac, upsUpdated, lastBatteryFail, outputSource, alarmCount, batteryStatus, chargeRemaining, outputVoltage, outputCurrent, outputPower, outputLoad, location, onLine);
                                    tempSet.Add(um);

                                    // Sources 0, 3 and 7 are the only ones not counted as running
                                    // on battery.
                                    if (outputSource != 0 && outputSource != 3 && outputSource !=7)
                                        countOnBatt += 1;
                                }
                            }
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown in a message dialog and the method carries on. The counters
                // and upsSet are then built from whatever rows were added before the failure.
                var dialog = new Windows.UI.Popups.MessageDialog(ex.Message);
                _ = await dialog.ShowAsync();
            }
            // Goes through the property setters, so bindings to these two values are notified.
            OnBatteryPower = countOnBatt;
            AlarmOutOfRange = GetOutOfRangeValues(tempSet);

            upsSet = tempSet;

            globalOffLine = 0;
            // The view model is created only to read LearnVis. displayUps becomes true only when
            // rows exist and LearnVis equals "Collapsed".
            DashboardViewModel dvm = new DashboardViewModel();
            foreach (UpsMonitor um in upsSet)
            {
                if (um.onLine == false)
                    globalOffLine += 1;
            }
            
            if (upsSet.Count() > 0 && dvm.LearnVis == "Collapsed")
                displayUps = true;
            else
                displayUps = false;

            // Returns the same collection object that upsSet now refers to.
            return tempSet;

        }
        /// <summary>
        /// Updates total alarms and checks for alarmable limits: OutputVoltage, Chrg Remg, Load 
        /// </summary>
        public static int GetOutOfRangeValues(ObservableCollection<UpsMonitor> CurrentSet)
        {
            // A single unit can add up to four to countOfRange. For example, source 1, battery
            // status 4, charge 80, voltage 110 and load 65 add one each for source, charge,
            // voltage and load, giving 4.
            int setAlarmCount = 0;
            int countOfRange = 0;
            outOfRangeCount = 0;

            foreach (UpsMonitor um in CurrentSet)
            {
                if (um.alarmCount > 0 )
                {
                    // Adds to the static total. The total keeps whatever value it held before this
                    // call, and GetUpsStatus zeroes it beforehand.
                    alarmConditionCount +=  um.alarmCount;
                    setAlarmCount += um.alarmCount;
                }
                if ((um.OutputSource != 3 && um.OutputSource != 7) && um.BatteryStatus != 2)
                    countOfRange += 1;

                // Removes the trailing percent sign from ChargeRemaining before parsing. For
                // example, "85%" becomes 85, which is counted because it is below 90.
                if (Int32.Parse(um.ChargeRemaining.Remove(um.ChargeRemaining.Length - 1, 1)) < 90)
                    countOfRange += 1;
                if ((Int32.Parse(um.OutputVoltage) > 126 | Int32.Parse(um.OutputVoltage) < 114))
                {
                    outOfRangeCount += 1;
                    countOfRange += 1;
                }
                if (um.OutputLoad > 60 | um.OutputLoad < 10)
                    countOfRange += 1;
            }

            // Clears the shared alarm total when no unit in this set reports an alarm.
            if (setAlarmCount == 0)
                alarmConditionCount = 0;
            
            // Any alarm forces red (5) whatever the range checks found. With no alarms, green (0)
            // needs zero range problems, and orange (1) means at least one.
            if ((alarmConditionCount == 0) && (countOfRange == 0))
                iconStatusColour = 0;// green
            else if ((alarmConditionCount == 0) && countOfRange > 0)
                iconStatusColour = 1;// orange
            else
                iconStatusColour = 5; // red

            UpsMonitor ump = new UpsMonitor(0);
            ump.AlarmOutOfRange = countOfRange;
            
            return countOfRange;

        }
        /// <summary>
        /// Uses a parameter for the Mac, and a null Mac is sent as an empty string. Returns "-"
        /// when the stored location is null and an empty string when no Devices row matches or the
        /// query fails. If several rows match, the last one read wins.
        /// </summary>
        public static async Task<string> LookUpLocation(string mac)
        {
            string lookup = "";
            string locationQuery = "SELECT ISNull(Location,'-') From dbo.Devices WHERE Mac=@mac";
            try
            {
                using (SqlConnection conn = new SqlConnection(SiteAccess.Connection))
                {
                    conn.Open();
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = locationQuery;
                            cmd.Parameters.AddWithValue("@mac", mac ?? "");
                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    lookup = reader.GetString(0);
                                }
                            }
                        }
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                var dialog = new Windows.UI.Popups.MessageDialog(ex.Message);
                _ = await dialog.ShowAsync();
            }
            return lookup;
        }

        /// <summary>
        /// Uses the same attach and detach pattern as the nested collection, gated by the public
        /// NotifyPropertyChangedHookup field.
        /// </summary>
        private void TrulyObservableCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                foreach (UpsMonitor unit in e.NewItems)
                    unit.PropertyChanged += ItemPropertyChanged;

            if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                foreach (UpsMonitor unit in e.OldItems)
                    unit.PropertyChanged -= ItemPropertyChanged;
        }
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises the item's property name as a change on this instance.
            NotifyPropertyChanged(e.PropertyName);
        }
    }
}
