using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using System.Data.SqlClient;
using System.Windows.Input;
using Windows.Globalization.NumberFormatting;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Windows.ApplicationModel.Appointments.AppointmentsProvider;

namespace TeltaTec
{
    /// <summary>
    /// The Dashboard is the centralized area to see all (filtered) Priority and Connectivity Alarms displayed on a graph and a list box.
    /// </summary>

    public sealed partial class Dashboard : Page
    {

        #region Dashboard
        
        /// <summary>
        /// Reset the dashboard to show the alarm counts over the past 72 hours and restart the screen refreshes
        /// </summary>

        private async void ResetDashboard(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            DashboardViewModel counts = new DashboardViewModel();

            ConHour.Text = "";
            PriHour.Text = "";

            DashboardViewModel.AutoUpdate = true;
            updateOn.Text = "ON";
            updateOn.Foreground = new SolidColorBrush(Colors.DarkSlateBlue);

            PriTitle.Text = "Priority Alarms over 72 hours - Most recent 50 Alarms displayed below:";

            priAlarmCnt.Text = (await counts.LoadPriCount(-72)).ToString();

            priConnCnt.Text = (await counts.LoadConCount(-72)).ToString();

            ConnTitle.Text = "Connectivity Alarms over 72 hours - Most recent 50 Alarms displayed below:";

            ViewModel = new DashboardViewModel();
            PriAlerts = new Priority();
            barPlay = new BarGraph();
            UpsStatus = new UpsMonitor();
            barGraphCycle = 0;
            Bindings.Update();
            DispatcherTimerSetup();
        }

        /// <summary>
        /// User has the optionn to manually update or pause the screen refreshes
        /// </summary>

        private void updateOnOff(object sender, RoutedEventArgs e)
        {
            if (dispatcherTimer.IsEnabled == true) // manually pause screen refreshes
            {
                dispatcherTimer.Stop();
                DashboardViewModel.AutoUpdate = false;
                updateOn.Text = "OFF";
                updateOn.Foreground = new SolidColorBrush(Colors.DarkRed);
            }
            else  // resume screen refreshes
            {
                dispatcherTimer.Start();
                DashboardViewModel.AutoUpdate = true;
                updateOn.Text = "ON";
                updateOn.Foreground = new SolidColorBrush(Colors.DarkSlateBlue);
            }
        }

        /// <summary>
        ///  Display bar graph across the bottom of the screen
        /// </summary>
        /// <param name="color"> the color of the bar</param>
        /// <param name="name"> "pri" or "con" for priority or connectivity</param>
        /// <param name="scaled"> number indicating how many priority or connectivity alarms have occurred </param>
        /// <param name="timePeriod"> generally position for this graph within a full day</param>

        private void DrawBar( string color, string name, double scaled, int timePeriod)
        {
            string alarm = "pri";
            int span = 340;     // width of the bar graph in pixels

            double barWidth = (scaled * bgWidth) / span;

            // Initialize position scaling factors
            double xColor = bgSpan[timePeriod, 0];
            double xValue = bgSpan[timePeriod, 1];

            // if connectivity bars, then position them above the priority bars
            if (name.Substring(0, 3).ToLower() != alarm)
                xColor += bgWidth / 2;
            xValue += Convert.ToInt32(barWidth + .5) / 2 + 1;

            // Set x position of bars
            Canvas.SetLeft(BarGraph, xColor);
            Canvas.SetLeft(BarValues, xValue);

            // set width of bars
            BarGraph.Width = Convert.ToInt32(barWidth + .5);

            // Set color of bars
            BarGraph.Fill = new SolidColorBrush(ColorHelper.FromArgb(255, 255, 0, 0));
            if ((color.Substring(0, 3)).ToLower() != "red")
                BarGraph.Fill = new SolidColorBrush(ColorHelper.FromArgb(255, 0, 0, 255));

            // Set value of bar in search period
            BarValues.Text = scaled.ToString();

            // Save x position of bar for the selected time period
            switch (timePeriod)
            {
                case 0:
                    if (alarm != name.Substring(0, 3).ToLower())
                        bgPos[0, 0] = xColor + 100;
                    if (alarm == name.Substring(0, 3).ToLower())
                        bgPos[0, 1] = xColor + 100;
                    break;
                case 1:
                    if (alarm != name.Substring(0, 3).ToLower())
                        bgPos[1, 0] = xColor + 100;
                    if (alarm == name.Substring(0, 3).ToLower())
                        bgPos[1, 1] = xColor + 100;
                    break;
                case 2:
                    if (alarm != name.Substring(0, 3).ToLower())
                        bgPos[2, 0] = xColor + 100;
                    if (alarm == name.Substring(0, 3).ToLower())
                        bgPos[2, 1] = xColor + 100;
                    break;
                default:
                    if (alarm != name.Substring(0, 3).ToLower())
                        bgPos[1, 0] = xColor + 100;
                    if (alarm == name.Substring(0, 3).ToLower())
                        bgPos[1, 1] = xColor + 100;
                    break;
            }
        }

