/*
 * Runs the alarm dashboard page. On load it builds the bar graph, view model, priority-alarm and
 * UpsMonitor objects, pushes them to the compiled bindings and starts a one-second
 * DispatcherTimer. Every tenth or eleventh tick, the tick handler reads alarm dates from a fresh
 * DashboardViewModel; when a newer priority or contactor date appears, it may chime, rebuild the
 * matching object and call RefreshAction, which stops the timer, swaps in a new UpsMonitor,
 * updates bindings and starts a new timer. The many hour buttons all pass their own name and an
 * hour offset to HourTableSetUp, which queries the alarm adapters and fills List, List2 and List3
 * in the table popups. Each navigation handler stops the timer before leaving, and logout also
 * clears the static live flag.
 */
using TeltaTec.ES100UpsDataSetTableAdapters;
using TeltaTec.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;

namespace TeltaTec
{
    /// <summary>
    /// Description: This C# class takes care of page events and updates the UI.
    /// Date: May/2021.
    /// Revision: 3.0.
    /// Version: 1.
    /// </summary>
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// Bound bar graph object. It is replaced by Page_Loaded, by refreshButton_Click, and by
        /// RefreshAction once barGraphCycle passes 150; the binding only sees a new instance after
        /// Bindings.Update.
        /// </summary>
        public BarGraph barPlay { get; set; }
        /// <summary>
        /// Priority-alarm data. Page_Loaded creates it and loads it with LoadHour(-36), and
        /// UpdateChecks replaces it with a fresh instance whenever a newer priority date appears.
        /// </summary>
        public Priority PriAlerts { get; set; }
        /// <summary>
        /// UPS status object, rebuilt on every UpdateChecks call and again in each RefreshAction.
        /// </summary>
        public UpsMonitor UpsStatus { get; set; }

        /// <summary>
        /// Tick counter compared against timesToTick in dispatcherTimer_Tick. It starts at 1 and is
        /// reset to 0 after each check, so the first check comes on the 10th one-second tick (1
        /// rising to 11) and each later one on the 11th (0 rising to 11).
        /// </summary>
        private int timesTicked = 1;
        /// <summary>
        /// Threshold for timesTicked; a check runs only when the counter exceeds it, not when it
        /// equals it.
        /// </summary>
        private int timesToTick = 10;

        /// <summary>
        /// Bound view model. refreshButton_Click and the contactor branch of UpdateChecks replace
        /// it, while UpdateChecks reads alarm dates from its own separate instance.
        /// </summary>
        public DashboardViewModel ViewModel { get; set; }

        /// <summary>
        /// True while a user is logged in to the dashboard; each page's logout clears it.
        /// </summary>
        public static bool live;

        /// <summary>
        /// Counts UpdateChecks calls that found a newer priority or contactor date. RefreshAction
        /// rebuilds barPlay and resets the count once it exceeds 150, that is on the first refresh
        /// after the 151st such check.
        /// </summary>
        private int barGraphCycle = 0;
        /// <summary>
        /// Set by DispatcherTimerSetup each time a timer is created; lastTime then moves to the
        /// current time on every tick, and stopTime to the time of each check.
        /// </summary>
        private DateTimeOffset startTime;
        private DateTimeOffset lastTime;
        private DateTimeOffset stopTime;

        public Dashboard()
        {
            // Assign ES-100 model named "Jukebox"
            Jukebox = new ES100Jukebox();
            // Runs before InitializeComponent, when the page's named XAML elements are not yet
            // created.
            Jukebox.Currently.Play("Dashboard");
            this.InitializeComponent();
            // Set on every construction, so navigating to this page again marks the session live
            // again.
            live = true;
            // Loading fires before Loaded, so ConnectBindings runs ahead of the Bindings.Update
            // calls in Page_Loaded.
            Loading += (sender, args) => ConnectBindings();
            // The returned value is discarded with _, so the constructor neither waits for
            // InitDashBoard nor looks at its result.
            _ = InitDashBoard();
            initProcess(24);
            SetJukeboxIcons();
        }

        /// <summary>
        /// The date and time the hour tables are counted from.
        /// </summary>
        private DateTimeOffset DateTimeSetup()
        {
            // Single source of the current time for HourTableSetUp; both the month used for level
            // and the date shown in Info come from this value.
            return DateTimeOffset.Now;
        }

        #region Events.

