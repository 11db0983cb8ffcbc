/*
 * Loads the priority alerts of one earlier hour, chosen by a positive hour count that is negated
 * into an offset. Every path runs the same sequence: await HourListSetUp("Pri", offset), replace
 * PriAlerts with a new Priority, await its LoadHour with that offset, then Bindings.Update to
 * refresh the compiled bindings. initProcess and PriHourByTag_Click compute the offset from their
 * input. The PriHourNN_Click handlers hard-code it, from -25 through -35.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices.WindowsRuntime;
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
        /// hour is a positive count of hours back and is negated here, so initProcess(25) does the
        /// same work as PriHour25_Click.
        /// </summary>
        private async void initProcess(int hour)
        {
            await this.HourListSetUp("Pri", -1 * hour);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-1 * hour);
            Bindings.Update();
        }
        /// <summary>
        /// The button's Tag must hold an integer string: a null Tag makes ToString throw, and a
        /// non-numeric one makes int.Parse throw FormatException.
        /// </summary>
        private async void PriHourByTag_Click(object sender, RoutedEventArgs e)
        {
            // One is added to the Tag value. Tag "24" gives hoursAgo 25 and offset -25, matching
            // PriHour25_Click, and Tag "0" gives -1.
            int hoursAgo = int.Parse(((Button)sender).Tag.ToString()) + 1;
            await this.HourListSetUp("Pri", (-1) * hoursAgo);
            PriAlerts = new Priority();
            // Uses the same offset as the setup call above; the two calls must agree.
            await PriAlerts.LoadHour((-1) * hoursAgo);
            Bindings.Update();
        }

        /// <summary>
        /// Each fixed handler passes the negated number in its name, so PriHour25_Click passes -25.
        /// </summary>
        private async void PriHour25_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -25);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-25);
            Bindings.Update();
        }

        private async void PriHour26_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -26);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-26);
            Bindings.Update();
        }

        private async void PriHour27_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -27);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-27);
            Bindings.Update();
        }

        private async void PriHour28_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -28);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-28);
            Bindings.Update();
        }

        private async void PriHour29_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -29);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-29);
            Bindings.Update();
        }

        private async void PriHour30_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -30);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-30);
            Bindings.Update();
        }

        private async void PriHour31_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -31);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-31);
            Bindings.Update();
        }

        private async void PriHour32_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -32);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-32);
            Bindings.Update();
        }

        private async void PriHour33_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -33);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-33);
            Bindings.Update();
        }

        private async void PriHour34_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -34);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-34);
            Bindings.Update();
        }

        /// <summary>
        /// -35 is the deepest fixed offset here; any other hour goes through initProcess or
        /// PriHourByTag_Click, which accept any int.
        /// </summary>
        private async void PriHour35_Click(object sender, RoutedEventArgs e)
        {
            await this.HourListSetUp("Pri", -35);
            PriAlerts = new Priority();
            await PriAlerts.LoadHour(-35);
            Bindings.Update();
        }
    }
}