        /// <summary>
        /// Prepare to search for a range of Priority or Connectivity Alarms between a startDate and an endDate
        /// </summary>
        /// <param name="dataType">Value used to determine if we are searching for either a Pri or Con </param>
        /// <param name="spanstart">indicates how far back from the current date and time to search for alarms</param>

        private async Task HourListSetUp(string dataType, int spanstart)
        {
            DateTime endTime1 = DateTime.Now;   //set for current time
            DateTime endTime2 = DateTime.Now;

            DateTime startTime = DateTime.Now;  // set for hours back from current time and 5 minutes

            // initialize timePeriod based on the value of spanstart

            int timePeriod;

            if (spanstart == -36)
                timePeriod = 0;
            else if (spanstart == 720)
                timePeriod = 1;
            else if (spanstart == 6382)
                timePeriod = 2;
            else timePeriod = 1;

            startTime = endTime1.AddHours(spanstart) + TimeSpan.FromMinutes(-5);

            // dataType is either pri (Priority) or con (Connectivity)

            if (dataType == "Pri")
            {
                PriData = new DashboardViewModel();
                PriCnt = await PriData.ReadPriRange(startTime, "DESC");

                endTime1 = endTime1.AddHours(spanstart) + TimeSpan.FromMinutes(5);
                PriCnt1 = await PriData.ReadPriRange1(startTime, endTime1, "DESC");

                DrawBar("red", "priority", PriCnt, timePeriod);
                DrawBar("red", "priority1", PriCnt1, timePeriod);

                endTime2 = endTime2.AddHours(spanstart) - TimeSpan.FromMinutes(5);
                PriCnt2 = await PriData.ReadPriRange2(startTime, endTime2, "DESC");
                DrawBar("red", "priority2", PriCnt2, timePeriod);

                PriAlerts = new Priority();
                return;
            }

            if (dataType == "Con")
            {
                ConnData = new DashboardViewModel();
                ConnCnt = await ConnData.ReadConRange(startTime, "DESC");
                endTime1 = endTime1.AddHours(spanstart) + TimeSpan.FromMinutes(5);
                ConnCnt1 = await ConnData.ReadConRange1(startTime, endTime1, "DESC");
                DrawBar("blue", "connectivity", ConnCnt, timePeriod);
                DrawBar("blue", "connectivity1", ConnCnt1, timePeriod);

                endTime2 = endTime2.AddHours(spanstart) - TimeSpan.FromMinutes(5);
                ConnCnt2 = await ConnData.ReadConRange2(startTime, endTime2, "DESC");
                DrawBar("blue", "connectivity2", ConnCnt2, timePeriod);

                ConnAlerts = new Connectivity();
                return;
            }
        }

        /// <summary>
        /// Set a click-event for the bar graph. When it is clicked open up a DateTimeGrid to allow the operator to select the date and time the bargraph should represent 
        /// </summary>

        private void CanvasBarGraph_Click(object sender, TappedRoutedEventArgs e)
        {
            inputPeriod.Visibility = Visibility.Visible;
        }

        #region DispatcherTimer
        /// <summary>
        /// Setup the dispatchTimer to refresh the screen every 10 seconds
        /// </summary>

        float fadeLevel = (float)(255.0 / 21.0 * 1.66666);     // This corresponds to 100 seconds
        float fadeStep = (float)(255.0 / 21.0 * 1.66666);    // This corresponds to 100 seconds

        /// <summary>
        /// Array defining width of bars in pixels. Maximum bar width = 340 pixels
        /// </summary>
        int[] barGraphWidth = { 40, 5, 5, 5, 5, 5, 5, 5, 5, 5,
                                 5, 10, 15, 20, 25, 30, 35, 40, 0,
                                 0, 0 };
        /// <summary>
        /// kicks off the code that is executed at every 10 second screen refresh (from dispatcherTimer_Tick)
        /// </summary>

