/*
 * Loads the priority alerts of one fixed hour, 14 through 24 hours back, with each method passing
 * the negative of the number in its name. Each method awaits HourListSetUp("Pri", offset),
 * replaces PriAlerts with a new Priority, and awaits its LoadHour with the same offset. It ends
 * with Bindings.Update so the page's compiled bindings read the reloaded PriAlerts. These methods
 * take no sender or event arguments, so they cannot be attached directly as RoutedEventHandler
 * handlers.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// The name and the offset match here (LoadHour14 passes -14), unlike the Lookback
        /// handlers, which pass half their number.
        /// </summary>
        public async void LoadHour14()
        {
            // As async void, the method returns to its caller at this first await; the caller
            // cannot await it or observe its exceptions.
            await HourListSetUp("Pri", -14);
            PriAlerts = new Priority();
            // Awaited before Bindings.Update so the refresh reads the loaded alerts.
            await PriAlerts.LoadHour(-14);
            Bindings.Update();
        }

        public async void LoadHour15()
        {
            await HourListSetUp("Pri", -15);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-15);
            Bindings.Update();
        }

        public async void LoadHour16()
        {
            await HourListSetUp("Pri", -16);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-16);
            Bindings.Update();
        }

        public async void LoadHour17()
        {
            await HourListSetUp("Pri", -17);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-17);
            Bindings.Update();
        }

        public async void LoadHour18()
        {
            await HourListSetUp("Pri", -18);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-18);
            Bindings.Update();
        }

        public async void LoadHour19()
        {
            await HourListSetUp("Pri", -19);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-19);
            Bindings.Update();
        }

        public async void LoadHour20()
        {
            await HourListSetUp("Pri", -20);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-20);
            Bindings.Update();
        }

        public async void LoadHour21()
        {
            await HourListSetUp("Pri", -21);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-21);
            Bindings.Update();
        }

        public async void LoadHour22()
        {
            await HourListSetUp("Pri", -22);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-22);
            Bindings.Update();
        }

        public async void LoadHour23()
        {
            await HourListSetUp("Pri", -23);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-23);
            Bindings.Update();
        }

        /// <summary>
        /// Passes -24, the same offset as Lookback48.
        /// </summary>
        public async void LoadHour24()
        {
            await HourListSetUp("Pri", -24);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-24);
            Bindings.Update();
        }
    }
}
