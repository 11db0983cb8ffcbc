using TeltaTec.Classes;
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
        #region CON24Hour_Click

        private void con24Hour12_Click(object sender, RoutedEventArgs e)
        {
            dycon24Hour1();
        }

        private void con24Hour13_Click(object sender, RoutedEventArgs e)
        {
            dycon24Hour2();
        }

        private void con24Hour14_Click(object sender, RoutedEventArgs e)
        {
            dycon24Hour3();
        }

        private void con24Hour15_Click(object sender, RoutedEventArgs e)
        {
            dycon24Hour4();
        }

        private void con24Hour16_Click(object sender, RoutedEventArgs e)
        {
            dycon24Hour5();
        }
        #endregion

        #region CON36Hour_Click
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
    }
}
