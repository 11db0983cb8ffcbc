/*
 * Eight handlers, ConHour29 to ConHour36, repeat the connectivity sequence used for the other
 * hours. Each awaits HourListSetUp with "Con" and minus the hour number, replaces ViewModel with a
 * new DashboardViewModel, awaits LoadHourC for the same offset, then calls Bindings.Update. Three
 * handlers, PriHour10 to PriHour12, follow the same order for priority data: they pass "Pri" to
 * HourListSetUp and load a new Priority object into PriAlerts with LoadHour. In both cases
 * Bindings.Update runs only after loading completes.
 */
using Microsoft.Data.Sqlite;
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
        /// ConHour29 passes -29 to both calls; keeping the two offsets equal keeps the hour list
        /// and the bar data on the same hour.
        /// </summary>
        private async void ConHour29_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -29);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-29);
            Bindings.Update();
        }

        private async void ConHour30_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -30);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-30);
            Bindings.Update();
        }

        private async void ConHour31_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -31);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-31);
            Bindings.Update();
        }

        private async void ConHour32_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -32);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-32);
            Bindings.Update();
        }

        private async void ConHour33_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -33);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-33);
            Bindings.Update();
        }

        private async void ConHour34_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -34);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-34);
            Bindings.Update();
        }

        private async void ConHour35_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -35);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-35);
            Bindings.Update();
        }

        private async void ConHour36_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Con", -36);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-36);
            Bindings.Update();
        }

        /// <summary>
        /// The "Pri" type selects the priority variant of HourListSetUp, and the offset -10 is
        /// reused for the load.
        /// </summary>
        private async void PriHour10_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -10);
            // Only PriAlerts is replaced here, not ViewModel, so the connectivity view model keeps
            // whatever hour it last loaded.
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-10);
            // This call runs after LoadHour so that compiled bindings pick up the filled Priority
            // object rather than an empty one.
            Bindings.Update();
        }

        private async void PriHour11_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -11);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-11);
            Bindings.Update();
        }

        private async void PriHour12_Click(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -12);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-12);
            Bindings.Update();
        }
    }
}
