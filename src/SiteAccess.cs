/*
 * Keeps a list of remote sites (order, name, address, port) in a SQLite file named SiteList.db in
 * the app's local folder and exposes them as bindable objects. DataAccess.InitializeDatabase
 * creates the file and the Sites table. AddSite, DeleteSite and MoveSite each open their own
 * connection to change rows, and GetList reads the rows back, sorted by SiteOrder, into SiteList.
 * A SiteAccess made with the public constructor holds the loaded list, while one made by GetList
 * stands for a single row. CheckConnection separately tries to open a SQL Server connection with
 * the shared static Connection string and reports failures in dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using TeltaTec;
using Microsoft.Data.Sqlite;
using Windows.Storage;
using Windows.UI.Popups;

namespace TeltaTec
{
    public class SiteAccess : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for SiteList; only GetList fills it, so row objects made by the private
        /// constructor leave it null.
        /// </summary>
        TrulyObservableCollection<SiteAccess> siteList;
        /// <summary>
        /// Shared by all instances; it must hold a SQL Server connection string before
        /// CheckConnection is called.
        /// </summary>
        public static String Connection;
        public static String Connection2;

        public SiteAccess()
        {
            // GetList is not awaited, so the constructor returns at once and SiteList stays null
            // until the read completes and the SiteList setter raises its change notice.
            GetList();
        }

        /// <summary>
        /// Builds one row for GetList; user name and password keep their empty defaults because the
        /// Sites table has no columns for them.
        /// </summary>
        private SiteAccess(int order, String siteName, String ipAddress, String portNumber)
        {
            this.order = order;
            this.siteName = siteName;
            this.ipAddress = ipAddress;
            this.portNumber = portNumber;
        }

        public int Order { get => order; set { order = value; NotifyPropertyChanged("Order"); } }
        public String SiteName { get => siteName; set { siteName = value; NotifyPropertyChanged("SiteName"); } }
        public String IpAddress { get => ipAddress; set { ipAddress = value; NotifyPropertyChanged("IpAddress"); } }
        public String PortNumber { get => portNumber; set { portNumber = value; NotifyPropertyChanged("PortNumber"); } }
        public String UserName { get => userName; set { userName = value; NotifyPropertyChanged("UserName"); } }
        public String UserPass { get => userPass; set { userPass = value; NotifyPropertyChanged("UserPass"); } }

        /// <summary>
        /// Defaults used until a setter or the row constructor assigns them; order starts at 1.
        /// </summary>
        int order = 1;
        String siteName = "";
        String ipAddress = "";
        String portNumber = "";
        String userName = "";
        String userPass = "";

        public TrulyObservableCollection<SiteAccess> SiteList { get => siteList; set { siteList = value; NotifyPropertyChanged("SiteList"); } }
        
        public async Task<ObservableCollection<SiteAccess>> GetList()
        {
            // A local list, separate from the field of the same name; it is assigned to SiteList
            // only after reading ends.
            TrulyObservableCollection<SiteAccess> siteList = new TrulyObservableCollection<SiteAccess>();

            string dbpath = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "SiteList.db");

            try
            {
                using (SqliteConnection db = new SqliteConnection("Filename=" + dbpath))
                {
                    await db.OpenAsync();
                    // Rows come back sorted by SiteOrder, which MoveSite keeps as consecutive
                    // positions.
                    SqliteCommand selectCommand = new SqliteCommand("SELECT SiteOrder,SiteName,IpAddress,PortNumber FROM Sites ORDER BY SiteOrder;", db);

                    using (SqliteDataReader query = await selectCommand.ExecuteReaderAsync())
                    {
                        while (await query.ReadAsync())
                        {
                            int so = query.GetInt32(0);
                            String sn = query.GetString(1);
                            String ip = query.GetString(2);
                            String pn = query.GetString(3);

                            SiteAccess newSite = new SiteAccess(so, sn, ip, pn);

                            siteList.Add(newSite);
                        }
                    }
                }
            }
            catch (SqliteException e)
            {
                // Only SqliteException is caught, for example when the Sites table does not exist
                // yet; rows read before the error stay in the list.
                await ErrorMessage.DisplayOnUi(String.Format("No Sites are set up to connect to. Please launch the GALRITO Configuration Tool and set up at least one site {0}", e));
            }

            // Runs both on success and after a caught error, so SiteList then holds an empty or
            // partial list rather than null.
            SiteList = siteList;

            return SiteList;
        }

        public async Task<Boolean> CheckConnection()
        {
            Boolean nwCheck = false;
            // Opened only to test reachability; the using block closes and disposes the connection
            // in every case.
            using (SqlConnection conn = new SqlConnection(Connection))
            {
                try
                {
                    await conn.OpenAsync();
                }
                catch(SqlException e)
                {
                    // Only SqlException is caught here; other exceptions from OpenAsync reach the
                    // caller.
                    await new MessageDialog("There was a Network related error connecting to the site - Please check the IP Address and Firewall of the GALRITO - SQL Error: " + e).ShowAsync();
                }
                
                // After a caught SqlException the state is still Closed, so a failed open shows
                // both dialogs and returns false.
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    await new MessageDialog("There was a Network, Firewall or Credential error with the connection to the site").ShowAsync();
                }
                else
                {
                    nwCheck = true;
                    conn.Close();
                }
            }
            return nwCheck;
        }
        
        public static class DataAccess
        {
            /// <summary>
            /// Returns no Task, so a caller cannot await it or see its exceptions.
            /// </summary>
            public static async void InitializeDatabase()
            {
                // OpenIfExists keeps an existing file and its rows; only a missing file is
                // created.
                await ApplicationData.Current.LocalFolder.CreateFileAsync("SiteList.db", CreationCollisionOption.OpenIfExists);

                string dbpath = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "SiteList.db");

                using (SqliteConnection db =
                   new SqliteConnection("Filename=" + dbpath))
                {
                    db.Open();
                    
                    // IF NOT EXISTS leaves an existing table and its data untouched. Id is
                    // assigned by SQLite and is the only column that tells apart rows with the
                    // same name, address and port.
                    String tableCommand = "CREATE TABLE IF NOT EXISTS [Sites] ([Id] INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, [SiteOrder] bigint NOT NULL, [SiteName] text NOT NULL, [IpAddress] text NOT NULL, [PortNumber] text NOT NULL)";

                    SqliteCommand createTable = new SqliteCommand(tableCommand, db);

                    createTable.ExecuteReader();
                }
            }
        }

        public static void AddSite(int order, String site, String ip, String port)
        {
            string dbpath = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "SiteList.db");
            using (SqliteConnection db = new SqliteConnection("Filename=" + dbpath))
            {
                db.Open();

                SqliteCommand addSite = new SqliteCommand();
                addSite.Connection = db;
                // Parameters carry the values, so quotes in a site name are stored as text rather
                // than read as SQL. Nothing checks for an existing row, so adding the same site
                // twice yields two rows with different Ids.
                addSite.CommandText = "INSERT INTO Sites(SiteOrder,SiteName,IpAddress,PortNumber) VALUES(@SiteOrder,@SiteName,@IpAddress,@PortNumber)";
                addSite.Parameters.AddWithValue("@SiteOrder", order);
                addSite.Parameters.AddWithValue("@SiteName", site);
                addSite.Parameters.AddWithValue("@IpAddress", ip);
                addSite.Parameters.AddWithValue("@PortNumber", port);
                addSite.ExecuteReader();

                db.Close();
            }
        }

        public static void DeleteSite(String site, String ip, String port)
        {
            string dbpath = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "SiteList.db");
            using (SqliteConnection db = new SqliteConnection("Filename=" + dbpath))
            {
                db.Open();

                SqliteCommand deleteSite = new SqliteCommand();
                deleteSite.Connection = db;
                // Matches name, address and port together, so every duplicate row with those three
                // values is removed; remaining sites are not renumbered, which can leave a gap in
                // SiteOrder.
                deleteSite.CommandText = "DELETE FROM Sites WHERE (SiteName=@SiteName AND IpAddress=@IpAddress AND PortNumber=@PortNumber)";
                deleteSite.Parameters.AddWithValue("@SiteName", site);
                deleteSite.Parameters.AddWithValue("@IpAddress", ip);
                deleteSite.Parameters.AddWithValue("@PortNumber", port);
                deleteSite.ExecuteReader();

                db.Close();
            }
        }

        /// <summary>
        /// move is compared only to "up"; any other value moves the site down. The incoming order
        /// is replaced by the site's position when a row matches.
        /// </summary>
        public static void MoveSite(String move, int order, String site, String ip, String port)
        {
            int newOrder = 0;

            string dbpath = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "SiteList.db");
            using (SqliteConnection db = new SqliteConnection("Filename=" + dbpath))
            {
                db.Open();

                // Number the sites 1, 2, 3... in the order shown, so that each has a place of its own
                // (new sites all start at 10), then swap this site with the neighbour in its new place.
                var ids = new List<long>();
                using (SqliteCommand listSites = new SqliteCommand("SELECT Id, SiteName, IpAddress, PortNumber FROM Sites ORDER BY SiteOrder, Id", db))
                using (SqliteDataReader query = listSites.ExecuteReader())
                {
                    while (query.Read())
                    {
                        ids.Add(query.GetInt64(0));
                        if (query.GetString(1) == site && query.GetString(2) == ip && query.GetString(3) == port)
                        {
                            // 1-based position of the matching row; with duplicate rows the last
                            // match wins.
                            order = ids.Count;
                        }
                    }
                }
                // Example with sites A, B, C and C moved up: order is 3 and newOrder is 2.
                newOrder = move == "up" ? order - 1 : order + 1;
                // Every row is renumbered to its place except the neighbour at newOrder, which
                // takes the moving site's old place. For the example this writes A=1, B=3, C=3.
                for (int place = 1; place <= ids.Count; place++)
                {
                    SqliteCommand placeSite = new SqliteCommand("UPDATE Sites SET SiteOrder=@SiteOrder WHERE Id=@Id", db);
                    placeSite.Parameters.AddWithValue("@SiteOrder", place == newOrder ? order : place);
                    placeSite.Parameters.AddWithValue("@Id", ids[place - 1]);
                    placeSite.ExecuteNonQuery();
                }

                SqliteCommand updateSite = new SqliteCommand();
                updateSite.Connection = db;
                updateSite.CommandText = "UPDATE Sites SET SiteOrder=@SiteOrder WHERE (SiteName=@SiteName AND IpAddress=@IpAddress AND PortNumber=@PortNumber)";
                // The moving site takes newOrder, so the example ends as A=1, C=2, B=3. Moving the
                // first site up gives newOrder 0: no neighbour changes and the site gets SiteOrder
                // 0, still first. Moving the last site down gives Count+1, and it likewise stays
                // last.
                updateSite.Parameters.AddWithValue("@SiteOrder", newOrder);
                updateSite.Parameters.AddWithValue("@SiteName", site);
                updateSite.Parameters.AddWithValue("@IpAddress", ip);
                updateSite.Parameters.AddWithValue("@PortNumber", port);
                updateSite.ExecuteReader();

                db.Close();
            }
        }

        #region INPC
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string name = "")
        {
            // Copying the handler to a local means a subscriber removed on another thread between
            // the check and the call cannot cause a null reference.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public bool NotifyPropertyChangedHookup = false;

        /// <summary>
        /// The type parameter is named SiteAccess, so inside this class that name refers to the
        /// element type, not the enclosing class.
        /// </summary>
        public sealed class TrulyObservableCollection<SiteAccess> : ObservableCollection<SiteAccess> where SiteAccess : INotifyPropertyChanged
        {
            readonly bool _inpcHookup;
            bool NotifyPropertyChangedHookup => _inpcHookup;

            public TrulyObservableCollection()
            {
                CollectionChanged += TrulyObservableCollectionChanged;
                // Given the INotifyPropertyChanged constraint this check is always true, so item
                // events are always hooked.
                _inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(SiteAccess));
            }

            /// <summary>
            /// this() runs first, so the handler is attached before the Add calls and each starting
            /// item gets subscribed.
            /// </summary>
            public TrulyObservableCollection(IEnumerable<SiteAccess> items) : this()
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }

            /// <summary>
            /// Subscribes to items as they are inserted and unsubscribes as they are removed; a
            /// Replace does both.
            /// </summary>
            void TrulyObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                {
                    foreach (INotifyPropertyChanged item in e.NewItems)
                    {
                        item.PropertyChanged += ItemPropertyChanged;
                    }
                }

                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                {
                    foreach (INotifyPropertyChanged item in e.OldItems)
                    {
                        item.PropertyChanged -= ItemPropertyChanged;
                    }
                }
            }

            void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Raises a Replace with the same item as old and new at its current index, so
                // bound views redraw that row. This event comes back through
                // TrulyObservableCollectionChanged, which adds and then removes a handler for the
                // item, leaving one subscription in place.
                var arg = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, IndexOf((SiteAccess)sender));
                OnCollectionChanged(arg);
                // Also forwards the item's property name as a change on the collection itself.
                OnPropertyChanged(new PropertyChangedEventArgs(e.PropertyName));
            }
        }
    }
    #endregion
}
