/*
 * Twelve click handlers for the con36Hour25 to con36Hour36 buttons each call a matching
 * dycon36Hour method, which hands a button name and an offset from 1 to 12 to OpenContactorTable.
 * That method empties the three lists List, List2 and List3, awaits HourTableSetUp with the same
 * name and offset, and opens ContactorTablePopup only after that setup has completed.
 */
using Microsoft.Data.Sqlite;
using System.Data.SqlClient;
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
        #region CON36Hour_Click
        /// <summary>
        /// Button numbers run from 25 to 36 while the dycon36Hour methods run from 1 to 12, so each
        /// handler calls the method whose number is 24 lower.
        /// </summary>
        private void con36Hour25_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour1();
        }
        private void con36Hour26_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour2();
        }
        private void con36Hour27_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour3();
        }
        private void con36Hour28_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour4();
        }
        private void con36Hour29_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour5();
        }
        private void con36Hour30_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour6();
        }
        private void con36Hour31_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour7();
        }
        private void con36Hour32_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour8();
        }
        private void con36Hour33_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour9();
        }
        private void con36Hour34_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour10();
        }
        private void con36Hour35_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour11();
        }
        private void con36Hour36_Click(object sender, RoutedEventArgs e)
        {
            dycon36Hour12();
        }
        #endregion

        #region CON36Hour tables
        /// <summary>
        /// Open the connectivity (contactor) hour table, as pri36Hour25-36_Click do for priority.
        /// </summary>
        private void dycon36Hour1() => OpenContactorTable("con36Hour25", 1);
        /// <summary>
        /// The name passed is the button's own name and the offset equals the method number, e.g.
        /// dycon36Hour2 opens "con36Hour26" with offset 2. These offsets are positive, unlike the
        /// negative hour offsets the other handlers pass to HourListSetUp.
        /// </summary>
        private void dycon36Hour2() => OpenContactorTable("con36Hour26", 2);
        private void dycon36Hour3() => OpenContactorTable("con36Hour27", 3);
        private void dycon36Hour4() => OpenContactorTable("con36Hour28", 4);
        private void dycon36Hour5() => OpenContactorTable("con36Hour29", 5);
        private void dycon36Hour6() => OpenContactorTable("con36Hour30", 6);
        private void dycon36Hour7() => OpenContactorTable("con36Hour31", 7);
        private void dycon36Hour8() => OpenContactorTable("con36Hour32", 8);
        private void dycon36Hour9() => OpenContactorTable("con36Hour33", 9);
        private void dycon36Hour10() => OpenContactorTable("con36Hour34", 10);
        private void dycon36Hour11() => OpenContactorTable("con36Hour35", 11);
        private void dycon36Hour12() => OpenContactorTable("con36Hour36", 12);

        /// <summary>
        /// The method is async void, so the dycon methods and click handlers return at the first
        /// await without waiting for the table to be built.
        /// </summary>
        private async void OpenContactorTable(string name, int offSet)
        {
            // The lists are cleared before the await, so while setup runs they show nothing rather
            // than rows from the previously opened table.
            List.ItemsSource = null;
            List2.ItemsSource = null;
            List3.ItemsSource = null;
            await HourTableSetUp(name, offSet);

            // This line runs only after HourTableSetUp finishes; if setup throws, the popup stays
            // closed.
            ContactorTablePopup.IsOpen = true;
        }
        #endregion
    }
}
