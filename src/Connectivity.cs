namespace TeltaTec
{
    /// <summary>
    /// The connectivity alarms, counterpart of Priority: DashboardViewModel loads them into ConnectivityAlerts.
    /// </summary>
    public class Connectivity : DashboardViewModel
    {
    }
}
