/*
 * Signs a user in to a site's SQL Server and manages the saved site list behind three popups. The
 * page's DataContext is its own SiteAccess, but the "sites" list is filled through x:Bind from the
 * SiteListing resource. Every login path follows the same steps. It builds two connection strings
 * into the static SiteAccess.Connection and Connection2 and awaits CheckConnection on a new
 * SiteAccess. It then passes the credentials to EntryViewModel.GetUser. Only "ADMIN" or "USER" go
 * on to Dashboard; any other result shows a dialog and reloads Entry. Add, delete and move go
 * through static SiteAccess methods, and most then navigate to Entry again to rebuild the page.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace TeltaTec
{
    public sealed partial class Entry : Page
    {
        /// <summary>
        /// Static, so it outlives page instances. Only the ADMIN branch of Enter_Click writes it;
        /// the other login paths leave whatever value it already had, which starts as an empty
        /// string.
        /// </summary>
        public static string CurrentIp = "";

        public Entry()
        {
            this.InitializeComponent();
            // The view model is created after InitializeComponent and then becomes the
            // DataContext. Child elements that inherit DataContext, such as the popup buttons, see
            // this instance. The site list binds to the separate SiteListing resource instead.
            ViewModel = new SiteAccess();
            DataContext = ViewModel;
        }
        public SiteAccess ViewModel { get; set; }
        //Builds a connection string for the given site, database and credentials
        private static string BuildConnection(string ip, string port, string catalog, string user, string password)
        {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = ip + "\\SQLEXPRESS," + port;
            builder.InitialCatalog = catalog;
            // With integrated security off, the login relies only on the UserID and Password set
            // below. A null in either becomes an empty string.
            builder.IntegratedSecurity = false;
            builder.UserID = user ?? "";
            builder.Password = password ?? "";
            return builder.ConnectionString;
        }
        // IP address Popup to be visible
        private void Login_Click(object sender, RoutedEventArgs e)
        {
            if (!LoginStart.IsOpen)
            {
                LoginStart.IsOpen = true;
            }
        }
        //Closes the Login Pop Up
        private void ClosePopup_Click(object sender, RoutedEventArgs e)
        {
            if(LoginStart.IsOpen)
            {
                LoginStart.IsOpen = false; 
            }
        }
        //Click login button to check for valid input
        private async void Enter_Click(object sender, RoutedEventArgs e)
        {
            if (sites.SelectedItem == null) //Use Checks if there is an item selected
            {
                await ErrorMessage.DisplayOnUi($"Please select an item from the Configured Sites List, then press Login");
            }
            else
            {
                //Takes the chosen input from the given item and the username and password to verify login
                var site = sites.SelectedItem as SiteAccess;
                var ipAdd = site.IpAddress;
                var port = site.PortNumber;
                var suppliedUserName = userName.Text;
                var suppliedPassword = pass.Password;
                // Both strings share the address, port and credentials and differ only in the
                // catalog. They are assigned to the static fields before CheckConnection is
                // awaited. They stay set after this page navigates away.
                SiteAccess.Connection = BuildConnection(ipAdd, port, "DataSetDb", suppliedUserName, suppliedPassword);
                SiteAccess.Connection2 = BuildConnection(ipAdd, port, "OuiDataSet", suppliedUserName, suppliedPassword);
                // A new SiteAccess runs the check rather than ViewModel; the target site reaches
                // it only through the static connection strings.
                var service = new SiteAccess();
                bool validLogin = await service.CheckConnection();
                if (validLogin) //if the user name and password supplied match, it passes true
                {
                    // The result is compared as exact, case-sensitive text. Null, an empty string
                    // or any other role lands in the final else branch.
                    string userType = EntryViewModel.GetUser(suppliedUserName, suppliedPassword);
                    if (userType == "ADMIN") //if the user is an admin sends them to dashboard and indicates what ip was used for login
                    {
                        // Only this admin branch records the address that was used.
                        CurrentIp = ipAdd;
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else if (userType == "USER") //if they are a user, sends to dashboard
                    {
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else //in case something happens where the username and password have no result, sends back to login page
                    {
                        var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                        await dialog.ShowAsync();
                        // Navigating to Entry builds a fresh page, so the popup is closed and the
                        // text boxes are empty again.
                        Frame.Navigate(typeof(Entry));
                    }
                }
                else //if username and password do no match, returns a fail and sends back to login page
                {
                    var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                    await dialog.ShowAsync();
                    Frame.Navigate(typeof(Entry));
                }
                // These assignments clear only the local variables. The password box and the
                // static connection strings keep their contents.
                ipAdd = null;
                suppliedUserName = null;
                suppliedPassword = null;
            }
        }
        //Shows the add site popup
        private void AddIcon_Click(object sender, RoutedEventArgs e)
        {
            if (!Configured.IsOpen)
            {
                // This opens the same popup as the Add Configured Site button.
                Configured.IsOpen = true;
            }
        }
        //Deletes an item that was selected from the Entry page stored datase
        private async void DelIcon_Click(object sender, RoutedEventArgs e)
        {
            var item = sites.SelectedItem;
            if (sites.SelectedItem == null) //Use Checks if there is an item selected
            {
                await ErrorMessage.DisplayOnUi($"Please click on an item first to select it, then press Delete");
            }
            else
            {
                // The site is passed on by its name, address and port as text. The reload
                // afterwards is what makes the list show the removal.
                var site = item as SiteAccess;
                var name = site.SiteName;
                var ip = site.IpAddress;
                var port = site.PortNumber;
                SiteAccess.DeleteSite(name, ip, port);
                Frame.Navigate(typeof(Entry));
            }
        }
        //Moves the selected site up in the list
        private async void MoveUp_Click(object sender, RoutedEventArgs e)
        {
            var item = sites.SelectedItem;
            if (sites.SelectedItem == null) //Use Checks if there is an item selected
            {
                await ErrorMessage.DisplayOnUi($"Please click on an item first to select it, then press Move Up");
            }
            else
            {
                var site = item as SiteAccess;
                // The direction goes on as the text "up" together with the site's current Order.
                // The actual reordering of neighbours happens inside MoveSite.
                var move = "up";
                var order = site.Order;
                var name = site.SiteName;
                var ip = site.IpAddress;
                var port = site.PortNumber;
                SiteAccess.MoveSite(move, order, name, ip, port);
                Frame.Navigate(typeof(Entry));
            }
        }
        //Moves the selected site down in the list
        private async void MoveDown_Click(object sender, RoutedEventArgs e)
        {
            var item = sites.SelectedItem;
            if (sites.SelectedItem == null) //Use Checks if there is an item selected
            {
                await ErrorMessage.DisplayOnUi($"Please click on an item first to select it, then press Move Down");
            }
            else
            {
                var site = item as SiteAccess;
                // Same call as Move Up except for the text "down". The page reload refreshes the
                // order shown.
                var move = "down";
                var order = site.Order;
                var name = site.SiteName;
                var ip = site.IpAddress;
                var port = site.PortNumber;
                SiteAccess.MoveSite(move, order, name, ip, port);
                Frame.Navigate(typeof(Entry));
            }
        }
        //Close the Unconfigured Site Pop Up
        private void closeUSite_Click(object sender, RoutedEventArgs e)
        {
            if (Unconfigured.IsOpen)
            {
                Unconfigured.IsOpen = false;
            }
        }
        //Connects to a new site using the default credentials
        private async void connectToUSite_Click(object sender, RoutedEventArgs e)
        {
            var siteIp = uSiteIp.Text;
            var sitePort = uSitePort.Text;
            // Only address and port are needed to connect; the site name box is ignored here.
            if (string.IsNullOrEmpty(siteIp) || string.IsNullOrEmpty(sitePort)) //Checks if the IP Address and Port are null or empty
            {
                await ErrorMessage.DisplayOnUi($"Please fill in IP Address and Port, then press Connect to Site");
            }
            else
            {
                // Fixed credentials are used instead of the user name and password boxes. The same
                // values then go to GetUser.
                var suppliedUserName = "<default-user>";
                var suppliedPassword = "<default-password>";
                SiteAccess.Connection = BuildConnection(siteIp, sitePort, "DataSetDb", suppliedUserName, suppliedPassword);
                SiteAccess.Connection2 = BuildConnection(siteIp, sitePort, "OuiDataSet", suppliedUserName, suppliedPassword);
                var service = new SiteAccess();
                bool validLogin = await service.CheckConnection();
                if (validLogin) //if the user name and password supplied match, it passes true
                {
                    string userType = EntryViewModel.GetUser(suppliedUserName, suppliedPassword);
                    // Both roles go to Dashboard, and unlike Enter_Click this path never sets
                    // CurrentIp.
                    if (userType == "ADMIN") //if the user is an admin sends them to dashboard
                    {
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else if (userType == "USER") //if they are a user, sends to dashboard
                    {
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else //in case something happens where the username and password have no result, sends back to login page
                    {
                        var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                        await dialog.ShowAsync();
                        Frame.Navigate(typeof(Entry));
                    }
                }
                else //if username and password do no match, returns a fail and sends back to login page
                {
                    var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                    await dialog.ShowAsync();
                    Frame.Navigate(typeof(Entry));
                }
                suppliedUserName = null;
                suppliedPassword = null;
            }
        }
        //Adding the Unconfigured Site to the Entry page stored database
        private async void addToSiteList_Click(object sender, RoutedEventArgs e)
        {
            // Every new site starts with Order 10. As in the configured popup, all three fields
            // must be filled, and reloading Entry shows the updated list.
            int order = 10;
            var name = uSiteName.Text;
            var ip = uSiteIp.Text;
            var port = uSitePort.Text;
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(port))
            {
                await ErrorMessage.DisplayOnUi("Please add SiteName, IP Address and Port Number then Save");
                return;
            }
            SiteAccess.AddSite(order, name, ip, port);
            Frame.Navigate(typeof(Entry));
        }
        //Opening the Unconfigured Site Pop Up
        private void LoginNewUnconfigured_Click(object sender, RoutedEventArgs e)
        {
            if (!Unconfigured.IsOpen)
            {
                Unconfigured.IsOpen = true;
            }
        }
        /// <summary>
        /// Opens the popup for entering a site's name, address and port, which can be saved or
        /// connected to directly.
        /// </summary>
        private void LoginNewConfigured_Click(object sender, RoutedEventArgs e)
        {
            if (!Configured.IsOpen)
            {
                Configured.IsOpen = true; 
            }
        }
        //Closing the Configured Site Pop Up
        private void closeCSite_Click(object sender, RoutedEventArgs e)
        {
            if (Configured.IsOpen)
            {
                Configured.IsOpen = false;
            }
        }
        //Adding a new Site to the Entry page stored database
        private async void caddToSiteList_Click(object sender, RoutedEventArgs e)
        {
            // New sites get the same fixed Order of 10 here as well.
            int order = 10;
            var name = cSiteName.Text;
            var ip = cSiteIp.Text;
            var port = cSitePort.Text;
            // All three fields must be non-empty before anything is stored. Otherwise the dialog
            // is shown and the popup stays open with its text.
            if(string.IsNullOrEmpty(name) || string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(port))
            {
                var dialog = new Windows.UI.Popups.MessageDialog("Please add SiteName, IP Address and Port Number then Save");
                await dialog.ShowAsync();
            }
            else
            {
                // Reloading Entry after the add closes the popup and shows the updated list.
                SiteAccess.AddSite(order, name, ip, port);
                Frame.Navigate(typeof(Entry));
            }
        }
        //Configured Site Connect, takes IP Address and Port and uses Saved Username and password to check login
        private async void connectToCSite_Click(object sender, RoutedEventArgs e)
        {
            // The address and port come from the popup, while the credentials come from the main
            // login boxes. Empty login boxes still reach the builder as empty strings.
            var siteIp = cSiteIp.Text;
            var sitePort = cSitePort.Text;
            //Checks in the IP Address and Port are null or empty
            if (string.IsNullOrEmpty(siteIp) || string.IsNullOrEmpty(sitePort))
            {
                await ErrorMessage.DisplayOnUi($"Please fill in IP Address and Port, then press Connect to Site");
            }
            else
            {
                //Takes inputted username and password from main page
                var suppliedUserName = userName.Text;
                var suppliedPassword = pass.Password;
                //Updates connection strings using new ip and port with suppoiled username/password
                SiteAccess.Connection = BuildConnection(siteIp, sitePort, "DataSetDb", suppliedUserName, suppliedPassword);
                SiteAccess.Connection2 = BuildConnection(siteIp, sitePort, "OuiDataSet", suppliedUserName, suppliedPassword);
                var service = new SiteAccess();
                bool validLogin = await service.CheckConnection();
                if (validLogin) ////if the user name and password suppoed match, it pass true
                {
                    // Roles are handled as in Enter_Click, except that CurrentIp is never written
                    // on this path.
                    string userType = EntryViewModel.GetUser(suppliedUserName, suppliedPassword);
                    if (userType == "ADMIN") //if the user is an admin sends them to dashboard
                    {
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else if (userType == "USER") //if they are a user, sends to dashboard
                    {
                        Frame.Navigate(typeof(Dashboard));
                    }
                    else //in case something happens where the username and password have no result, sends back to login page
                    {
                        var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                        await dialog.ShowAsync();
                        Frame.Navigate(typeof(Entry));
                    }
                }
                else //if username and password do no match, returns a fail and sends back to login page
                {
                    var dialog = new Windows.UI.Popups.MessageDialog("Not a Valid Login");
                    await dialog.ShowAsync();
                    Frame.Navigate(typeof(Entry));
                }
                // Only the local variables are cleared; the text typed into the popup and the
                // login boxes stays as it is.
                suppliedUserName = null;
                suppliedPassword = null;
            }
        }
    }
}
