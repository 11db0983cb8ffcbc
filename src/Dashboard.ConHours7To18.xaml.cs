/*
 * Public methods HourSet18 down to HourSet12 and HourSet9 down to HourSet7 each load connectivity
 * data for the hour given by minus their number. Each awaits HourListSetUp("Con", offset), swaps
 * in a new DashboardViewModel, awaits LoadHourC with the same offset and then refreshes compiled
 * bindings, in the same order the ConHour click handlers use.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// Because the method is async void, a caller cannot await it. It returns at the first
        /// await and the rest runs later, so code after the call must not assume the hour has
        /// loaded.
        /// </summary>
        public async void HourSet18()
        {

            await HourListSetUp("Con", -18);
            // The new view model becomes visible to compiled bindings only at Bindings.Update, so
            // replacing it here does not change the page yet.
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-18);
            Bindings.Update();
        }
        public async void HourSet17()
        {

            await HourListSetUp("Con", -17);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-17);
            Bindings.Update();
        }
        public async void HourSet16()
        {

            await HourListSetUp("Con", -16);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-16);
            Bindings.Update();
        }
        public async void HourSet15()
        {

            await HourListSetUp("Con", -15);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-15);
            Bindings.Update();
        }
        public async void HourSet14()
        {

            await HourListSetUp("Con", -14);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-14);
            Bindings.Update();
        }
        public async void HourSet13()
        {

            await HourListSetUp("Con", -13);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-13);
            Bindings.Update();
        }
        public async void HourSet12()
        {

            await HourListSetUp("Con", -12);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-12);
            Bindings.Update();
        }
        public async void HourSet9()
        {

            await HourListSetUp("Con", -9);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-9);
            Bindings.Update();
        }
        public async void HourSet8()
        {

            await HourListSetUp("Con", -8);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-8);
            Bindings.Update();

        }

        public async void HourSet7()
        {

            await HourListSetUp("Con", -7);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-7);
            Bindings.Update();

        }
    }
}
