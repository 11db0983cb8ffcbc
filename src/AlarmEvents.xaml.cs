/*
 * Code-behind for the alarm events page: it lists alarm events from a query string built by
 * AlarmEventsViewModel.GetSqlString and lets the user filter, sort, acknowledge and clear them.
 * The page's DataContext holds the view for the current date range, set through ShowRange by the
 * constructor or a range button. Every filter handler reads FilterDateRange from that view, while
 * the result of a filter change replaces only AlarmsList.DataContext. Each filter or device change
 * rebuilds the query from all current control values, and a query that returns nothing opens
 * SqlErrorPopup and leaves the previous list shown. The per-row switches save a status change and
 * requery with NewSearch, while the bulk buttons and ClearFilters reload the page by navigating to
 * it again.
 */
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
namespace TeltaTec
{
    public sealed partial class AlarmEvents : Page
    {
        public AlarmEvents()
        {
            this.InitializeComponent();
            // The page opens on date range 1, the same query day_Checked builds: device "%", both
            // check filters off and both sort indexes 0.
            AlarmEventsViewModel startView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 1, 0, 0));
            // FilterDateRange is set on the view after it is built because the filter handlers
            // read it back from the page's DataContext to keep the range when they rebuild the
            // query.
            startView.FilterDateRange = 1;
            ShowRange(startView);
            // Startup gets a separate, parameterless view; the page shows startView, not this one.
            Startup = new AlarmEventsViewModel();
        }
        public AlarmEventsViewModel Startup { get; set; }

        /// <summary>Shows a date range's view: the page's and the list's context, and its count</summary>
        private void ShowRange(AlarmEventsViewModel view)
        {
            // Both contexts are set here: the page's holds the range that the filter handlers
            // read, and the list's is the one they replace with each new result.
            this.DataContext = view;
            AlarmsList.DataContext = view;
            CountofEvents.Text = view.GetAlarmEvents.Count.ToString();
        }
        /// <summary>Sequence for "Go Back" button </summary>
        private void BackIcon_Click(object sender, RoutedEventArgs e)
        {
            // Going back is guarded so that a page with no history in the frame stays where it is.
            if (Frame != null && Frame.CanGoBack)
            {
                Frame.GoBack();
            }
        }
        /// <summary>
        /// On Navigation to Dashboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DashboardIcon_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(Dashboard));
        }
        /// <summary>
        /// On Navigation to UPSWatch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UPSIcon_Click(object sender, RoutedEventArgs e)
        {
            Frame.Navigate(typeof(UpsWatch));
        }
        /// <summary>
        /// On Navigation to AlarmList
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmListIcon_Click(object sender, RoutedEventArgs e)
        {
            // Navigating to this page's own type reloads it, so the list returns to the
            // constructor's one-day default.
            Frame.Navigate(typeof(AlarmEvents));
        }
        /// <summary>
        /// All filter controls use this to create the new SQL string
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SortBy_DropDownClosed(object sender, object e)
        {
            // The page's DataContext is the view that ShowRange set, so the cast holds; only its
            // FilterDateRange is used.
            AlarmEventsViewModel CurrViewState = (AlarmEventsViewModel)DataContext;
            // The device defaults to the combo box's typed text. When an item is selected, its
            // zero-based index is turned into the one-based number PullMac takes, so index 0
            // queries device 1.
            string device = DevSelect.Text;
            int index = DevSelect.SelectedIndex;
            if (index != -1)
            {
                device = PullDevice(index);
            }
            // IsChecked is a nullable bool, so .Value expects each box to be checked or unchecked,
            // never indeterminate.
            bool ack = FilterAck.IsChecked.Value;
            bool cleared = FilterCleared.IsChecked.Value;
            int daterange = CurrViewState.FilterDateRange;
            int sortByType = SortByType.SelectedIndex;
            int newsort = SortBy.SelectedIndex;
            // When SortBy is at index 1, the SortByType choice is ignored and 0 is sent instead;
            // SortByType 2 with SortBy 1 gives GetSqlString(..., 0, 1).
            if (newsort == 1)
                sortByType = 0;
            AlarmEventsViewModel newreturn = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(device, ack,
                cleared, daterange, sortByType, newsort));
            // A query that finds nothing opens the error popup and returns before
            // AlarmsList.DataContext changes, so the previous results stay listed while the count
            // reads 0.
            if (newreturn.EmptySqlReturn || newreturn.GetAlarmEvents.Count == 0)
            {
                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                // NewSearch is set back to OldSearch so the failed query is not kept as the
                // current search. ClearError_Click and the row switches read these strings from a
                // newly built view, not from this one.
                newreturn.NewSearch = newreturn.OldSearch;
                CountofEvents.Text = "0";
                return;
            }
            else
                AlarmsList.DataContext = newreturn;
            if (newreturn.GetAlarmEvents == null || newreturn.GetAlarmEvents.Count == 0)
            {
                CountofEvents.Text = "0";

                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                InitializeComponent();
                return;
            }
            CountofEvents.Text = newreturn.GetAlarmEvents.Count().ToString();
        }
        /// <summary>On "clear" button click, sets all currently "cleared" alarms to invisible</summary>
        private void ClearAlarms_Click(object sender, RoutedEventArgs e)
        {
            DateTime time = DateTime.Now;
            int status = 2;
            // The status/time constructor is called only for its effect, and the object is
            // dropped; status 2 is the same cleared value that aSwitchCleared_Click saves.
            new AlarmEventsViewModel(status, time);
            // Navigating to the page again reloads it, so the list shows the changed statuses
            // under the default one-day filters.
            Frame.Navigate(typeof(AlarmEvents));
        }
        /// <summary>On ack click, sets all currently listed alarms to acknowledged</summary>
        private void AckButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime time = DateTime.Now;
            // Status 1 is the acknowledged value, as in aSwitchAck_Click and the dashboard's
            // acknowledge commands.
            int status = 1;
            new AlarmEventsViewModel(status, time);
            Frame.Navigate(typeof(AlarmEvents));
        }
        /// <summary>sets the new device</summary>
        public int DeviceSelected { get; set; }
        /// <summary>Reloads the alarm list for the device selected in DevSelect</summary>
        private void DevSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            AlarmEventsViewModel CurrViewState = (AlarmEventsViewModel)DataContext;
            // Unlike the other filter handlers, this one always takes the device from the sender's
            // selected index through PullDevice(object), which also stores it in DeviceSelected.
            // SortBy index 1 does not reset SortByType here.
            string device = PullDevice(sender);
            bool ack = FilterAck.IsChecked.Value;
            bool cleared = FilterCleared.IsChecked.Value;
            int daterange = CurrViewState.FilterDateRange;
            int sortByType = SortByType.SelectedIndex;
            int sortBy = SortBy.SelectedIndex;
            AlarmEventsViewModel newreturn = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(device, ack,
                cleared, daterange, sortByType, sortBy));
            // Here an empty result is tested by a null list or a zero count rather than by
            // EmptySqlReturn; either way the popup opens and the list stays unchanged.
            if (newreturn.GetAlarmEvents == null || newreturn.GetAlarmEvents.Count == 0)
            {
                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                CountofEvents.Text = "0";
                return;
            }
            else
                AlarmsList.DataContext = newreturn;
            if (newreturn.GetAlarmEvents == null || newreturn.GetAlarmEvents.Count == 0)
            {
                CountofEvents.Text = "0";

                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                InitializeComponent();
                return;
            }
            CountofEvents.Text = newreturn.GetAlarmEvents.Count().ToString();
        }
        /// <summary>All filter controls use this to create the new SQL string.</summary>
        /// <param name="sender"></param>/// <param name="e"></param>
        private void SortByType_DropDownClosed(object sender, object e)
        {
            AlarmEventsViewModel CurrViewState = (AlarmEventsViewModel)DataContext;
            string device = DevSelect.Text;
            int index = DevSelect.SelectedIndex;
            if (index != -1)
            {
                device = PullDevice(index);
            }
            bool ack = FilterAck.IsChecked.Value;
            bool cleared = FilterCleared.IsChecked.Value;
            int daterange = CurrViewState.FilterDateRange;
            // This is the same rebuild as SortBy_DropDownClosed, except that SortByType is sent
            // even when SortBy is at index 1.
            int sortByType = SortByType.SelectedIndex;
            int newsort = SortBy.SelectedIndex;
            AlarmEventsViewModel newreturn = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(device, ack,
                cleared, daterange, sortByType, newsort));
            if (newreturn.EmptySqlReturn || newreturn.GetAlarmEvents.Count == 0)
            {
                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                CountofEvents.Text = "0";
                return;
            }
            else
                AlarmsList.DataContext = newreturn;
            if (newreturn.GetAlarmEvents == null || newreturn.GetAlarmEvents.Count == 0)
            {
                CountofEvents.Text = "0";

                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                InitializeComponent();
                return;
            }
            CountofEvents.Text = newreturn.GetAlarmEvents.Count().ToString();
        }
        /// <summary> reads the comboBox for selected device and calls the PullDevice for mac from DB </summary>
        /// <param name="macIndex"></param>
        /// <returns></returns>
        public string PullDevice(int macIndex)
        {
            // Converts the combo box's zero-based index to the one-based number PullMac takes:
            // index 2 asks for device 3.
            return AlarmEventsViewModel.PullMac(macIndex + 1);
        }
        /// <summary>reads the comboBox for selected device and calls the PullDevice for mac from DB</summary>
        /// <param name="selection"></param>
        /// <returns></returns>
        public string PullDevice(object selection)
        {
            // The sender must be a ComboBox. Its index is stored one-based in DeviceSelected, so
            // no selection (-1) gives 0.
            DeviceSelected = (selection as ComboBox).SelectedIndex + 1;
            return AlarmEventsViewModel.PullMac(DeviceSelected);
        }
        /// <summary>
        /// All filter check boxes use this to create the new SQL string
        /// </summary>
        private void FilterAck_Click(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel CurrViewState = (AlarmEventsViewModel)DataContext;
            string device = DevSelect.Text;
            int index = DevSelect.SelectedIndex;
            if(index != -1)
            {
                device = PullDevice(index);
            }
            // Both check boxes are read whichever one was clicked, so the query always carries the
            // two filters together.
            bool ack = FilterAck.IsChecked.Value;
            bool cleared = FilterCleared.IsChecked.Value;
            int daterange = CurrViewState.FilterDateRange;
            int sortType = SortByType.SelectedIndex;
            int sortby = SortBy.SelectedIndex;
            AlarmEventsViewModel newreturn = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(device, ack,
                cleared, daterange, sortType, sortby));
            if (newreturn.EmptySqlReturn || newreturn.GetAlarmEvents.Count==0)
            {
                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                CountofEvents.Text = "0";
                return;
            }
            else
                AlarmsList.DataContext = newreturn;
            if(newreturn.GetAlarmEvents==null||newreturn.GetAlarmEvents.Count==0)
            {
                CountofEvents.Text = "0";

                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                InitializeComponent();
                return;
            }
            CountofEvents.Text = newreturn.GetAlarmEvents.Count().ToString();
        }
        /// <summary>
        /// All filter check boxes use this to create the new SQL string
        /// </summary>
        private void FilterCleared_Click(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel CurrViewState = (AlarmEventsViewModel)DataContext;
            string device = DevSelect.Text;
            int index = DevSelect.SelectedIndex;
            if (index != -1)
            {
                device = PullDevice(index);
            }
            bool ack = FilterAck.IsChecked.Value;
            bool cleared = FilterCleared.IsChecked.Value;
            int daterange = CurrViewState.FilterDateRange;
            int sortByType = SortByType.SelectedIndex;
            int sortBy = SortBy.SelectedIndex;
            // This builds the same query as FilterAck_Click; the two handlers differ only in which
            // box raised them.
            AlarmEventsViewModel newreturn = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString(device, ack,
                cleared, daterange, sortByType, sortBy));
            if (newreturn.EmptySqlReturn || newreturn.GetAlarmEvents.Count == 0)
            {
                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                CountofEvents.Text = "0";
                return;
            }
            else
                AlarmsList.DataContext = newreturn;
            if (newreturn.GetAlarmEvents == null || newreturn.GetAlarmEvents.Count == 0)
            {
                CountofEvents.Text = "0";

                if (!SqlErrorPopup.IsOpen)
                    SqlErrorPopup.IsOpen = true;
                newreturn.NewSearch = newreturn.OldSearch;
                InitializeComponent();
                return;
            }
            CountofEvents.Text = newreturn.GetAlarmEvents.Count().ToString();
        }
        /// <summary>
        /// Clears the filters by reloading the page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearFilters_Click(object sender, RoutedEventArgs e)
        {

            Frame.Navigate(typeof(AlarmEvents));
        }
        /// <summary>
        /// Sequence for error button: lists again the search before the one that found nothing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearError_Click(object sender, RoutedEventArgs e)
        {
            // A fresh view is built only to read OldSearch, the search kept from before the empty
            // result, and a second view lists that search.
            var searches = new AlarmEventsViewModel();
            var resetObj = new AlarmEventsViewModel(searches.OldSearch);
            AlarmsList.DataContext = resetObj;
            CountofEvents.Text = resetObj.GetAlarmEvents.Count().ToString();
            // The popup is closed only after the list and count have been restored.
            if (SqlErrorPopup.IsOpen)
                SqlErrorPopup.IsOpen = false;
        }

        private void aSwitchAck_Click(object sender, RoutedEventArgs e)
        {
            int newStatus = 0;
            // Each row's toggle has the row's alarm as its DataContext; making it the list's
            // selection lets the handler read it as an AlarmEventsViewModel.
            AlarmsList.SelectedItem = (sender as ToggleButton).DataContext;
            var selectedItem = this.AlarmsList.SelectedItem;
            var alarm = selectedItem as AlarmEventsViewModel;
            // This toggles acknowledgement: status 1 goes to 0 and any other status goes to 1, so
            // a cleared alarm (2) becomes acknowledged.
            if (alarm.AlarmStatus == 1)
                newStatus = 0;
            else
                newStatus = 1;
            AlarmEventsViewModel.SaveStatusChange(alarm.EventId, newStatus);
            var searches = new AlarmEventsViewModel();
            // After saving, the list is requeried with NewSearch read from a newly built view, so
            // the list and count reflect the saved status.
            var resetObj = new AlarmEventsViewModel(searches.NewSearch);
            AlarmsList.DataContext = resetObj;
            CountofEvents.Text = resetObj.GetAlarmEvents.Count().ToString();

        }

        private void aSwitchCleared_Click(object sender, RoutedEventArgs e)
        {
            int newStatus = 0;
            AlarmsList.SelectedItem = (sender as ToggleButton).DataContext;
            var selectedItem = this.AlarmsList.SelectedItem;
            var alarm = selectedItem as AlarmEventsViewModel;
            // This toggles clearing: status 2 goes back to 1 (acknowledged) and any other status
            // becomes 2, so an unacknowledged 0 is cleared directly to 2.
            if (alarm.AlarmStatus == 2)
                newStatus = 1;
            else
                newStatus = 2;
            AlarmEventsViewModel.SaveStatusChange(alarm.EventId, newStatus);
            var searches = new AlarmEventsViewModel();
            var resetObj = new AlarmEventsViewModel(searches.NewSearch);
            AlarmsList.DataContext = resetObj;
            CountofEvents.Text = resetObj.GetAlarmEvents.Count().ToString();
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            // Clears the static Dashboard.live flag before returning to the Entry page.
            Dashboard.live = false;
            Frame.Navigate(typeof(Entry));
        }

        private void Hyperlink_Click(Windows.UI.Xaml.Documents.Hyperlink sender, Windows.UI.Xaml.Documents.HyperlinkClickEventArgs args)
        {
            Frame.Navigate(typeof(Baseline));
        }

        // INFO BOX UI FUNCTIONS
        private void PrinelinInfo_Click(object sender, RoutedEventArgs e)
        {
            // The IsOpen checks change the popup only when it is in the other state.
            if (!PrinelinPopup.IsOpen)
                PrinelinPopup.IsOpen = true;
        }

        private void PrinelinInfoExit_Click(object sender, RoutedEventArgs e)
        {
            if (PrinelinPopup.IsOpen)
                PrinelinPopup.IsOpen = false;
        }
        private void full_Checked(object sender, RoutedEventArgs e)
        {
            // The range buttons map to FilterDateRange codes 0 full, 1 day, 2 seven, 3 thirty and
            // 4 ninety. Each resets the query's device to "%" and its filter and sort arguments,
            // but not the controls, so the next filter change combines the controls' values with
            // this range.
            AlarmEventsViewModel checkedView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 0, 0, 0));
            // The range is stored on the view so that ShowRange makes it the page's DataContext
            // for later filter handlers.
            checkedView.FilterDateRange = 0;
            ShowRange(checkedView);
        }

        private void day_Checked(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel checkedView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 1, 0, 0));
            checkedView.FilterDateRange = 1;
            ShowRange(checkedView);
        }

        private void seven_Checked(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel checkedView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 2, 0, 0));
            checkedView.FilterDateRange = 2;
            ShowRange(checkedView);
        }

        private void thirty_Checked(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel checkedView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 3, 0, 0));
            checkedView.FilterDateRange = 3;
            ShowRange(checkedView);
        }

        private void ninety_Checked(object sender, RoutedEventArgs e)
        {
            AlarmEventsViewModel checkedView = new AlarmEventsViewModel(AlarmEventsViewModel.GetSqlString("%", false,
                false, 4, 0, 0));
            // Code 4 is the widest range with a code of its own; code 0 in full_Checked is the
            // unrestricted one.
            checkedView.FilterDateRange = 4;
            ShowRange(checkedView);
        }

    }
}
