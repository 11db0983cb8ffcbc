/*
 * Loads rows of baseline connection and traffic averages from a SQL Server table into bindable
 * view models, and writes a reference marker (1 or 2) back to rows picked by date. Building an
 * instance with no arguments runs the load query, which appends rows whose Reference is 1 or 2 to
 * RefBaselines and all others to NotBaselines. WriteReference counts existing references into the
 * static RefCount, then either writes the marker directly or builds a date-only instance whose
 * TestReference picks the free marker. TrulyObservableCollection turns property changes on
 * contained items into Replace collection events, so bound lists refresh when one row's value
 * changes.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

using System.Data;
using System.Data.SqlClient;

namespace TeltaTec
{
	/// <summary>
	/// An instance built with the full constructor is one table row. One built with no arguments is
	/// a loader whose collections hold the rows. Both roles share this type, so every row instance
	/// also carries its own three empty collections.
	/// </summary>
	public class BaselineViewModel : INotifyPropertyChanged
	{
		#region Private Variables			
		private DateTime baseDate;
		private int reference;
		private int pcAveConnections;
		private int serverAveConnections;
		private int iotAveConnections;
		private int pcTcpConnections;
		private int pcUdpConnections;
		private int serverTcpConnections;
		private int serverUdpConnections;
		private int iotTcpConnections;
		private int iotUdpConnections;
		private int ppmAveMinute;
		private int volAveMinute;
		/// <summary>
		/// Shared by every instance and set only by WriteReference's count query. TestReference
		/// reads whatever value that last query left here.
		/// </summary>
		public static int RefCount = 0;
		public bool NotifyPropertyChangedHookup;
		#endregion
		#region Event Handler
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		#region Public Properties
		/// <summary>
		/// Every setter raises PropertyChanged even when the new value equals the old one. A bound
		/// collection therefore gets a Replace event for each assignment.
		/// </summary>
		public DateTime BaseDate
		{
			get { return baseDate; }
			set
			{
				baseDate = value;
				NotifyPropertyChanged();
			}
		}
		public int Reference
		{
			get { return reference; }
			set
			{
				reference = value;
				NotifyPropertyChanged();
			}
		}
		public int PcAveConnections
		{
			get { return pcAveConnections; }
			set
			{
				pcAveConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int ServerAveConnections
		{
			get { return serverAveConnections; }
			set
			{
				serverAveConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int IotAveConnections
		{
			get { return iotAveConnections; }
			set
			{
				iotAveConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int PcTcpConnections
		{
			get { return pcTcpConnections; }
			set
			{
				pcTcpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int PcUdpConnections
		{
			get { return pcUdpConnections; }
			set
			{
				pcUdpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int ServerTcpConnections
		{
			get { return serverTcpConnections; }
			set
			{
				serverTcpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int ServerUdpConnections
		{
			get { return serverUdpConnections; }
			set
			{
				serverUdpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int IotTcpConnections
		{
			get { return iotTcpConnections; }
			set
			{
				iotTcpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int IotUdpConnections
		{
			get { return iotUdpConnections; }
			set
			{
				iotUdpConnections = value;
				NotifyPropertyChanged();
			}
		}
		public int PpmAveMinute
		{
			get { return ppmAveMinute; }
			set
			{
				ppmAveMinute = value;
				NotifyPropertyChanged();
			}
		}
		public int VolAveMinute
		{
			get { return volAveMinute; }
			set
			{
				volAveMinute = value;
				NotifyPropertyChanged();
			}
		}
		#endregion
		#region Basline Collections
		/// <summary>
		/// The parameterless constructor throws away the list that GetBaselinesFromSQL returns, so
		/// this collection stays empty unless a caller assigns it. Only RefBaselines and
		/// NotBaselines are filled during construction.
		/// </summary>
		private TrulyObservableCollection<BaselineViewModel> getBaselines = new TrulyObservableCollection<BaselineViewModel>();

		public TrulyObservableCollection<BaselineViewModel> GetBaselines { get => getBaselines; set => getBaselines = value; }

		private TrulyObservableCollection<BaselineViewModel> notBaselines = new TrulyObservableCollection<BaselineViewModel>();

		public TrulyObservableCollection<BaselineViewModel> NotBaselines { get => notBaselines; set => notBaselines = value; }

		private TrulyObservableCollection<BaselineViewModel> refBaselines = new TrulyObservableCollection<BaselineViewModel>();

		public TrulyObservableCollection<BaselineViewModel> RefBaselines { get => refBaselines; set => refBaselines = value; }
		
		#endregion
		#region Constructors
		/// <summary>
		/// Runs the database load on construction, so creating the view model blocks on the query.
		/// Any failure leaves the two split collections partly filled or empty.
		/// </summary>
		public BaselineViewModel()
		{
			GetBaselinesFromSQL();
		}

		/// <summary>
		/// Builds an instance only to run TestReference for the given date. TestReference is async
		/// void, so this constructor returns at its first await, or after its synchronous database
		/// work, without waiting for the dialog.
		/// </summary>
		public BaselineViewModel(DateTime baseDate)
		{
			TestReference(baseDate);
		}
		/// <summary>
		/// Assigns the backing fields directly, so no PropertyChanged events fire while a row is
		/// being built from the reader.
		/// </summary>
		public BaselineViewModel(DateTime _baseDate, int _reference,
			int _pcAveConnections, int _serverAveConnections, int _iotAveConnections,
			int _pcTcpConnections, int _pcUdpConnections, int _serverTcpConnections, int _serverUdpConnections, int _iotTcpConnections, int _iotUdpConnections,
			int _ppmAveMinute, int _volAveMinute)
		{
			baseDate = _baseDate;
			reference = _reference;
			pcAveConnections = _pcAveConnections;
			serverAveConnections = _serverAveConnections;
			iotAveConnections = _iotAveConnections;
			pcTcpConnections = _pcTcpConnections;
			pcUdpConnections = _pcUdpConnections;
			serverTcpConnections = _serverTcpConnections;
			serverUdpConnections = _serverUdpConnections;
			iotTcpConnections = _iotTcpConnections;
			iotUdpConnections = _iotUdpConnections;
			ppmAveMinute = _ppmAveMinute;
			volAveMinute = _volAveMinute;
			
		}
		#endregion

		#region BaselineViewModel SQL
		/// <summary>
		/// Reads every row ordered by BaseDate, oldest first. Each row becomes a new instance that
		/// is added both to the returned list and to this instance's split collections. Those
		/// collections are appended to and never cleared, so a second call adds every row again.
		/// Any exception, such as a failed connection or a null in an integer column, is swallowed.
		/// The rows read before the failure are still returned and stay in the collections.
		/// </summary>
		public TrulyObservableCollection<BaselineViewModel> GetBaselinesFromSQL()
		{
			TrulyObservableCollection<BaselineViewModel> baselineCollection = new TrulyObservableCollection<BaselineViewModel>();

			try
			{
				using (var dbConnection = new SqlConnection(SiteAccess.Connection))
				{
					dbConnection.Open();
					if (dbConnection.State == ConnectionState.Open)
					{
						using (var cmd = dbConnection.CreateCommand())
						{
							// Column positions in this SELECT must match the GetInt32 ordinals
							// below. The table's PpmAveMin and VolAveMin columns feed the
							// PpmAveMinute and VolAveMinute properties.
							cmd.CommandText = "SELECT ISNULL(Convert(DateTime2,BaseDate,102),''), Reference, PcAveConnections, ServerAveConnections, IotAveConnections, " +
								"PcTcpConnections, PcUdpConnections, ServerTcpConnections, ServerUdpConnections, IotTcpConnections, IotUdpConnections, PpmAveMin, VolAveMin FROM Dbo.BaselineCons " +
								"ORDER BY BaseDate ASC " +
								"";
							using (var reader = cmd.ExecuteReader())
							{
								while (reader.Read())
								{
									var bDate = reader.GetDateTime(0);
									var reference = reader.GetInt32(1);
									var pcaveconnections = reader.GetInt32(2);
									var serveraveconnections = reader.GetInt32(3);
									var iotaveconnections = reader.GetInt32(4);
									var pctcpconnections = reader.GetInt32(5);

									var pcudpconnections = reader.GetInt32(6);

									var servertcpconnections = reader.GetInt32(7);
									var serverudpconnections = reader.GetInt32(8);
									var iottcpconnections = reader.GetInt32(9);
									var iotudpconnections = reader.GetInt32(10);
									var ppmaveminute = reader.GetInt32(11);
									var volaveminute = reader.GetInt32(12);
									BaselineViewModel baseline = new BaselineViewModel(bDate, reference, pcaveconnections,
										serveraveconnections, iotaveconnections, pctcpconnections, pcudpconnections, servertcpconnections,
										serverudpconnections, iottcpconnections, iotudpconnections,
										ppmaveminute, volaveminute);

									// Only markers 1 and 2 count as references here. Any other
									// value, including 0 or a negative number, sends the row to
									// NotBaselines.
									if (reference == 1 || reference == 2)
									{
										refBaselines.Add(baseline);
									}
									else
									{
										notBaselines.Add(baseline);
									}
									baselineCollection.Add(baseline);

								}
							}
						}
					}
					dbConnection.Close();
				}
			}
			catch (Exception ex)
			{
			}
			return baselineCollection;
		}

		/// <summary>
		/// Sets Reference on matching rows with no check of how many references already exist.
		/// Errors are swallowed, so a failed write leaves no trace for the caller.
		/// </summary>
		public static void JustWrite(DateTime baseDate, int reference)
		{
			try
			{
				using (var dbConnection = new SqlConnection(SiteAccess.Connection))
				{
					dbConnection.Open();
					if (dbConnection.State == ConnectionState.Open)
					{
						SqlCommand cmd = new SqlCommand();

						// Casting both sides to DATE ignores the time of day. Every row on the
						// same calendar day as baseDate is updated: rows stamped 09:00 and 17:00
						// on that day both receive the new value.
						cmd.CommandText = "UPDATE Dbo.BaselineCons SET Reference=@Reference WHERE CAST (BaseDate AS DATE) = CAST (@BaseDate AS DATE);";

						cmd.Connection = dbConnection;

						using SqlCommand command = cmd;
						command.Parameters.AddWithValue("@Reference", reference);
						command.Parameters.AddWithValue("@BaseDate", baseDate);
						command.ExecuteNonQuery();

					}
					dbConnection.Close();
				}
			}
			catch (Exception ex)
			{
				//error writing to database
			}
		}
		/// <summary>
		/// Chooses between a direct write and the TestReference path, based on how many rows
		/// already carry a reference. For example, with no existing references RefCount is 0, so
		/// the given value is written straight to that day's rows. With one existing reference
		/// RefCount is 1, so a date-only instance is built and TestReference assigns the other
		/// marker.
		/// </summary>
		public static void WriteReference(DateTime baseDate, int reference)
		{
			// When reference is 0 the count query is skipped. The branch below then decides with
			// whatever RefCount holds from an earlier call, or its initial 0.
			if (reference != 0)
			{
				try
				{
					using (var dbConnection = new SqlConnection(SiteAccess.Connection))
					{
						dbConnection.Open();
						if (dbConnection.State == ConnectionState.Open)
						{
							using (var cmd = dbConnection.CreateCommand())
							{
								cmd.CommandText = "SELECT COUNT(Reference) FROM Dbo.BaselineCons WHERE Reference >0; ";
								using (var reader = cmd.ExecuteReader())
								{
									// The query returns a single count row, so this loop assigns
									// RefCount once. If the query fails, RefCount keeps its
									// previous value.
									while (reader.Read())
									{
										RefCount = reader.GetInt32(0);
									}
								}
							}
						}
						dbConnection.Close();
					}
				}
				catch (Exception ex)
				{
					//error grabbing from database
				}
			}

			if (RefCount >= 1)
			{
				new BaselineViewModel(baseDate);
			}
			else
			{
				try
				{
					using (var dbConnection = new SqlConnection(SiteAccess.Connection))
					{
						dbConnection.Open();
						if (dbConnection.State == ConnectionState.Open)
						{
							SqlCommand cmd = new SqlCommand();

							cmd.CommandText = "UPDATE Dbo.BaselineCons SET Reference=@Reference WHERE CAST (BaseDate AS DATE) = CAST (@BaseDate AS DATE);";

							cmd.Connection = dbConnection;

							using SqlCommand command = cmd;
							command.Parameters.AddWithValue("@Reference", reference);
							command.Parameters.AddWithValue("@BaseDate", baseDate);
							command.ExecuteNonQuery();

						}
						dbConnection.Close();
					}
				}
				catch (Exception ex)
				{
					//error writing to database
				}
			}
		}
		/// <summary>
		/// With two or more references already counted, shows a message and writes nothing.
		/// Otherwise each existing reference row triggers a write of the opposite marker for
		/// baseAdd. For example, one existing row marked 1 leads to JustWrite(baseAdd, 2). If rows
		/// marked 1 and 2 both exist, both writes run and the second one wins. With no existing
		/// rows, nothing is written.
		/// </summary>
		public async void TestReference(DateTime baseAdd)
		{
			if (RefCount >= 2)
			{
				var dialog = new MessageDialog("Only two Baselines can be used as a reference at a time. Please remove one first.");
				await dialog.ShowAsync();
			}
			else
			{
				try
				{
					using (var dbConnection = new SqlConnection(SiteAccess.Connection))
					{
						dbConnection.Open();
						if (dbConnection.State == ConnectionState.Open)
						{
							using (var cmd = dbConnection.CreateCommand())
							{
								cmd.CommandText = "SELECT Reference FROM Dbo.BaselineCons WHERE Reference >0; ";

								using (var reader = cmd.ExecuteReader())
								{
									while (reader.Read())
									{
										var existingReference = reader.GetInt32(0);
										if (existingReference == 1)
										{
											// JustWrite opens its own connection while this reader
											// is still open on the outer one, so each write runs
											// on a separate connection.
											JustWrite(baseAdd, 2);
										}
										if (existingReference == 2)
										{
											JustWrite(baseAdd, 1);
										}
									}
								}
							}
						}
						dbConnection.Close();
					}
				}
				catch (Exception ex)
				{
					//error writing to database
				}
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// CallerMemberName fills in the calling property's name, so each setter raises its event
		/// without passing a string.
		/// </summary>
		private void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		/// <summary>
		/// The type parameter is named BaselineViewModel, so inside this class that name means the
		/// element type, not the enclosing view model. The constraint requires elements to raise
		/// PropertyChanged.
		/// </summary>
		public sealed class TrulyObservableCollection<BaselineViewModel> : ObservableCollection<BaselineViewModel> where BaselineViewModel : INotifyPropertyChanged
		{
			private readonly bool _inpcHookup;
			public TrulyObservableCollection()
			{
				CollectionChanged += TrulyObservableCollectionChanged;

				// The generic constraint already requires the element type to implement
				// INotifyPropertyChanged, so this check is true for every allowed element type.
				_inpcHookup = typeof(INotifyPropertyChanged).GetTypeInfo().IsAssignableFrom(typeof(BaselineViewModel).GetTypeInfo());
			}

			private bool NotifyPropertyChangedHookup => _inpcHookup;

			/// <summary>
			/// Chaining to the parameterless constructor attaches the CollectionChanged handler
			/// first, so each item added here is subscribed to.
			/// </summary>
			public TrulyObservableCollection(IEnumerable<BaselineViewModel> items)
				: this()
			{
				foreach (var item in items)
				{
					this.Add(item);
				}
			}

			/// <summary>
			/// Subscribes to items as they enter the collection and unsubscribes them as they
			/// leave. The self-raised Replace event has the same item in both lists. The += runs
			/// before the -=, so one subscription becomes two and then one again, and the count
			/// stays steady.
			/// </summary>
			private void TrulyObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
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

			private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				// Reports the changed item as replaced by itself at its own index. The item is
				// subscribed only while it is in the collection, so IndexOf finds it.
				NotifyCollectionChangedEventArgs changedEventArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, IndexOf((BaselineViewModel)sender));
				
				OnCollectionChanged(changedEventArgs);
			}
		}
	}
}
