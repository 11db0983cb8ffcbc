/*
 * Builds two 36-bar hourly histograms of alarm counts from the AlarmEvents table and exposes each
 * bar's height, time label and colour as bindable properties. The constructor calls LoadList,
 * which runs one COUNT query per hour window for each of the two graphs and stores the scaled
 * results through the property setters. Those setters raise PropertyChanged. The colour properties
 * compare each bar with a daily average read from DashboardViewModel. Labels and colours are
 * computed each time they are read, while bar values change only when LoadList runs again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace TeltaTec
{
    /// <summary>
    /// View model for two bar graphs. Bar N of each graph holds the alarm count for the hour window
    /// that ends N hours before the moment LoadList ran, divided by a scale factor. It implements
    /// INotifyPropertyChanged so a bound view is told when a bar value is reloaded.
    /// </summary>
    public class BarGraph : INotifyPropertyChanged
    {
        private const string PriQuery = "Select Count(*) From dbo.AlarmEvents Where Alarm<@before AND Alarm>@after AND AlarmSeverity > 0 AND AlarmSeverity < 5";
        /// <summary>
        /// Same time window as PriQuery, but it filters on AlarmType strictly between 42 and 55
        /// instead of on severity. Its result is scaled by ConScale rather than PriScale.
        /// </summary>
        private const string ConQuery = "Select Count(*) From dbo.AlarmEvents Where Alarm<@before AND Alarm>@after AND AlarmType < 55 AND AlarmType > 42";

        /// <summary>
        /// Backing field for the first hour bar. The same field, value, label and colour group
        /// repeats for pri2 to pri36. The three averages below read these fields directly.
        /// </summary>
        private double pri1;
        /// <summary>
        /// Setting the value raises PropertyChanged for "Pri1" only. Pri1Col and the averages that
        /// depend on it get no notification of their own.
        /// </summary>
        public double Pri1 { get { return pri1; } set { pri1 = value; NotifyPropertyChanged("Pri1"); } }
        /// <summary>
        /// The label is worked out from DateTime.Now each time it is read, not when the value was
        /// loaded. If the view reads it an hour after LoadList, it shows a time one hour later than
        /// the window the bar was counted over.
        /// </summary>
        public string PriName1 => DateTime.Now.AddHours(-1).ToString();
        /// <summary>
        /// Goes through the one-argument AssignColour, so this bar is compared with
        /// DashboardViewModel.PriDayAve.
        /// </summary>
        public string Pri1Col => AssignColour(Pri1);

        /// <summary>
        /// Bar 2 covers the window from three hours to two hours before LoadList ran. Each later
        /// bar moves back by one more hour.
        /// </summary>
        private double pri2;
        public double Pri2 { get { return pri2; } set { pri2 = value; NotifyPropertyChanged("Pri2"); } }
        public string PriName2 => DateTime.Now.AddHours(-2).ToString();
        public string Pri2Col => AssignColour(Pri2);

        private double pri3;

        public double Pri3 { get { return pri3; } set { pri3 = value; NotifyPropertyChanged("Pri3"); } }
        public string PriName3 => DateTime.Now.AddHours(-3).ToString();
        public string Pri3Col => AssignColour(Pri3);

        private double pri4;
        public double Pri4 { get { return pri4; } set { pri4 = value; NotifyPropertyChanged("Pri4"); } }
        public string PriName4 => DateTime.Now.AddHours(-4).ToString();
        public string Pri4Col => AssignColour(Pri4);

        private double pri5;
        public double Pri5 { get { return pri5; } set { pri5 = value; NotifyPropertyChanged("Pri5"); } }
        public string PriName5 => DateTime.Now.AddHours(-5).ToString();
        public string Pri5Col => AssignColour(Pri5);

        private double pri6;
        public double Pri6 { get { return pri6; } set { pri6 = value; NotifyPropertyChanged("Pri6"); } }
        public string PriName6 => DateTime.Now.AddHours(-6).ToString();
        public string Pri6Col => AssignColour(Pri6);

        private double pri7;
        public double Pri7 { get { return pri7; } set { pri7 = value; NotifyPropertyChanged("Pri7"); } }
        public string PriName7 => DateTime.Now.AddHours(-7).ToString();
        public string Pri7Col => AssignColour(Pri7);

        private double pri8;
        public double Pri8 { get { return pri8; } set { pri8 = value; NotifyPropertyChanged("Pri8"); } }
        public string PriName8 => DateTime.Now.AddHours(-8).ToString();
        public string Pri8Col => AssignColour(Pri8);

        private double pri9;
        public double Pri9 { get { return pri9; } set { pri9 = value; NotifyPropertyChanged("Pri9"); } }
        public string PriName9 => DateTime.Now.AddHours(-9).ToString();
        public string Pri9Col => AssignColour(Pri9);

        private double pri10;
        public double Pri10 { get { return pri10; } set { pri10 = value; NotifyPropertyChanged("Pri10"); } }
        public string PriName10 => DateTime.Now.AddHours(-10).ToString();
        public string Pri10Col => AssignColour(Pri10);

        private double pri11;
        public double Pri11 { get { return pri11; } set { pri11 = value; NotifyPropertyChanged("Pri11"); } }
        public string PriName11 => DateTime.Now.AddHours(-11).ToString();
        public string Pri11Col => AssignColour(Pri11);

        private double pri12;
        public double Pri12 { get { return pri12; } set { pri12 = value; NotifyPropertyChanged("Pri12"); } }
        public string PriName12 => DateTime.Now.AddHours(-12).ToString();
        public string Pri12Col => AssignColour(Pri12);

        private double pri13;
        public double Pri13 { get { return pri13; } set { pri13 = value; NotifyPropertyChanged("Pri13"); } }
        public string PriName13 => DateTime.Now.AddHours(-13).ToString();
        public string Pri13Col => AssignColour(Pri13);

        private double pri14;
        public double Pri14 { get { return pri14; } set { pri14 = value; NotifyPropertyChanged("Pri14"); } }
        public string PriName14 => DateTime.Now.AddHours(-14).ToString();
        public string Pri14Col => AssignColour(Pri14);

        private double pri15;
        public double Pri15 { get { return pri15; } set { pri15 = value; NotifyPropertyChanged("Pri15"); } }
        public string PriName15 => DateTime.Now.AddHours(-15).ToString();
        public string Pri15Col => AssignColour(Pri15);

        private double pri16;
        public double Pri16 { get { return pri16; } set { pri16 = value; NotifyPropertyChanged("Pri16"); } }
        public string PriName16 => DateTime.Now.AddHours(-16).ToString();
        public string Pri16Col => AssignColour(Pri16);

        private double pri17;
        public double Pri17 { get { return pri17; } set { pri17 = value; NotifyPropertyChanged("Pri17"); } }
        public string PriName17 => DateTime.Now.AddHours(-17).ToString();
        public string Pri17Col => AssignColour(Pri17);

        private double pri18;
        public double Pri18 { get { return pri18; } set { pri18 = value; NotifyPropertyChanged("Pri18"); } }
        public string PriName18 => DateTime.Now.AddHours(-18).ToString();
        public string Pri18Col => AssignColour(Pri18);

        private double pri19;
        public double Pri19 { get { return pri19; } set { pri19 = value; NotifyPropertyChanged("Pri19"); } }
        public string PriName19 => DateTime.Now.AddHours(-19).ToString();
        public string Pri19Col => AssignColour(Pri19);

        private double pri20;
        public double Pri20 { get { return pri20; } set { pri20 = value; NotifyPropertyChanged("Pri20"); } }
        public string PriName20 => DateTime.Now.AddHours(-20).ToString();
        public string Pri20Col => AssignColour(Pri20);

        private double pri21;
        public double Pri21 { get { return pri21; } set { pri21 = value; NotifyPropertyChanged("Pri21"); } }
        public string PriName21 => DateTime.Now.AddHours(-21).ToString();
        public string Pri21Col => AssignColour(Pri21);

        private double pri22;
        public double Pri22 { get { return pri22; } set { pri22 = value; NotifyPropertyChanged("Pri22"); } }
        public string PriName22 => DateTime.Now.AddHours(-22).ToString();
        public string Pri22Col => AssignColour(Pri22);

        private double pri23;
        public double Pri23 { get { return pri23; } set { pri23 = value; NotifyPropertyChanged("Pri23"); } }
        public string PriName23 => DateTime.Now.AddHours(-23).ToString();
        public string Pri23Col => AssignColour(Pri23);

        /// <summary>
        /// Bar 24 is the last one included in Pri24Ave. It holds the window from 25 to 24 hours
        /// before loading.
        /// </summary>
        private double pri24;
        public double Pri24 { get { return pri24; } set { pri24 = value; NotifyPropertyChanged("Pri24"); } }
        public string PriName24 => DateTime.Now.AddHours(-24).ToString();
        public string Pri24Col => AssignColour(Pri24);

        private double pri25;
        public double Pri25 { get { return pri25; } set { pri25 = value; NotifyPropertyChanged("Pri25"); } }
        public string PriName25 => DateTime.Now.AddHours(-25).ToString();
        public string Pri25Col => AssignColour(Pri25);

        private double pri26;
        public double Pri26 { get { return pri26; } set { pri26 = value; NotifyPropertyChanged("Pri26"); } }
        public string PriName26 => DateTime.Now.AddHours(-26).ToString();
        public string Pri26Col => AssignColour(Pri26);

        private double pri27;
        public double Pri27 { get { return pri27; } set { pri27 = value; NotifyPropertyChanged("Pri27"); } }
        public string PriName27 => DateTime.Now.AddHours(-27).ToString();
        public string Pri27Col => AssignColour(Pri27);

        private double pri28;
        public double Pri28 { get { return pri28; } set { pri28 = value; NotifyPropertyChanged("Pri28"); } }
        public string PriName28 => DateTime.Now.AddHours(-28).ToString();
        public string Pri28Col => AssignColour(Pri28);

        private double pri29;
        public double Pri29 { get { return pri29; } set { pri29 = value; NotifyPropertyChanged("Pri29"); } }
        public string PriName29 => DateTime.Now.AddHours(-29).ToString();
        public string Pri29Col => AssignColour(Pri29);

        private double pri30;
        public double Pri30 { get { return pri30; } set { pri30 = value; NotifyPropertyChanged("Pri30"); } }
        public string PriName30 => DateTime.Now.AddHours(-30).ToString();
        public string Pri30Col => AssignColour(Pri30);

        private double pri31;
        public double Pri31 { get { return pri31; } set { pri31 = value; NotifyPropertyChanged("Pri31"); } }
        public string PriName31 => DateTime.Now.AddHours(-31).ToString();
        public string Pri31Col => AssignColour(Pri31);

        private double pri32;
        public double Pri32 { get { return pri32; } set { pri32 = value; NotifyPropertyChanged("Pri32"); } }
        public string PriName32 => DateTime.Now.AddHours(-32).ToString();
        public string Pri32Col => AssignColour(Pri32);

        private double pri33;
        public double Pri33 { get { return pri33; } set { pri33 = value; NotifyPropertyChanged("Pri33"); } }
        public string PriName33 => DateTime.Now.AddHours(-33).ToString();
        public string Pri33Col => AssignColour(Pri33);

        private double pri34;
        public double Pri34 { get { return pri34; } set { pri34 = value; NotifyPropertyChanged("Pri34"); } }
        public string PriName34 => DateTime.Now.AddHours(-34).ToString();
        public string Pri34Col => AssignColour(Pri34);

        private double pri35;
        public double Pri35 { get { return pri35; } set { pri35 = value; NotifyPropertyChanged("Pri35"); } }
        public string PriName35 => DateTime.Now.AddHours(-35).ToString();
        public string Pri35Col => AssignColour(Pri35);

        /// <summary>
        /// Bar 36 is the oldest bar, covering 37 to 36 hours before loading. Pri36Ave is the only
        /// average that includes bars 25 to 36.
        /// </summary>
        private double pri36;
        public double Pri36 { get { return pri36; } set { pri36 = value; NotifyPropertyChanged("Pri36"); } }
        public string PriName36 => DateTime.Now.AddHours(-36).ToString();
        public string Pri36Col => AssignColour(Pri36);

        // Get the average of the last 12 hours.
        public double Pri12Ave => (pri1 + pri2 + pri3 + pri4 + pri5 + pri6 + pri7 + pri8 + pri9 + pri10 + pri11 + pri12) / 12;

        // Get the average of the last 24 hours. ie One day.
        public double Pri24Ave => (pri1 + pri2 + pri3 + pri4 + pri5 + pri6 + pri7 + pri8 + pri9 + pri10 + pri11 + pri12 + pri13 + pri14 + pri15 + pri16 + pri17 + pri18 + pri19 + pri20 + pri21 + pri22 + pri23 + pri24) / 24;

        // Get the average of the last 36 hours.
        public double Pri36Ave => (pri1 + pri2 + pri3 + pri4 + pri5 + pri6 + pri7 + pri8 + pri9 + pri10 + pri11 + pri12 + pri13 + pri14 + pri15 + pri16 + pri17 + pri18 + pri19 + pri20 + pri21 + pri22 + pri23 + pri24 + pri25 + pri26 + pri27 + pri28 + pri29 + pri30 + pri31 + pri32 + pri33 + pri34 + pri35 + pri36) / 36;

        /// <summary>
        /// First bar of the second graph, filled from ConQuery. It follows the same pattern as
        /// pri1: a value that notifies, a label computed on read and a colour.
        /// </summary>
        private double con1;
        /// <summary>
        /// Like Pri1, this raises PropertyChanged for its own name only, so Con1Col is not
        /// signalled when the value changes.
        /// </summary>
        public double Con1 { get { return con1; } set { con1 = value; NotifyPropertyChanged("Con1"); } }
        public string ConName1 => DateTime.Now.AddHours(-1).ToString();
        /// <summary>
        /// Passes DashboardViewModel.ConDayAve explicitly, so the second graph is coloured against
        /// its own daily average and not against PriDayAve.
        /// </summary>
        public string Con1Col => AssignColour(Con1, DashboardViewModel.ConDayAve);

        private double con2;
        public double Con2 { get { return con2; } set { con2 = value; NotifyPropertyChanged("Con2"); } }
        public string ConName2 => DateTime.Now.AddHours(-2).ToString();
        public string Con2Col => AssignColour(Con2, DashboardViewModel.ConDayAve);

        private double con3;
        public double Con3 { get { return con3; } set { con3 = value; NotifyPropertyChanged("Con3"); } }
        public string ConName3 => DateTime.Now.AddHours(-3).ToString();
        public string Con3Col => AssignColour(Con3, DashboardViewModel.ConDayAve);

        private double con4;
        public double Con4 { get { return con4; } set { con4 = value; NotifyPropertyChanged("Con4"); } }
        public string ConName4 => DateTime.Now.AddHours(-4).ToString();
        public string Con4Col => AssignColour(Con4, DashboardViewModel.ConDayAve);

        private double con5;
        public double Con5 { get { return con5; } set { con5 = value; NotifyPropertyChanged("Con5"); } }
        public string ConName5 => DateTime.Now.AddHours(-5).ToString();
        public string Con5Col => AssignColour(Con5, DashboardViewModel.ConDayAve);

        private double con6;
        public double Con6 { get { return con6; } set { con6 = value; NotifyPropertyChanged("Con6"); } }
        public string ConName6 => DateTime.Now.AddHours(-6).ToString();
        public string Con6Col => AssignColour(Con6, DashboardViewModel.ConDayAve);

        private double con7;
        public double Con7 { get { return con7; } set { con7 = value; NotifyPropertyChanged("Con7"); } }
        public string ConName7 => DateTime.Now.AddHours(-7).ToString();
        public string Con7Col => AssignColour(Con7, DashboardViewModel.ConDayAve);

        private double con8;
        public double Con8 { get { return con8; } set { con8 = value; NotifyPropertyChanged("Con8"); } }
        public string ConName8 => DateTime.Now.AddHours(-8).ToString();
        public string Con8Col => AssignColour(Con8, DashboardViewModel.ConDayAve);

        private double con9;
        public double Con9 { get { return con9; } set { con9 = value; NotifyPropertyChanged("Con9"); } }
        public string ConName9 => DateTime.Now.AddHours(-9).ToString();
        public string Con9Col => AssignColour(Con9, DashboardViewModel.ConDayAve);

        private double con10;
        public double Con10 { get { return con10; } set { con10 = value; NotifyPropertyChanged("Con10"); } }
        public string ConName10 => DateTime.Now.AddHours(-10).ToString();
        public string Con10Col => AssignColour(Con10, DashboardViewModel.ConDayAve);

        private double con11;
        public double Con11 { get { return con11; } set { con11 = value; NotifyPropertyChanged("Con11"); } }
        public string ConName11 => DateTime.Now.AddHours(-11).ToString();
        public string Con11Col => AssignColour(Con11, DashboardViewModel.ConDayAve);

        /// <summary>
        /// Bar 12 of the second graph covers 13 to 12 hours before loading. Unlike the first graph,
        /// this one has no 12, 24 or 36 hour average properties.
        /// </summary>
        private double con12;
        public double Con12 { get { return con12; } set { con12 = value; NotifyPropertyChanged("Con12"); } }
        public string ConName12 => DateTime.Now.AddHours(-12).ToString();
        public string Con12Col => AssignColour(Con12, DashboardViewModel.ConDayAve);

        private double con13;
        public double Con13 { get { return con13; } set { con13 = value; NotifyPropertyChanged("Con13"); } }
        public string ConName13 => DateTime.Now.AddHours(-13).ToString();
        public string Con13Col => AssignColour(Con13, DashboardViewModel.ConDayAve);

        private double con14;
        public double Con14 { get { return con14; } set { con14 = value; NotifyPropertyChanged("Con14"); } }
        public string ConName14 => DateTime.Now.AddHours(-14).ToString();
        public string Con14Col => AssignColour(Con14, DashboardViewModel.ConDayAve);

        private double con15;
        public double Con15 { get { return con15; } set { con15 = value; NotifyPropertyChanged("Con15"); } }
        public string ConName15 => DateTime.Now.AddHours(-15).ToString();
        public string Con15Col => AssignColour(Con15, DashboardViewModel.ConDayAve);

        private double con16;
        public double Con16 { get { return con16; } set { con16 = value; NotifyPropertyChanged("Con16"); } }
        public string ConName16 => DateTime.Now.AddHours(-16).ToString();
        public string Con16Col => AssignColour(Con16, DashboardViewModel.ConDayAve);

        private double con17;
        public double Con17 { get { return con17; } set { con17 = value; NotifyPropertyChanged("Con17"); } }
        public string ConName17 => DateTime.Now.AddHours(-17).ToString();
        public string Con17Col => AssignColour(Con17, DashboardViewModel.ConDayAve);

        private double con18;
        public double Con18 { get { return con18; } set { con18 = value; NotifyPropertyChanged("Con18"); } }
        public string ConName18 => DateTime.Now.AddHours(-18).ToString();
        public string Con18Col => AssignColour(Con18, DashboardViewModel.ConDayAve);

        private double con19;
        public double Con19 { get { return con19; } set { con19 = value; NotifyPropertyChanged("Con19"); } }
        public string ConName19 => DateTime.Now.AddHours(-19).ToString();
        public string Con19Col => AssignColour(Con19, DashboardViewModel.ConDayAve);

        private double con20;
        public double Con20 { get { return con20; } set { con20 = value; NotifyPropertyChanged("Con20"); } }
        public string ConName20 => DateTime.Now.AddHours(-20).ToString();
        public string Con20Col => AssignColour(Con20, DashboardViewModel.ConDayAve);

        private double con21;
        public double Con21 { get { return con21; } set { con21 = value; NotifyPropertyChanged("Con21"); } }
        public string ConName21 => DateTime.Now.AddHours(-21).ToString();
        public string Con21Col => AssignColour(Con21, DashboardViewModel.ConDayAve);

        private double con22;
        public double Con22 { get { return con22; } set { con22 = value; NotifyPropertyChanged("Con22"); } }
        public string ConName22 => DateTime.Now.AddHours(-22).ToString();
        public string Con22Col => AssignColour(Con22, DashboardViewModel.ConDayAve);

        private double con23;
        public double Con23 { get { return con23; } set { con23 = value; NotifyPropertyChanged("Con23"); } }
        public string ConName23 => DateTime.Now.AddHours(-23).ToString();
        public string Con23Col => AssignColour(Con23, DashboardViewModel.ConDayAve);

        private double con24;
        public double Con24 { get { return con24; } set { con24 = value; NotifyPropertyChanged("Con24"); } }
        public string ConName24 => DateTime.Now.AddHours(-24).ToString();
        public string Con24Col => AssignColour(Con24, DashboardViewModel.ConDayAve);

        private double con25;
        public double Con25 { get { return con25; } set { con25 = value; NotifyPropertyChanged("Con25"); } }
        public string ConName25 => DateTime.Now.AddHours(-25).ToString();
        public string Con25Col => AssignColour(Con25, DashboardViewModel.ConDayAve);

        private double con26;
        public double Con26 { get { return con26; } set { con26 = value; NotifyPropertyChanged("Con26"); } }
        public string ConName26 => DateTime.Now.AddHours(-26).ToString();
        public string Con26Col => AssignColour(Con26, DashboardViewModel.ConDayAve);

        private double con27;
        public double Con27 { get { return con27; } set { con27 = value; NotifyPropertyChanged("Con27"); } }
        public string ConName27 => DateTime.Now.AddHours(-27).ToString();
        public string Con27Col => AssignColour(Con27, DashboardViewModel.ConDayAve);

        private double con28;
        public double Con28 { get { return con28; } set { con28 = value; NotifyPropertyChanged("Con28"); } }
        public string ConName28 => DateTime.Now.AddHours(-28).ToString();
        public string Con28Col => AssignColour(Con28, DashboardViewModel.ConDayAve);

        private double con29;
        public double Con29 { get { return con29; } set { con29 = value; NotifyPropertyChanged("Con29"); } }
        public string ConName29 => DateTime.Now.AddHours(-29).ToString();
        public string Con29Col => AssignColour(Con29, DashboardViewModel.ConDayAve);

        private double con30;
        public double Con30 { get { return con30; } set { con30 = value; NotifyPropertyChanged("Con30"); } }
        public string ConName30 => DateTime.Now.AddHours(-30).ToString();
        public string Con30Col => AssignColour(Con30, DashboardViewModel.ConDayAve);

        private double con31;
        public double Con31 { get { return con31; } set { con31 = value; NotifyPropertyChanged("Con31"); } }
        public string ConName31 => DateTime.Now.AddHours(-31).ToString();
        public string Con31Col => AssignColour(Con31, DashboardViewModel.ConDayAve);

        private double con32;
        public double Con32 { get { return con32; } set { con32 = value; NotifyPropertyChanged("Con32"); } }
        public string ConName32 => DateTime.Now.AddHours(-32).ToString();
        public string Con32Col => AssignColour(Con32, DashboardViewModel.ConDayAve);

        private double con33;
        public double Con33 { get { return con33; } set { con33 = value; NotifyPropertyChanged("Con33"); } }
        public string ConName33 => DateTime.Now.AddHours(-33).ToString();
        public string Con33Col => AssignColour(Con33, DashboardViewModel.ConDayAve);

        private double con34;
        public double Con34 { get { return con34; } set { con34 = value; NotifyPropertyChanged("Con34"); } }
        public string ConName34 => DateTime.Now.AddHours(-34).ToString();
        public string Con34Col => AssignColour(Con34, DashboardViewModel.ConDayAve);

        private double con35;
        public double Con35 { get { return con35; } set { con35 = value; NotifyPropertyChanged("Con35"); } }
        public string ConName35 => DateTime.Now.AddHours(-35).ToString();
        public string Con35Col => AssignColour(Con35, DashboardViewModel.ConDayAve);

        /// <summary>
        /// Oldest bar of the second graph, for the window from 37 to 36 hours before loading.
        /// </summary>
        private double con36;
        public double Con36 { get { return con36; } set { con36 = value; NotifyPropertyChanged("Con36"); } }
        public string ConName36 => DateTime.Now.AddHours(-36).ToString();
        public string Con36Col => AssignColour(Con36, DashboardViewModel.ConDayAve);

        public bool NotifyPropertyChangedHookup = false;

        // List of Search Values.
        public Dictionary<string, int> SearchValues = new Dictionary<string, int>();

        /// <summary>
        /// Construction is not cheap. LoadList runs 72 database queries one after another on the
        /// calling thread before the constructor returns. Because PropertyChanged can have no
        /// subscribers yet, those first notifications reach nobody.
        /// </summary>
        public BarGraph()
        {
            // Load up the list. Collected from the project Database.
            LoadList();
        }

        /// <summary>
        /// Default colour rule for the first graph. It passes the current value of
        /// DashboardViewModel.PriDayAve, which is read at each call.
        /// </summary>
        public string AssignColour(double test)
        {
            return AssignColour(test, DashboardViewModel.PriDayAve);
        }

        /// <summary>
        /// Picks a colour string by comparing a bar value with an average. Values up to 110% of the
        /// average keep the default colour. Values above 110% and below 140% get "Orange". Values
        /// at or above 140% get the last colour. For example, with dayAve 10 the limits are 11 and
        /// 14: 11 stays default, 12 gives Orange, and 14 or 20 give the last colour.
        /// </summary>
        public string AssignColour(double test, double dayAve)
        {
            // Default colour, returned when neither threshold branch matches.
            string colR = "#43A4A8";

            // A 10% increase on Average is amber warning and 40% is red alert.
            if (test > (dayAve * 1.1) & test < (dayAve * 1.4))
            {
                // Middle band, strictly above 110% and strictly below 140% of the average.
                colR = "Orange";
            }
            else if (test >= dayAve * 1.4)
            {
                // Top band, reached for any value at or above 140%. That includes exactly 140%,
                // which the first condition excludes because it uses a strict less-than.
                colR = "#D14074";
            }

            // Exactly one of the three colour strings is returned, and it is never null.
            return colR;
        }

        /// <summary>
        /// Refreshes all 72 bars. Each call opens its own connection and runs one COUNT query. Each
        /// setter raises PropertyChanged as it completes. Every DateTime.Now is read separately, so
        /// the window edges of neighbouring bars can differ by the small time that passes between
        /// calls.
        /// </summary>
        public void LoadList()
        {
            // The first argument is the later bound (@before) and the second the earlier one
            // (@after). For Pri1 the window is from two hours ago to one hour ago. The hour from
            // one hour ago up to now is not queried for either graph.
            Pri1 = GetBarValues(PriQuery, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(-2));
            Pri2 = GetBarValues(PriQuery, DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-3));
            Pri3 = GetBarValues(PriQuery, DateTime.Now.AddHours(-3), DateTime.Now.AddHours(-4));
            Pri4 = GetBarValues(PriQuery, DateTime.Now.AddHours(-4), DateTime.Now.AddHours(-5));
            Pri5 = GetBarValues(PriQuery, DateTime.Now.AddHours(-5), DateTime.Now.AddHours(-6));
            Pri6 = GetBarValues(PriQuery, DateTime.Now.AddHours(-6), DateTime.Now.AddHours(-7));
            Pri7 = GetBarValues(PriQuery, DateTime.Now.AddHours(-7), DateTime.Now.AddHours(-8));
            Pri8 = GetBarValues(PriQuery, DateTime.Now.AddHours(-8), DateTime.Now.AddHours(-9));
            Pri9 = GetBarValues(PriQuery, DateTime.Now.AddHours(-9), DateTime.Now.AddHours(-10));
            Pri10 = GetBarValues(PriQuery, DateTime.Now.AddHours(-10), DateTime.Now.AddHours(-11));
            Pri11 = GetBarValues(PriQuery, DateTime.Now.AddHours(-11), DateTime.Now.AddHours(-12));
            // Pri12 is the last bar in Pri12Ave. Its window is from 13 to 12 hours before this
            // call.
            Pri12 = GetBarValues(PriQuery, DateTime.Now.AddHours(-12), DateTime.Now.AddHours(-13));
            Pri13 = GetBarValues(PriQuery, DateTime.Now.AddHours(-13), DateTime.Now.AddHours(-14));
            Pri14 = GetBarValues(PriQuery, DateTime.Now.AddHours(-14), DateTime.Now.AddHours(-15));
            Pri15 = GetBarValues(PriQuery, DateTime.Now.AddHours(-15), DateTime.Now.AddHours(-16));
            Pri16 = GetBarValues(PriQuery, DateTime.Now.AddHours(-16), DateTime.Now.AddHours(-17));
            Pri17 = GetBarValues(PriQuery, DateTime.Now.AddHours(-17), DateTime.Now.AddHours(-18));
            Pri18 = GetBarValues(PriQuery, DateTime.Now.AddHours(-18), DateTime.Now.AddHours(-19));
            Pri19 = GetBarValues(PriQuery, DateTime.Now.AddHours(-19), DateTime.Now.AddHours(-20));
            Pri20 = GetBarValues(PriQuery, DateTime.Now.AddHours(-20), DateTime.Now.AddHours(-21));
            Pri21 = GetBarValues(PriQuery, DateTime.Now.AddHours(-21), DateTime.Now.AddHours(-22));
            Pri22 = GetBarValues(PriQuery, DateTime.Now.AddHours(-22), DateTime.Now.AddHours(-23));
            Pri23 = GetBarValues(PriQuery, DateTime.Now.AddHours(-23), DateTime.Now.AddHours(-24));
            Pri24 = GetBarValues(PriQuery, DateTime.Now.AddHours(-24), DateTime.Now.AddHours(-25));
            Pri25 = GetBarValues(PriQuery, DateTime.Now.AddHours(-25), DateTime.Now.AddHours(-26));
            Pri26 = GetBarValues(PriQuery, DateTime.Now.AddHours(-26), DateTime.Now.AddHours(-27));
            Pri27 = GetBarValues(PriQuery, DateTime.Now.AddHours(-27), DateTime.Now.AddHours(-28));
            Pri28 = GetBarValues(PriQuery, DateTime.Now.AddHours(-28), DateTime.Now.AddHours(-29));
            Pri29 = GetBarValues(PriQuery, DateTime.Now.AddHours(-29), DateTime.Now.AddHours(-30));
            Pri30 = GetBarValues(PriQuery, DateTime.Now.AddHours(-30), DateTime.Now.AddHours(-31));
            Pri31 = GetBarValues(PriQuery, DateTime.Now.AddHours(-31), DateTime.Now.AddHours(-32));
            Pri32 = GetBarValues(PriQuery, DateTime.Now.AddHours(-32), DateTime.Now.AddHours(-33));
            Pri33 = GetBarValues(PriQuery, DateTime.Now.AddHours(-33), DateTime.Now.AddHours(-34));
            Pri34 = GetBarValues(PriQuery, DateTime.Now.AddHours(-34), DateTime.Now.AddHours(-35));
            Pri35 = GetBarValues(PriQuery, DateTime.Now.AddHours(-35), DateTime.Now.AddHours(-36));
            // The oldest first-graph window ends 36 hours and starts 37 hours before this call, so
            // LoadList as a whole looks at alarms from 37 to 1 hours back.
            Pri36 = GetBarValues(PriQuery, DateTime.Now.AddHours(-36), DateTime.Now.AddHours(-37));


            // Graph 2 Values :- AlarmType 43 to 54, currently Emergency
            Con1 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(-2));
            // The second graph uses GetCBarValues, which differs from GetBarValues only in
            // dividing by ConScale. The windows match the first graph hour for hour.
            Con2 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-2), DateTime.Now.AddHours(-3));
            Con3 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-3), DateTime.Now.AddHours(-4));
            Con4 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-4), DateTime.Now.AddHours(-5));
            Con5 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-5), DateTime.Now.AddHours(-6));
            Con6 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-6), DateTime.Now.AddHours(-7));
            Con7 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-7), DateTime.Now.AddHours(-8));
            Con8 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-8), DateTime.Now.AddHours(-9));
            Con9 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-9), DateTime.Now.AddHours(-10));
            Con10 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-10), DateTime.Now.AddHours(-11));
            Con11 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-11), DateTime.Now.AddHours(-12));
            Con12 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-12), DateTime.Now.AddHours(-13));
            Con13 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-13), DateTime.Now.AddHours(-14));
            Con14 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-14), DateTime.Now.AddHours(-15));
            Con15 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-15), DateTime.Now.AddHours(-16));
            Con16 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-16), DateTime.Now.AddHours(-17));
            Con17 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-17), DateTime.Now.AddHours(-18));
            Con18 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-18), DateTime.Now.AddHours(-19));
            Con19 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-19), DateTime.Now.AddHours(-20));
            Con20 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-20), DateTime.Now.AddHours(-21));
            Con21 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-21), DateTime.Now.AddHours(-22));
            Con22 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-22), DateTime.Now.AddHours(-23));
            Con23 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-23), DateTime.Now.AddHours(-24));
            Con24 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-24), DateTime.Now.AddHours(-25));
            Con25 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-25), DateTime.Now.AddHours(-26));
            Con26 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-26), DateTime.Now.AddHours(-27));
            Con27 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-27), DateTime.Now.AddHours(-28));
            Con28 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-28), DateTime.Now.AddHours(-29));
            Con29 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-29), DateTime.Now.AddHours(-30));
            Con30 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-30), DateTime.Now.AddHours(-31));
            Con31 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-31), DateTime.Now.AddHours(-32));
            Con32 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-32), DateTime.Now.AddHours(-33));
            Con33 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-33), DateTime.Now.AddHours(-34));
            Con34 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-34), DateTime.Now.AddHours(-35));
            Con35 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-35), DateTime.Now.AddHours(-36));
            // Last query of the refresh. After this the second graph's 36 bars are set, but
            // PropertyChanged has not been raised for any of the colour properties.
            Con36 = GetCBarValues(ConQuery, DateTime.Now.AddHours(-36), DateTime.Now.AddHours(-37));
        }

        public double GetBarValues(string sqlString)
        {
            // Passing null for both bounds makes AddPeriod add no parameters.
            return GetBarValues(sqlString, null, null);
        }

        /// <summary>
        /// Runs a scalar-count query and returns the count from the last row read, divided by
        /// DashboardViewModel.PriScale. It returns 0 when the query yields no rows or throws a
        /// SqlException. Any other exception type is not caught here and reaches the caller.
        /// </summary>
        private double GetBarValues(string sqlString, DateTime? before, DateTime? after)
        {
            // Stays 0 unless a row is read, so the failure and empty cases both report a bar
            // height of 0.
            double readValue = 0;
            // This code sets up the parameters for the SQL.
            try
            {
                using SqlConnection connection = new SqlConnection(SiteAccess.Connection);
                // Open throws on failure rather than returning. A failing server therefore sends
                // control straight to the catch, or past it for non-SQL exceptions.
                connection.Open();
                // Commands are only built and run when the connection reports Open.
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    // The command is created on this connection, so it runs without an explicit
                    // Connection assignment.
                    using (SqlCommand ncommand = connection.CreateCommand())
                    {
                        // The SQL text stays a constant string. The time window goes in only as
                        // parameters.
                        ncommand.CommandText = sqlString;
                        // Binds @before and @after for each bound that has a value. A null bound
                        // adds no parameter.
                        AddPeriod(ncommand, before, after);
                        // Execute the command and get the results.
                        using SqlDataReader reader = ncommand.ExecuteReader();
                        {
                            // A Count(*) query returns one row, so the loop body normally runs
                            // once. With a multi-row query only the last row's value would be
                            // kept.
                            while (reader.Read())
                            {
                                // Scale the count for the graph.
                                readValue = (double)reader.GetInt32(0) / (double)DashboardViewModel.PriScale;
                            }
                        }
                    }
                }
                // Close the connection and finish.
                connection.Close();
            }

            catch (SqlException)
            {
                // return 0 if the read fails.
            }

            // The result is a scaled height, not a raw alarm count.
            return readValue;
        }

        /// <summary>
        /// Public counterpart of GetBarValues(string) for the second graph. It runs the SQL with no
        /// time parameters, and its result is divided by ConScale.
        /// </summary>
        public double GetCBarValues(string sqlString)
        {
            // Null bounds mean AddPeriod binds nothing, exactly as in the first-graph overload.
            return GetCBarValues(sqlString, null, null);
        }

        /// <summary>
        /// Same connect, query, read and scale sequence as the private GetBarValues. The only
        /// difference is that it divides by DashboardViewModel.ConScale, so both graphs can be
        /// scaled separately.
        /// </summary>
        private double GetCBarValues(string sqlString, DateTime? before, DateTime? after)
        {
            // Reported as the bar height when no row is read or a SqlException is caught.
            double readValue = 0;
            // This code sets up the parameters for the SQL.
            try
            {
                using SqlConnection connection = new SqlConnection(SiteAccess.Connection);
                // Like GetBarValues, this opens a fresh connection on each call. LoadList
                // therefore makes 36 connection requests for this graph alone.
                connection.Open();
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    using (SqlCommand ncommand = connection.CreateCommand())
                    {
                        ncommand.CommandText = sqlString;
                        // Binds the same @before and @after parameters that ConQuery references.
                        AddPeriod(ncommand, before, after);
                        // Execute the command and get the results.
                        using SqlDataReader reader = ncommand.ExecuteReader();
                        {
                            // Keeps the value from the last row read. For a single-row count this
                            // is the only row.
                            while (reader.Read())
                            {
                                // Scale the count for the graph.
                                readValue = (double)reader.GetInt32(0) / (double)DashboardViewModel.ConScale;
                            }
                        }
                    }
                }
                // Close the connection and finish.
                connection.Close();
            }

            catch (SqlException)
            {
                // return 0 if the read fails.
            }

            // Returns the scaled count, or 0 after a SqlException or when no row is read.
            return readValue;
        }

        /// <summary>
        /// Adds the window bounds as named parameters, so the order in which they are added does
        /// not matter to the SQL. Each bound is added only when it has a value.
        /// </summary>
        private static void AddPeriod(SqlCommand command, DateTime? before, DateTime? after)
        {
            // Without this check a null bound would be bound as a value. Skipping it leaves the
            // parameter undefined, and a query that uses it then fails on the server.
            if (before.HasValue)
            {
                // AddWithValue infers the parameter's SQL type from the DateTime value. The names
                // must match the @before placeholder in the query text exactly.
                command.Parameters.AddWithValue("@before", before.Value);
            }
            if (after.HasValue)
            {
                // @after is the older bound of the window. The queries compare it with a strict
                // greater-than, so a row stamped exactly at this instant is excluded.
                command.Parameters.AddWithValue("@after", after.Value);
            }
        }

        #region -- NotifyPropertyChanged --

        /// <summary>
        /// Raised by each bar value setter with that property's name. It is not raised for labels,
        /// colours or averages.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName would fill in the caller's name. The setters in this class all pass the
        /// property name explicitly, so the string literals must be kept in step with the property
        /// names if any are renamed.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call makes a raise with no subscribers do nothing. That is the
            // case during construction, because LoadList runs before any handler can be attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion -- NotifyPropertyChanged --
    }
}