        private async void RefreshTick()
        {
            // Every 10 seconds drive the HSA simulator to create realistic data
            if (DashboardViewModel.Sim_Enable) 
				await DashboardViewModel.SetRandoms();
			else 
				DashboardViewModel.Time = DateTime.Now.ToString();

            // Draw the fill bargraosh only when its visible

            if (BarGraph.Visibility == Visibility.Visible)
            {
                // bliink red color in red values on priority bar graph when priority values exceed 0

                if ((fadeLevel >= 5.0) && (PriCnt != 0))
                {
                    fadeLevel = (float)(253.0 - (fadeStep * 1.9));   //fade out red bar graph
                    if (PriName.Visibility == Visibility.Collapsed)
                    {
                        PriName.Visibility = Visibility.Visible;
                        ConName.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        PriName.Visibility = Visibility.Collapsed;
                        ConName.Visibility = Visibility.Visible;
                    }
                    PriName.Color = Color.FromArgb(255, 255, 255, 255);
                    ConName.Color = Color.FromArgb(255, 255, 255, 255);
                    fadeStep += 1;
                }
                else
                {
                    fadeLevel = (float)(255.0 / 21.0 * 1.66666);
                    fadeStep = (float)(255.0 / 21.0 * 1.66666);
                    PriName.Color = Color.FromArgb(255, 255, 0, 0);
                    ConName.Color = Color.FromArgb(255, 0, 0, 255);
                    PriName.Visibility = Visibility.Visible;
                    ConName.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion DispatcherTimer

        /// <summary>
        /// Decides what data to render on the bar graph. 
        /// </summary>
        private async void UpdateBarColors(object sender, RoutedEventArgs e)
        {
            var element = sender as Button;
            string date = element.Content as string;
            string timer = element.Tag as string;

            // Use Current period if no change has been made

            if (date == "Current Shift")
                PriAlerts1 = null;

            String period = "Bar Graph - Current Shift -";
            int barGraphIndex = -36;
            int span = 0;

            // Determine which time period was selected

            switch (date)
            {
                case "Current Shift":
                    barGraphIndex = -36;
                    index = 0;
                    cycle = 0;
                    break;
                case "Current Day":
                    period = "Bar Graph - Current Day - ";
                    barGraphIndex = 720;
                    span = 720;
                    index = 720;
                    cycle = 1;
                    break;
                case "Pick Day":
                    period = "Bar Graph - Selected - ";
                    barGraphIndex = Convert.ToInt32(timer);
                    span = barGraphIndex;
                    index = barGraphIndex;
                    cycle = 2;
                    break;
                default:
                    period = "";
                    barGraphIndex = 0;
                    span = 0;
                    break;
            }

            DateTime endTime = DateTime.Now;  //get the current time and date
            endTime = endTime.AddHours(span);
            DateTime startTime = DateTime.Now;

            // increase the range by a hour to move into different data base 
            if (cycle == 2)
                startTime = endTime.AddHours(-barGraphWidth[2]);

            DashboardViewModel.BarChartTime = period + startTime + "-" + endTime;

            await this.HourListSetUp("Pri", barGraphIndex);
        }

        #endregion Dashboard

        #region Properties

        public DashboardViewModel PriData { get; set; }
        public DashboardViewModel ConnData { get; set; }
        public Connectivity ConnAlerts { get; set; }
        public Priority PriAlerts1 { get; set; }

        // Alarm counts of the searched range, drawn as bars
        private int PriCnt, PriCnt1, PriCnt2, ConnCnt, ConnCnt1, ConnCnt2;

        // Bar graph period selected: hours offset and cycle (0 current shift, 1 current day, 2 picked day)
        private int index = 0;
        private int cycle = 0;

        // Bar graph scaling: pixels for the full scale, x positions [period, bar/value] and saved bar positions [period, con/pri]
        private double bgWidth = 340;
        private double[,] bgSpan = { { 0, 0 }, { 0, 0 }, { 0, 0 } };
        private double[,] bgPos = new double[3, 2];

        public ICommand AcknowledgeClickedCommand { get; } = new PriorityCommands();
        public ICommand ConAcknowledgeCommand { get; } = new ConnectivityCommands();

        /// <summary>
        /// Instantiate a timer to control screen refreshes
        /// </summary>
        private DispatcherTimer dispatcherTimer = new DispatcherTimer();

        #endregion Properties
    }
}