        /// <summary>
        /// Loaded events.
        /// </summary>
        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {

            // All four bound objects are created before the first Bindings.Update, so that update
            // sees non-null instances.
            barPlay = new BarGraph();
            ViewModel = new DashboardViewModel();
            PriAlerts = new Priority();
            UpsStatus = new UpsMonitor();

            // These are plain auto-properties that raise no change notification, so
            // Bindings.Update is what makes the compiled x:Bind bindings read the new instances.
            Bindings.Update();
            
            // The timer starts before the 36-hour data loads, so ticks can be handled on the UI
            // thread while the awaits below are still pending.
            DispatcherTimerSetup();

            // Display both alarm types over the past 36 hours
            await this.HourListSetUp("Pri", -36);
            // PriAlerts is created again after HourListSetUp, and this new instance is the one
            // loaded with the last 36 hours.
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-36);
            // Pushes the loaded PriAlerts to the bindings; without it they keep pointing at the
            // instance created before it.
            Bindings.Update();
        }


        /// <summary>
        /// Goes back to the previous page.
        /// </summary>
        private void BackIcon_Click(object sender, RoutedEventArgs e)
        {
            // A DispatcherTimer keeps ticking until stopped, so it is stopped before leaving;
            // otherwise its checks would keep replacing this page's objects after navigation.
            dispatcherTimer.Stop();
            // GoBack is skipped when there is no frame or no history, but the timer stays stopped
            // in that case.
            if (Frame != null && Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }

        /// <summary>
        /// Navigates to UpsWatch.xaml from any page.
        /// </summary>
        private void DashboardIcon_Click(object sender, RoutedEventArgs e)
        {
            // Stopped first so no further UpdateChecks run for this page once UpsWatch is shown.
            dispatcherTimer.Stop();
            Frame.Navigate(typeof(UpsWatch));
        }

        /// <summary>
        /// Navigates to AlarmEvents from any page.
        /// </summary>
        private void AlarmListIcon_Click(object sender, RoutedEventArgs e)
        {
            // Timer stopped before navigation, so ticks do not keep refreshing this page while
            // AlarmEvents is displayed.
            dispatcherTimer.Stop();
            Frame.Navigate(typeof(AlarmEvents));
        }

        /// <summary>
        /// Logs out the user and navigates back to Entry.
        /// </summary>
        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            // live is cleared before navigation, so Entry and later code see the logged-out state
            // as soon as they load.
            live = false; 
            dispatcherTimer.Stop(); 
            Frame.Navigate(typeof(Entry));
        }

        /// <summary>
        /// Opens the popup window called LmnPopup from any page.
        /// </summary>
        private void LmnInfo_Click(object sender, RoutedEventArgs e)
        {
            // Guarded so a repeated click on an already open popup changes nothing.
            if (!LmnPopup.IsOpen)
            {
                LmnPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// Closes the popup window called LmnPopup from any page.
        /// </summary>
        private void LmnInfoExit_Click(object sender, RoutedEventArgs e)
        {
            // Closing is likewise a no-op when the popup is already closed.
            if (LmnPopup.IsOpen)
            {
                LmnPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Toggles between popup tables.
        /// </summary>
        private void ToggleTable_Click(object sender, RoutedEventArgs e)
        {
            // Visibility has only Visible and Collapsed, so exactly one branch runs, and each
            // click swaps which of ConPopup and PriPopup is shown.
            if (ConPopup.Visibility == Visibility.Visible)
            {
                ConPopup.Visibility = Visibility.Collapsed;
                PriPopup.Visibility = Visibility.Visible;
            }
            else if (ConPopup.Visibility == Visibility.Collapsed)
            {
                PriPopup.Visibility = Visibility.Collapsed;
                ConPopup.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Updates the charts and graphs when pressed.
        /// </summary>
        public async void refreshButton_Click(object sender, RoutedEventArgs e)
        {

            // The count is read on every click, including the refreshButton path, which does not
            // use it.
            int count;

            // The using block disposes the contactor adapter as soon as the count is read.
            using (var tableAdapterCon = new ContactorAlarmAdapter())
            {
                count = tableAdapterCon.ContactorTableCount();
            }

            // This shared handler tells senders apart by the x:Name of the Button; only the
            // control named refreshButton takes this branch.
            if ((sender as Button).Name == "refreshButton")
            {
                barPlay = new BarGraph();
                ViewModel = new DashboardViewModel();
                // Disabled before RefreshAction runs; RefreshAction itself leaves IsEnabled
                // unchanged.
                refreshButton.IsEnabled = false;
                RefreshAction();
            }
            else if (ContactorTablePopup.IsOpen == true)
            {
                // Only counts below 12 are used, and the count becomes the hour offset. With 5
                // rows, HourTableSetUp gets offSet 5, hourCounter becomes 16, and Info shows the
                // date five hours back.
                if (count < 12)
                {

                    // All three lists are emptied first, so each is refilled from scratch by
                    // HourTableSetUp.
                    List.ItemsSource = null;
                    List2.ItemsSource = null;
                    List3.ItemsSource = null;
                    await HourTableSetUp((sender as Button).Name, count);

                    // The popup is already open on this branch, so this keeps it open after the
                    // refill.
                    ContactorTablePopup.IsOpen = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// It reloads all the page to update the UI.
        /// </summary>
        public void RefreshAction()
        {
            // The running timer is stopped before DispatcherTimerSetup creates a replacement.
            // Otherwise the old instance would keep ticking alongside the new one and checks would
            // run twice as often.
            dispatcherTimer.Stop();

            // barPlay is only rebuilt once barGraphCycle exceeds 150; on other refreshes the
            // existing bar graph object is kept.
            if (barGraphCycle > 150)
            {
                barPlay = new BarGraph();
                barGraphCycle = 0;
            }

            // A fresh UpsMonitor is made on every refresh. Bindings.Update then pushes it, plus
            // any of PriAlerts, ViewModel or barPlay the caller replaced just before, to the page.
            UpsStatus = new UpsMonitor();
            Bindings.Update();

            // Restarting resets startTime and lastTime but not timesTicked; when called from a
            // tick, dispatcherTimer_Tick resets that counter after UpdateChecks returns.
            DispatcherTimerSetup();
        }

        /// <summary>
        /// Checks for either priority or contactor alarms.
        /// </summary>
        public void UpdateChecks()
        {
            // A new view model is built on each check only to read its alarm dates; it is separate
            // from the bound ViewModel property.
            var latest = new DashboardViewModel();
            // UpsStatus is replaced on every check, whether or not any alarm date has moved, and
            // reaches the UI through the next Bindings.Update.
            UpsStatus = new UpsMonitor();
            // The single | evaluates both comparisons every time. The block runs when either the
            // latest priority date or the latest contactor date is after LastAlarm.
            if(latest.LastAlarm < latest.LastPDate | latest.LastAlarm < latest.LastCDate)
            {
                // Counted once per check that passes the outer test, even when neither inner
                // branch below runs.
                barGraphCycle++;
                
                // Priority branch, taken only when LastPDate is later than OldPDate on this
                // check's view model.
                if(latest.OldPDate < latest.LastPDate)
                {
                    latest.PriAlarm = true;

                    // The chime depends on the view model's ToggleAudio flag; with it off, the
                    // alarm is still processed but silently.
                    if (latest.ToggleAudio)
                    {
                        DashboardViewModel.PlayChime();
                    }
                    
                    PriAlerts = new Priority();

                    // RefreshAction stops and recreates the timer and updates bindings, which is
                    // what puts the new PriAlerts on screen.
                    RefreshAction();

                    // Recorded after the refresh, on this check's local view model instance.
                    latest.OldPDate = latest.LastPDate;
                }
                // Tested independently of the priority branch. When both dates advanced in one
                // check, both branches run: the chime can play twice and RefreshAction runs twice.
                if (latest.OldCDate < latest.LastCDate)
                {
                    if (latest.ToggleAudio)
                    {
                        DashboardViewModel.PlayChime();
                    }
                    
                    // Unlike the priority branch, this one replaces the bound ViewModel rather
                    // than PriAlerts.
                    ViewModel = new DashboardViewModel();

                    RefreshAction();

                    latest.OldCDate = latest.LastCDate;
                }
            }
        }

        /// <summary>
        /// DispatchTimer for update the graph every specified seconds.
        /// </summary>
        public void DispatcherTimerSetup()
        {
            // Each call creates a new DispatcherTimer and overwrites dispatcherTimer; the previous
            // instance is not stopped here, so callers stop it first.
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            // One-second interval; with timesToTick at 10, this gives a check about every 10 to 11
            // seconds.
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            startTime = DateTimeOffset.Now;
            lastTime = startTime;
            dispatcherTimer.Start();
        }

        /// <summary>
        /// TimerTick event parameters and methods.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, object e)
        {
            // DispatcherTimer raises Tick on the UI thread, so the checks below may touch controls
            // and bindings directly.
            DateTimeOffset time = DateTimeOffset.Now;
            lastTime = time;
            timesTicked++;

            // Strictly greater, so with timesToTick at 10 the counter must reach 11; starting from
            // 0, that is the 11th tick.
            if(timesTicked > timesToTick)
            {
                stopTime = time;
                // UpdateChecks may call RefreshAction, which replaces dispatcherTimer while this
                // handler is still running for the old one; RefreshTick then runs after the
                // checks.
                UpdateChecks();
                RefreshTick();
                // Reset only after both calls return, so a restarted timer also begins its count
                // from 0.
                timesTicked = 0;
            }

        }


        /// <summary>
        /// Method that populates ContactorTablePopup.
        /// </summary>
        public async Task HourTableSetUp(string type, int offSet)
        {
            // initialState is the first value passed to CheckPastAlerts and is raised by 4 before
            // each of the second and third lists. hourCounter starts at 11 and is shifted by the
            // offset below.
            int initialState = 2998, msgCount, hourCounter = 11;
            DateTimeOffset time = DateTimeSetup();
            // Integer division of the two-digit month by 4: months 1 to 3 give 0, 4 to 7 give 1, 8
            // to 11 give 2, and 12 gives 3. The next line lifts 0 to 1, so level is above 1 only
            // from August to December.
            int level = int.Parse(time.ToString("MM")) / 4;
            if (level == 0) level = 1;
            // Offsets above 11 give hourCounter offSet minus 1, the rest 11 plus offSet: 23 gives
            // 22, 12 gives 11, 5 gives 16 and 0 gives 11. So 0 and 12 produce the same
            // hourCounter, as do 11 and 23.
            if (offSet > 11)
            {
                hourCounter += offSet - 12;
            }
            else
            {
                hourCounter += offSet;
            }

            // Nothing in this method awaits, so both adapter blocks run synchronously on the
            // caller's thread, and the returned task is already finished when callers await it.
            using (var tableAdapterCon = new ContactorAlarmAdapter())
            {
                // msgCount is read first so an empty contactor table skips the lookup below
                // entirely.
                msgCount = tableAdapterCon.ContactorTableCount();

                if (level > 1 && msgCount > 0)
                {
                    List<int> msgIds = tableAdapterCon.GetMaxMsgID(11);

                    // GetMaxMsgID(11) must return at least msgCount entries, since the entry at
                    // msgCount - 1 is added to initialState; a shorter list throws
                    // ArgumentOutOfRangeException.
                    initialState += msgIds[msgCount - 1];
                }
            }

            using (var tableAdapterPri = new PriorityAlarmAdapter())
            {
                // The label date is now minus offSet hours, and type is the clicked button's name.
                // At 14:00 with offSet 20, it shows the previous day, since 14:00 minus 20 hours
                // is 18:00 the day before.
                Info.Content = "Contactor table for " + time.AddHours(-offSet).ToString("MMMM") + " " + time.AddHours(-offSet).ToString("dd") + ", " + type + ":";
                // The three calls share every argument except initialState and the final index 0,
                // 1 or 2. Without the August to December adjustment, they receive 2998, 3002 and
                // 3006.
                List.ItemsSource = tableAdapterPri.CheckPastAlerts(initialState, 11, hourCounter, offSet, 0, type);
                initialState = initialState + 4;
                List2.ItemsSource = tableAdapterPri.CheckPastAlerts(initialState, 11, hourCounter, offSet, 1, type);
                initialState = initialState + 4;
                List3.ItemsSource = tableAdapterPri.CheckPastAlerts(initialState, 11, hourCounter, offSet, 2, type);
            }
        }


        #region PriorityAlarms.

        /// <summary>
        /// listRefresh method for before Midnight.
        /// </summary>
        private async void pri12Hour12_Click(object sender, RoutedEventArgs e)
        {
            
            // Each hour handler clears List, List2 and List3, awaits HourTableSetUp with its own
            // button name and a fixed offset, then opens its popup; the pri handlers open
            // PriorityTablePopup.
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // pri12HourN passes N as the offset: here 12, giving hourCounter 11 and a label dated
            // twelve hours back.
            await HourTableSetUp((sender as Button).Name, 12);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour11_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 11 gives hourCounter 22, the same value pri24Hour23 gets from offset 23.
            await HourTableSetUp((sender as Button).Name, 11);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour10_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 10 gives hourCounter 21 and a label ten hours back.
            await HourTableSetUp((sender as Button).Name, 10);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour9_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 9);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour8_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 8);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour7_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 7);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour6_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 6);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour5_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 5 gives hourCounter 16 and a label date five hours before now.
            await HourTableSetUp((sender as Button).Name, 5);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour4_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 4);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour3_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 3);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour2_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 2);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri12Hour1_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 1 is the smallest the 12-hour group passes, giving hourCounter 12.
            await HourTableSetUp((sender as Button).Name, 1);

            PriorityTablePopup.IsOpen = true;
        }

        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour24_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // pri24Hour24 passes 0, not 24. hourCounter becomes 11, the same as offset 12, but the
            // label date and the offSet passed to CheckPastAlerts stay at the present hour.
            await HourTableSetUp((sender as Button).Name, 0);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour23_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // The 24-hour group passes its own hour, 23 down to 12; each is above 11, so
            // hourCounter is that hour minus 1, here 22.
            await HourTableSetUp((sender as Button).Name, 23);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour22_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 22);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour21_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 21);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour20_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 20);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour19_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 19 gives hourCounter 18 and a label 19 hours back, which can fall on the
            // previous day.
            await HourTableSetUp((sender as Button).Name, 19);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour18_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 18);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour17_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 17);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour16_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 16);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour15_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 15);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour14_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 14);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour13_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 13);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri24Hour12_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // pri24Hour12 passes 12, the same offset pri12Hour12 uses; only the button name
            // carried in type differs.
            await HourTableSetUp((sender as Button).Name, 12);

            PriorityTablePopup.IsOpen = true;
        }
        

        /// <summary>
        /// listRefresh method for before Midnight.
        /// </summary>
        private async void pri36Hour36_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // The 36-hour group subtracts 24 from its hour. pri36Hour36 passes 12, the same offset
            // as pri12Hour12 and pri24Hour12, and differs only in type.
            await HourTableSetUp((sender as Button).Name, 12);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour35_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // 35 maps to offset 11, giving hourCounter 22.
            await HourTableSetUp((sender as Button).Name, 11);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour34_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 10);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour33_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 9);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour32_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 8);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour31_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // 31 maps to offset 7, giving hourCounter 18 and a label seven hours back.
            await HourTableSetUp((sender as Button).Name, 7);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour30_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 6);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour29_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 5);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour28_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 4);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour27_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 3);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour26_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 2);

            PriorityTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void pri36Hour25_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // The lowest 36-hour button, 25, maps to offset 1.
            await HourTableSetUp((sender as Button).Name, 1);

            PriorityTablePopup.IsOpen = true;
        }
        #endregion PriorityAlarms.

        #region ContactorAlarms.

        /// <summary>
        /// listRefresh method for before Midnight.
        /// </summary>
        private async void con12Hour12_Click(object sender, RoutedEventArgs e)
        {
            // The contactor handlers follow the same steps but open ContactorTablePopup, the popup
            // refreshButton_Click checks before querying again.
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // con12HourN passes N, so this one uses offset 12 and hourCounter 11.
            await HourTableSetUp((sender as Button).Name, 12);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour11_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 11);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour10_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 10);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour9_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 9);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour8_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 8);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour7_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 7);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour6_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 6 gives hourCounter 17.
            await HourTableSetUp((sender as Button).Name, 6);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour5_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 5);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour4_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 4);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour3_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 3);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour2_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 2);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con12Hour1_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 1 gives hourCounter 12 and a label one hour back.
            await HourTableSetUp((sender as Button).Name, 1);

            ContactorTablePopup.IsOpen = true;
        }

        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour24_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Like pri24Hour24, this button passes 0 rather than 24.
            await HourTableSetUp((sender as Button).Name, 0);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour23_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // con24HourN passes N for 23 down to 12, so hourCounter is N minus 1, here 22.
            await HourTableSetUp((sender as Button).Name, 23);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour22_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 22);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour21_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 21);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour20_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 20);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour19_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 19 gives hourCounter 18.
            await HourTableSetUp((sender as Button).Name, 19);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour18_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 18);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour17_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 17);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour16_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 16);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour15_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 15);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour14_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 14);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour13_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp((sender as Button).Name, 13);

            ContactorTablePopup.IsOpen = true;
        }
        /// <summary>
        /// listRefresh method for before midnight.
        /// </summary>
        private async void con24Hour12_Click(object sender, RoutedEventArgs e)
        {
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            // Offset 12 matches con12Hour12, so the two buttons differ only in the name passed as
            // type.
            await HourTableSetUp((sender as Button).Name, 12);

            ContactorTablePopup.IsOpen = true;
        }
        #endregion ContactorTablePopup.
    }
}
