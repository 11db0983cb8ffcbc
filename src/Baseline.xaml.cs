/*
 * Code-behind for a page that shows baseline entries in two lists, moves an entry from one list to
 * the other, and navigates to other pages. Each moving handler passes the clicked row's BaseDate
 * and a flag (1 or 0) to a static view-model method, then navigates to a new Baseline page, which
 * builds a new view model.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace TeltaTec {
    public sealed partial class Baseline : Page {
        public Baseline() {
            BaselineViewModel baselineViewModel = new BaselineViewModel();
            this.InitializeComponent();
            // The view model is assigned after InitializeComponent, so the XAML bindings resolve
            // against it.
            this.DataContext = baselineViewModel;
        }

        private void BackIcon_Click(object sender, RoutedEventArgs e) {
            // Only the back handler checks Frame and CanGoBack; the other handlers call Navigate
            // directly.
            if (this.Frame != null && this.Frame.CanGoBack) {
                this.Frame.GoBack();
            }
        }

        private void DashboardIcon_Click(object sender, RoutedEventArgs e) {
            this.Frame.Navigate(typeof(Dashboard));
        }

        private void AlarmListIcon_Click(object sender, RoutedEventArgs e) {
            this.Frame.Navigate(typeof(AlarmEvents));
        }

        private void Logout_Click(object sender, RoutedEventArgs e) {
            // Clears the static Dashboard.live flag before going back to Entry.
            Dashboard.live = false;
            this.Frame.Navigate(typeof(Entry));
        }

        private void Hyperlink_Click(Windows.UI.Xaml.Documents.Hyperlink sender, Windows.UI.Xaml.Documents.HyperlinkClickEventArgs args) {
            this.Frame.Navigate(typeof(AlarmEvents));
        }


        private void Hyperlink_Click_1(Windows.UI.Xaml.Documents.Hyperlink sender, Windows.UI.Xaml.Documents.HyperlinkClickEventArgs args) {
            this.Frame.Navigate(typeof(Baseline));
        }


        private void infoExit_Click_1(object sender, RoutedEventArgs e) {
            if (this.baselinePopup.IsOpen == true) {
                this.baselinePopup.IsOpen = false;
            }
        }

        private void toReference_Click(object sender, RoutedEventArgs e) {
            // The button's DataContext is the item of its row, so that item becomes the list's
            // selection; any item that isn't a BaselineViewModel is skipped by the null check.
            notReference.SelectedItem = ((Button)sender).DataContext;
            var selected = notReference.SelectedItem as BaselineViewModel;
            if (selected != null) {
                BaselineViewModel.WriteReference(selected.BaseDate, 1);
                this.Frame.Navigate(typeof(Baseline));
            }
        }

        private void toNotReference_Click(object sender, RoutedEventArgs e) {
            baseReference.SelectedItem = ((Button)sender).DataContext;
            var selected = baseReference.SelectedItem as BaselineViewModel;
            if (selected != null) {
                // Mirrors toReference_Click, but for the other list, calling JustWrite with flag
                // 0.
                BaselineViewModel.JustWrite(selected.BaseDate, 0);
                this.Frame.Navigate(typeof(Baseline));
            }
        }

        private void baselineInfo_Click(object sender, RoutedEventArgs e) {
            if (this.baselinePopup.IsOpen == false) {
                this.baselinePopup.IsOpen = true;
            }
        }
    }
}
