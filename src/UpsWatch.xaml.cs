/*
 * Drives a page that keeps rebuilding its UpsMonitor view model on a one-second DispatcherTimer,
 * and offers navigation buttons and an info popup. Loading the page builds a fresh view model and
 * starts the timer. Each tick advances a counter, and once the counter passes its limit a new
 * UpsMonitor is created and set as the DataContext. Every navigation handler stops the timer
 * first, so a page that has been left no longer rebuilds its view model.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace TeltaTec
{
    public sealed partial class UpsWatch : Page
    {
        DispatcherTimer dispatcherTimer;
        DateTimeOffset startTime, lastTime, stopTime;
        /// <summary>
        /// The counter starts at 1 but resets to 0, so the first refresh comes on the tenth tick (1
        /// rises to 11), and each later one comes on every eleventh tick.
        /// </summary>
        int timesTicked = 1, timesToTick = 10;

        public UpsWatch()
        {
            ViewModel = new UpsMonitor();
            this.InitializeComponent();
        }
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel = new UpsMonitor();
            DispatcherTimerSetup();
        }

        public void DispatcherTimerSetup()
        {
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);
            startTime = DateTimeOffset.Now;
            lastTime = startTime;
            dispatcherTimer.Start();
        }

        private void dispatcherTimer_Tick(object sender, object e)
        {
            DateTimeOffset time = DateTimeOffset.Now;
            lastTime= time;
            timesTicked++;
            if (timesTicked > timesToTick)
            {
                stopTime = time;
                ViewModel = new UpsMonitor();
                // Assigning DataContext here points the page's bindings at the newly built
                // monitor.
                this.DataContext = ViewModel;
                timesTicked= 0;
            }
        }

        private void BackIcon_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // The page goes back only when the frame has history; otherwise the timer is stopped
            // and the page stays where it is.
            if (Frame != null && Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }

        private void DashboardIcon_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            Frame.Navigate(typeof(Dashboard));
        }
        private void AlarmListIcon_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            Frame.Navigate(typeof(AlarmEvents));
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            Frame.Navigate(typeof(Entry));
        }

        private void LmnInfo_Click(object sender, RoutedEventArgs e)
        {
            if (!LmnPopup.IsOpen)
            {
                LmnPopup.IsOpen = true;
            }
        }

        private void LmnInfoExit_Click(object sender, RoutedEventArgs e)
        {
            if (LmnPopup.IsOpen)
            {
                LmnPopup.IsOpen = false;
            }
        }
        private void refreshButton_Click(object sender, RoutedEventArgs e)
        {
            dispatcherTimer.Stop();
            // Navigating to this same page type creates a new page instance, which loads and
            // starts its own timer.
            Frame.Navigate(typeof(UpsWatch));
        }
    }
}
