-- Stand-in for the site database (DataSetDb) on the site's SQL Server: each table and column that
-- the app's SQL names, with its SQL Server type. The SqlServer stand-in makes a new SQLite file from it.
CREATE TABLE Users (LoginName nvarchar(50) PRIMARY KEY, Salt nvarchar(100), PWord nvarchar(100), Level int);

CREATE TABLE AlarmEvents (EventId integer PRIMARY KEY, PacketId nvarchar(50), Mac nvarchar(50), AlarmType int,
    AlarmSeverity int, AlarmStatus int, AlarmContent nvarchar(4000), Alarm datetime, AlarmAck datetime,
    AlarmCleared datetime);

CREATE TABLE Devices (RowId integer PRIMARY KEY, Mac nvarchar(50), IpAddress nvarchar(50), Location nvarchar(100),
    ProductType nvarchar(20), Authorized int, DeviceTrackVolume int);

CREATE TABLE Connections (PacketId nvarchar(50), Protocol int, IpProtocol int, OffLan int, TrackVolume int,
    CAuthorized int);

CREATE TABLE Ipv4PpmTable (TimeBlockId int PRIMARY KEY);

CREATE TABLE SiteInfoes (SiteNumber int, SiteName nvarchar(100), EnableLogging int, SiteAddress nvarchar(200),
    SiteContact1 nvarchar(100), ContactPhone1 nvarchar(50), ContactEmail1 nvarchar(100),
    SiteContact2 nvarchar(100), ContactPhone2 nvarchar(50), ContactEmail2 nvarchar(100),
    IpOct1 int, IpOct2 int, IpOct3 int, IpOct4 int, Subnet1 int, Subnet2 int, Subnet3 int, Subnet4 int,
    Gateway1 int, Gateway2 int, Gateway3 int, Gateway4 int, DaysToDelete int);

CREATE TABLE UpsStatus (Mac nvarchar(50) PRIMARY KEY, UpsUpdated datetime, LastBatteryFailover datetime,
    OutputSource int, AlarmCount int, BatteryStatus int, ChargeRemaining int, OutputVoltage int,
    OutputCurrent int, OutputPower int, OutputLoad int);

CREATE TABLE BaselineCons (BaseDate datetime PRIMARY KEY, Reference int, PcAveConnections int,
    ServerAveConnections int, IotAveConnections int, PcTcpConnections int, PcUdpConnections int,
    ServerTcpConnections int, ServerUdpConnections int, IotTcpConnections int, IotUdpConnections int,
    PpmAveMin int, VolAveMin int);
