/*
 * Loads connectivity or priority data for a chosen past hour from the dashboard's buttons.
 * InitDashBoard and the ConOne to ConSeven and ConTen to ConTwelve handlers run the full reload:
 * the hour list, a new DashboardViewModel and the compiled bindings. One to Eight and priOne to
 * priEight instead call LoadData, which only refreshes a count and a caption for that hour and
 * stops dispatcherTimer. Every offset passed is negative, counting hours back from now.
 */
using System;
using System.Threading.Tasks;


using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using static TeltaTec.DashboardViewModel;

namespace TeltaTec
{
    public sealed partial class Dashboard
    {
        /// <summary>
        /// Loads the Alarm graph.
        /// </summary>
        private async Task InitDashBoard()
        {
            // Uses the same steps and offset as ConOne_Click, so the dashboard starts on the most
            // recent hour, offset -1.
            await HourListSetUp("Con", -1);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-1);
            Bindings.Update();
        }


        #region *** LOADERS ***

        /// <summary>
        /// Loads the Connectivity number for the selected Hour
        /// </summary>
        private async Task LoadData(String type, int offSet)
        {
            // type is compared exactly with "Pri"; any other value, including "Con" or null, takes
            // the connectivity branch. The new view model is used only for its count query and is
            // not stored.
            var vm = new DashboardViewModel();
            // Marks automatic updating as off, matching the dispatcherTimer.Stop at the end of the
            // method.
            updateOn.Text = "OFF";
            updateOn.Foreground = new SolidColorBrush(Colors.DarkRed);
            if (type == "Pri")
            {
                priAlarmCnt.Text = (await vm.LoadPriCount(offSet)).ToString();
                PriTitle.Text = "Priority Alarms for the hour: ";
                // Shows now plus offset in the current culture's full date and short time, keeping
                // the current minutes. At 14:30 an offset of -2 shows 12:30, and the date moves
                // back a day when the offset crosses midnight.
                PriHour.Text = DateTime.Now.AddHours(offSet).ToString("f") + " - ";
            }
            else
            {
                priConnCnt.Text = (await vm.LoadConCount(offSet)).ToString();
                ConnTitle.Text = "Connectivity Alarms for the hour: ";
                ConHour.Text = DateTime.Now.AddHours(offSet).ToString("f") + " - ";
            }
            // This line is reached only after the count has loaded. If the load throws, the timer
            // keeps running, and because the click handlers discard the returned task, they never
            // see the exception.
            dispatcherTimer.Stop();
        }

        #endregion

        #region *** BUTTONS AND SWITCHES ***

        /// <summary>
        ///  Switches to the View on CLick
        ///  </summary>
        private async void ConTen_Click(object? sender, RoutedEventArgs? e)
        {
            // Ten, Eleven and Twelve load offsets -10 to -12 with the same four steps the other
            // ConHour handlers use.
            await HourListSetUp("Con", -10);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-10);
            Bindings.Update();
        }
        private async void ConEleven_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -11);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-11);
            Bindings.Update();
        }
        private async void ConTwelve_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -12);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-12);
            Bindings.Update();
        }
        /// <summary>
        /// Offset -1 is the same hour InitDashBoard loads at start.
        /// </summary>
        private async void ConOne_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -1);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-1);
            Bindings.Update();
        }
        private async void ConTwo_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -2);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-2);
            Bindings.Update();
        }
        private async void ConThree_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -3);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-3);
            Bindings.Update();
        }
        private async void ConFour_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -4);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-4);
            Bindings.Update();
        }
        private async void ConFive_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -5);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-5);
            Bindings.Update();
        }
        private async void ConSix_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -6);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-6);
            Bindings.Update();
        }
        private async void ConSeven_Click(object? sender, RoutedEventArgs? e)
        {
            await HourListSetUp("Con", -7);
            ViewModel = new DashboardViewModel();
            await ViewModel.LoadHourC(-7);
            Bindings.Update();
        }


        /// <summary>
        ///  Switches to the View on CLick
        ///  </summary>
        private void One_Click(object? sender, RoutedEventArgs? e)
        {
            // The task is discarded, so the handler returns immediately and LoadData carries on
            // after its await without the caller waiting.
            _ = LoadData("Con", -1);
        }

        private void Two_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -2);
        }

        private void Three_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -3);
        }

        private void Four_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -4);
        }

        private void Five_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -5);
        }

        private void Six_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -6);
        }

        private void Seven_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -7);
        }

        private void Eight_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Con", -8);
        }


        /// <summary>
        ///  Switches to the View on CLick
        ///  </summary>
        private void priOne_Click(object? sender, RoutedEventArgs? e)
        {
            // "Pri" routes LoadData to the priority count, title and hour text instead of the
            // connectivity ones.
            _ = LoadData("Pri", -1);
        }

        private void priTwo_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -2);
        }

        private void priThree_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -3);
        }

        private void priFour_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -4);
        }

        private void priFive_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -5);
        }

        private void priSix_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -6);
        }

        private void priSeven_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -7);
        }

        private void priEight_Click(object? sender, RoutedEventArgs? e)
        {
            _ = LoadData("Pri", -8);
        }

        private async void AboutLabel_Click(object sender, RoutedEventArgs e)
        {
            // The text mentions the last 8 hours, matching the eight One to Eight and priOne to
            // priEight buttons.
            var dialog = new ContentDialog
            {
                Title = "Info",
                Content = "This TeltaTec provides a recent breakdown of the caliber of alarms that have been logged in the past few hours. The summary and alarms list can be updated to any one of the last 8 hours, and the data can be refreshed at any time. ",
                CloseButtonText = "Close",
                FontWeight = FontWeights.Medium,
                FontSize = 18

            };
            // In UWP only one ContentDialog may be open at a time, so ShowAsync throws if another
            // dialog is already showing.
            await dialog.ShowAsync();
        }

        #endregion
    }
}
