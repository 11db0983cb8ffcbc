/*
 * Ten click handlers, ConHour19 to ConHour28, each show connectivity data for one past hour by
 * running the same four steps with an offset equal to minus the handler number. HourListSetUp is
 * awaited first, then ViewModel is replaced by a new DashboardViewModel, LoadHourC fills it for
 * the same offset, and Bindings.Update refreshes the page's compiled bindings. Update has to come
 * last so the bindings read the loaded view model rather than an empty or previous one.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// The same negative offset goes to HourListSetUp and to LoadHourC, so the hour list and
        /// the view model describe one hour; ConHour19 uses -19.
        /// </summary>
        private async void ConHour19_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -19);
            // A fresh view model is built on every click instead of reloading the existing one, so
            // no data from the previously shown hour carries over.
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-19);
            // Compiled x:Bind bindings are re-evaluated here against the new ViewModel. Without
            // this call the page can keep showing the old instance's values.
            Bindings.Update();
        }
        private async void ConHour20_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -20);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-20);
            Bindings.Update();
        }
        private async void ConHour21_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -21);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-21);
            Bindings.Update();
        }
        private async void ConHour22_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -22);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-22);
            Bindings.Update();
        }
        private async void ConHour23_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -23);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-23);
            Bindings.Update();
        }
        private async void ConHour24_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -24);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-24);
            Bindings.Update();
        }
        private async void ConHour25_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -25);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-25);
            Bindings.Update();
        }
        private async void ConHour26_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -26);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-26);
            Bindings.Update();
        }
        private async void ConHour27_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -27);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-27);
            Bindings.Update();
        }
        private async void ConHour28_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -28);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-28);
            Bindings.Update();
        }
    }
}
