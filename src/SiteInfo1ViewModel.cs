 /*
  * Holds one site's configuration as bindable properties: name, address, two contacts, an IPv4
  * address, subnet and gateway kept as four separate octet integers, a logging level and a
  * retention day count. The parameterless constructor fills the fields from the SiteInfoes table
  * through LoadSiteInfo, and SaveToSql writes the current property values back with a single
  * UPDATE. Most setters also raise the IsAnyFieldChanged flag, so a view can tell the user has
  * edited something; Logging, DaysToDelete and ConnectedIp do not. A nested collection type turns
  * any element's property change into a Replace collection event, so bound lists refresh when an
  * element is edited in place.
  */
 using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace TeltaTec
{
    public class SiteInfo1ViewModel : INotifyPropertyChanged
    {
        private int siteId_ = 1000;
        private string siteName_ = "";
        private string siteAddress_ = "";
        private string siteContact1_ = "";
        private string contactPhone1_ = "";
        private string contactEmail1_ = "";
        private string siteContact2_ = "";
        private string contactPhone2_ = "";
        private string contactEmail2_ = "";
        /// <summary>
        /// Each octet is a plain int, and its setter accepts any value without a range check
        /// against 0 to 255.
        /// </summary>
        private int ipOct1_ = 192;
        private int ipOct2_ = 168;
        private int ipOct3_;
        private int ipOct4_;
        private int subnet1_ = 255;
        private int subnet2_ = 255;
        private int subnet3_ = 255;
        private int subnet4_;
        private int gateway1_ = 192;
        private int gateway2_ = 168;
        private int gateway3_;
        private int gateway4_ = 1;
        private string siteNotes_ = "";
        /// <summary>
        /// Holds a numeric level code: 0 is shown as "Off", 1 as "Med" and 2 as "All". The Logging
        /// property converts the code to text, and SaveToSql stores the code itself.
        /// </summary>
        private int logging;
        private int daysToDelete = 7;
        /// <summary>
        /// Dirty flag. LoadSiteInfo and both constructors assign the backing fields directly, so
        /// loading never sets this flag; only the tracked property setters set it to true.
        /// </summary>
        private bool isAnyFieldChanged_;
        /// <summary>
        /// Set only through ConnectedIp. It is not part of the SELECT or the UPDATE, so it is never
        /// read from or saved to the table.
        /// </summary>
        private string connectedIp = "";
        /// <summary>
        /// Copied from Content.eulaBody once per instance and exposed read-only through EULA.
        /// </summary>
        private string eula = Content.eulaBody;

        public bool NotifyPropertyChangedHookup;

        /// <summary>
        /// Any exception raised during the load is caught inside LoadSiteInfo, so construction does
        /// not fail on database errors and simply keeps the field defaults.
        /// </summary>
        public SiteInfo1ViewModel()
        {
            LoadSiteInfo();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Builds an instance without touching the database. Fields are assigned directly, so no
        /// PropertyChanged events fire and IsAnyFieldChanged stays false. Logging and
        /// days-to-delete keep their defaults, which are "Off" and 7.
        /// </summary>
        public SiteInfo1ViewModel(int siteId, string siteName, string siteAddress,
            string siteContact1, string contactPhone1, string contactEmail1,
            string siteContact2, string contactPhone2, string contactEmail2,
            int ipOct1, int ipOct2, int ipOct3, int ipOct4,
            int subnet1, int subnet2, int subnet3, int subnet4,
            int gateway1, int gateway2, int gateway3, int gateway4)
        {
            siteId_ = siteId;
            siteName_ = siteName;
            siteAddress_ = siteAddress;
            siteContact1_ = siteContact1;
            contactPhone1_ = contactPhone1;
            contactEmail1_ = contactEmail1;
            siteContact2_ = siteContact2;
            contactPhone2_ = contactPhone2;
            contactEmail2_ = contactEmail2;
            ipOct1_ = ipOct1;
            ipOct2_ = ipOct2;
            ipOct3_ = ipOct3;
            ipOct4_ = ipOct4;
            subnet1_ = subnet1;
            subnet2_ = subnet2;
            subnet3_ = subnet3;
            subnet4_ = subnet4;
            gateway1_ = gateway1;
            gateway2_ = gateway2;
            gateway3_ = gateway3;
            gateway4_ = gateway4;

        }

        public int SiteId
        {
            get { return siteId_; }
            set { 
                siteId_ = value;
                // Assigning through the property raises the "IsAnyFieldChanged" notification
                // before this property's own notification. The flag is set even when the new value
                // equals the old one.
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }

        public string SiteName
        {
            get { return siteName_; }
            set { 
                siteName_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string Logging
        {
            get {
                // Any code other than 1 or 2, including 0 or an unexpected stored number, reads as
                // "Off".
                if (logging == 1)
                {
                    return "Med";
                }
                else
                if (logging == 2)
                {
                    return "All";
                }
                else
                {
                    return "Off";
                }
            }
            set
            {
                // The comparison is ordinal and case-sensitive, so "med", null or any other text
                // stores 0. Unlike the other editable fields, this setter leaves IsAnyFieldChanged
                // untouched.
                if(value == "Med")
                {
                    logging = 1;
                }
                else
                if(value == "All")
                {
                    logging = 2;
                }
                else
                {
                    logging = 0;
                }
                NotifyPropertyChanged();
            }
        }
        public string SiteAddress
        {
            get { return siteAddress_; }
            set { 
                siteAddress_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string SiteContact1
        {
            get { return siteContact1_; }
            set { 
                siteContact1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string ContactPhone1
        {
            get { return contactPhone1_; }
            set {
                contactPhone1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string ContactEmail1
        {
            get { return contactEmail1_; }
            set { 
                contactEmail1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string SiteContact2
        {
            get { return siteContact2_; }
            set { 
                siteContact2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string ContactPhone2
        {
            get { return contactPhone2_; }
            set { 
                contactPhone2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public string ContactEmail2
        {
            get { return contactEmail2_; }
            set { 
                contactEmail2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int IpOct1
        {
            get { return ipOct1_; }
            set { 
                ipOct1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int IpOct2
        {
            get { return ipOct2_; }
            set { 
                ipOct2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int IpOct3
        {
            get { return ipOct3_; }
            set { 
                ipOct3_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int IpOct4
        {
            get { return ipOct4_; }
            set { 
                ipOct4_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Subnet1
        {
            get { return subnet1_; }
            set { 
                subnet1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Subnet2
        {
            get { return subnet2_; }
            set { 
                subnet2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Subnet3
        {
            get { return subnet3_;
            }
            set { 
                subnet3_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Subnet4
        {
            get { return subnet4_; }
            set { 
                subnet4_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Gateway1
        {
            get { return gateway1_; }
            set { 
                gateway1_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Gateway2
        {
            get { return gateway2_; }
            set { 
                gateway2_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Gateway3
        {
            get { return gateway3_; }
            set { 
                gateway3_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int Gateway4
        {
            get { return gateway4_; }
            set { 
                gateway4_ = value;
                IsAnyFieldChanged = true;
                NotifyPropertyChanged(); }
        }
        public int DaysToDelete
        {
            get { return daysToDelete; }
            set { 
                // Accepts any int with no range check and does not mark the model as changed.
                daysToDelete = value; 
                NotifyPropertyChanged();
            }
        }
        public bool IsAnyFieldChanged
        {
            get { return isAnyFieldChanged_; }
            set { 
                isAnyFieldChanged_ = value;
                NotifyPropertyChanged();
            }
        }
        public string ConnectedIp
        {
            get { return connectedIp; }
            set { 
                connectedIp = value; 
                NotifyPropertyChanged();
            }
        }
        public string EULA
        {
            // Read-only, so the view can display the text but cannot change it.
            get { return eula; }
        }

        /// <summary>
        /// Opens a connection, binds every property to a named parameter and runs one UPDATE. The
        /// statement has no WHERE clause, so the same values go to every row of SiteInfoes;
        /// LoadSiteInfo likewise reads the table as a whole. Exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public void SaveToSql() {
            using (SqlConnection con = new SqlConnection(SiteAccess.Connection))
            {
                con.Open();
                if (con.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.CommandText = "UPDATE SiteInfoes " +
                                    "SET SiteNumber=@SiteNumber, SiteName=@SiteName, EnableLogging=@Logging," +
                                    "SiteAddress=@SiteAddress, " +
                                    "SiteContact1=@SiteContact1, ContactPhone1=@ContactPhone1, ContactEmail1=@ContactEmail1," +
                                    "SiteContact2=@SiteContact2,ContactPhone2=@ContactPhone2,ContactEmail2=@ContactEmail2," +
                                    "IpOct1=@IpOct1,IpOct2=@IpOct2,IpOct3=@IpOct3,IpOct4=@IpOct4," +
                                    "Subnet1=@Subnet1,Subnet2=@Subnet2,Subnet3=@Subnet3,Subnet4=@Subnet4," +
                                    "Gateway1=@Gateway1,Gateway2=@Gateway2,Gateway3=@Gateway3,Gateway4=@Gateway4," +
                                    "DaysToDelete=@DaysToDelete;";
                        cmd.Connection = con;
                        using (cmd)
                        {
                            cmd.Parameters.AddWithValue("@SiteNumber", SiteId);
                            cmd.Parameters.AddWithValue("@SiteName", SiteName);
                            // Passes the raw 0, 1 or 2 code rather than the Logging text.
                            // LoadSiteInfo reads it back with GetInt32 at ordinal 22, so the
                            // EnableLogging column must stay an integer.
                            cmd.Parameters.AddWithValue("@Logging", logging);
                            cmd.Parameters.AddWithValue("@SiteAddress", SiteAddress);
                            cmd.Parameters.AddWithValue("@SiteContact1", SiteContact1);
                            cmd.Parameters.AddWithValue("@ContactPhone1", ContactPhone1);
                            cmd.Parameters.AddWithValue("@ContactEmail1", ContactEmail1);
                            cmd.Parameters.AddWithValue("@SiteContact2", SiteContact2);
                            cmd.Parameters.AddWithValue("@ContactPhone2", ContactPhone2);
                            cmd.Parameters.AddWithValue("@ContactEmail2", ContactEmail2);
                            cmd.Parameters.AddWithValue("@IpOct1", IpOct1);
                            cmd.Parameters.AddWithValue("@IpOct2", IpOct2);
                            cmd.Parameters.AddWithValue("@IpOct3", IpOct3);
                            cmd.Parameters.AddWithValue("@IpOct4", IpOct4);
                            cmd.Parameters.AddWithValue("@Subnet1", Subnet1);
                            cmd.Parameters.AddWithValue("@Subnet2", Subnet2);
                            cmd.Parameters.AddWithValue("@Subnet3", Subnet3);
                            cmd.Parameters.AddWithValue("@Subnet4", Subnet4);
                            cmd.Parameters.AddWithValue("@Gateway1", Gateway1);
                            cmd.Parameters.AddWithValue("@Gateway2", Gateway2);
                            cmd.Parameters.AddWithValue("@Gateway3", Gateway3);
                            cmd.Parameters.AddWithValue("@Gateway4", Gateway4);
                            cmd.Parameters.AddWithValue("@DaysToDelete", DaysToDelete);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reads every row of SiteInfoes, and each row overwrites the fields, so with several rows
        /// the last one read wins. With no rows the fields keep their previous values. Fields are
        /// assigned directly, so no PropertyChanged events are raised and a view already bound does
        /// not refresh if this runs later.
        /// </summary>
        public void LoadSiteInfo()
        {
            // Every exception is caught and ignored, for example a failed connection, or a NULL
            // column making GetString throw. Fields assigned from a partly read row before the
            // failure keep their new values.
            try
            {
                using (SqlConnection con = new SqlConnection(SiteAccess.Connection))
                {
                    con.Open();
                    if(con.State == System.Data.ConnectionState.Open)
                    {
                        using (SqlCommand command = con.CreateCommand())
                        {
                            command.CommandText = "SELECT SiteName, SiteNumber, SiteAddress, " +
                                "SiteContact1, ContactPhone1, ContactEmail1, SiteContact2, ContactPhone2, ContactEmail2," +
                                "IpOct1, IpOct2, IpOct3, IpOct4, " +
                                "SubNet1, SubNet2, SubNet3, SubNet4, " +
                                "Gateway1, Gateway2, Gateway3, Gateway4, DaysToDelete, EnableLogging " +
                                "FROM SiteInfoes";
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // The ordinals follow the SELECT column order, not the field
                                    // order: SiteName is 0 and SiteNumber is 1. Adding or
                                    // reordering columns in the query means renumbering every
                                    // index below it.
                                    siteName_ = reader.GetString(0);
                                    siteId_ = reader.GetInt32(1);                                    
                                    siteAddress_ = reader.GetString(2);
                                    siteContact1_ = reader.GetString(3);
                                    contactPhone1_ = reader.GetString(4);
                                    contactEmail1_ = reader.GetString(5);
                                    siteContact2_ = reader.GetString(6);
                                    contactPhone2_ = reader.GetString(7);
                                    contactEmail2_ = reader.GetString(8);
                                    ipOct1_ = reader.GetInt32(9);
                                    ipOct2_ = reader.GetInt32(10);
                                    ipOct3_ = reader.GetInt32(11);
                                    ipOct4_ = reader.GetInt32(12);
                                    subnet1_ = reader.GetInt32(13);
                                    subnet2_ = reader.GetInt32(14);
                                    subnet3_ = reader.GetInt32(15);
                                    subnet4_ = reader.GetInt32(16);
                                    gateway1_ = reader.GetInt32(17);
                                    gateway2_ = reader.GetInt32(18);
                                    gateway3_ = reader.GetInt32(19);
                                    gateway4_ = reader.GetInt32(20);
                                    daysToDelete = reader.GetInt32(21);
                                    logging = reader.GetInt32(22);
                                }
                            }
                        }
                    }
                    con.Close();
                }
               
            }
            catch(Exception)
            {
            }
          
            
           
        }
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so a call from the SiteName
        /// setter raises "SiteName". When there are no subscribers the event is null and nothing is
        /// raised.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string name = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// Inside this type the name SiteInfo1ViewModel refers to the generic type parameter, not
        /// the enclosing class. The collection therefore works for any element type that implements
        /// INotifyPropertyChanged.
        /// </summary>
        public sealed class TrulyObservableCollection<SiteInfo1ViewModel> : ObservableCollection<SiteInfo1ViewModel>
            where SiteInfo1ViewModel : INotifyPropertyChanged
        {
            /// <summary>
            /// Computed once in the constructor. The where constraint guarantees the element type
            /// implements INotifyPropertyChanged, so the check evaluates to true for every allowed
            /// type argument.
            /// </summary>
            private readonly bool _inpcHookup;
            private bool NotifyPropertyChangedHookup { get { return _inpcHookup; } }

            public TrulyObservableCollection()
            {
                // The collection subscribes to its own CollectionChanged event, so each add,
                // insert, remove or replace attaches or detaches the handler for each affected
                // element.
                CollectionChanged += TrulyObservableCollectionChanged;
                _inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(SiteInfo1ViewModel));
            }

            public TrulyObservableCollection(IEnumerable<SiteInfo1ViewModel> items)
                : this()
            {
                // Items are added one at a time through Add so that each one raises
                // CollectionChanged, which attaches its PropertyChanged handler.
                foreach (var item in items)
                {
                    this.Add(item);
                }
            }

            private void TrulyObservableCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // On a Replace, both NewItems and OldItems are filled, so the incoming item is
                // hooked here and the outgoing one is unhooked by the block below.
                if (NotifyPropertyChangedHookup && e.NewItems != null && e.NewItems.Count > 0)
                {
                    /* Item added */
                    foreach (INotifyPropertyChanged item in e.NewItems)
                        item.PropertyChanged += ItemPropertyChanged;
                }

                if (NotifyPropertyChangedHookup && e.OldItems != null && e.OldItems.Count > 0)
                {
                    /* Item removed */
                    foreach (INotifyPropertyChanged item in e.OldItems)
                        item.PropertyChanged -= ItemPropertyChanged;
                }
            }

            private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The event reports the changed element as both the old and the new item at its
                // current index, so a bound ItemsControl re-reads that one entry. IndexOf searches
                // linearly and returns the first match, so an element stored twice reports the
                // lower index. For example, if SiteName changes on the item at index 3, the event
                // is a Replace at 3.
                var args = new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((SiteInfo1ViewModel)sender));
                // This Replace event also reaches TrulyObservableCollectionChanged. The sender
                // appears in both NewItems and OldItems, so its handler is added once and then
                // removed once, leaving the element with the same single subscription it had
                // before.
                OnCollectionChanged(args);
                // Forwards the element's property name, for example "SiteName", as a property
                // change raised by the collection itself.
                OnPropertyChanged(new PropertyChangedEventArgs(e.PropertyName));

            }
        }
    }
}
