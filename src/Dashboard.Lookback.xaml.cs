/*
 * Switches the dashboard's priority alert view to an earlier hour when a lookback button is
 * clicked. Each handler awaits HourListSetUp with the list name "Pri" and a negative hour offset.
 * It then replaces PriAlerts with a new Priority and awaits its LoadHour with that same offset.
 * Last, Bindings.Update re-evaluates the page's compiled x:Bind bindings so they read the reloaded
 * PriAlerts. The steps run strictly in that order inside one handler, each await finishing before
 * the next step starts.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Microsoft.Data.Sqlite;
using WinRT.Interop;
using Windows.UI.Core;
using Windows.UI.Popups;


#nullable disable

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// The offset passed is half the number in the handler's name: Lookback2 passes -1,
        /// Lookback24 passes -12, Lookback72 passes -36.
        /// </summary>
        public async void Lookback2(object sender, RoutedEventArgs e)
        {
            // HourListSetUp and LoadHour must get the same offset, or the hour list is set up for
            // one hour while alerts are loaded for another.
            await HourListSetUp("Pri", -1);
            // Each click builds a fresh Priority rather than reloading the existing PriAlerts in
            // place.
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-1);
            // Runs only after both awaits complete, so the bindings see PriAlerts after LoadHour
            // has returned.
            Bindings.Update();
        }

        public async void Lookback4(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -2);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-2);
            Bindings.Update();
        }

        public async void Lookback6(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -3);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-3);
            Bindings.Update();
        }

        public async void Lookback8(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -4);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-4);
            Bindings.Update();
        }

        public async void Lookback10(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -5);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-5);
            Bindings.Update();
        }

        public async void Lookback12(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -6);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-6);
            Bindings.Update();
        }

        public async void Lookback14(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -7);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-7);
            Bindings.Update();
        }

        public async void Lookback16(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -8);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-8);
            Bindings.Update();
        }


        /// <summary>
        /// There is no Lookback handler between 16 and 24, so the offsets jump from -8 to -12, then
        /// -24 (Lookback48) and -36 (Lookback72).
        /// </summary>
        public async void Lookback24(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -12);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-12);
            Bindings.Update();
        }

        /// <summary>
        /// Passes -24, the same offset as LoadHour24, so both load the same hour.
        /// </summary>
        public async void Lookback48(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -24);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-24);
            Bindings.Update();
        }

        public async void Lookback72(object sender, RoutedEventArgs e)
        {
            await HourListSetUp("Pri", -36);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-36);
            Bindings.Update();
        }
    }

}
