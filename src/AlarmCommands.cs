using System;
using System.Windows.Input;

namespace TeltaTec
{
    /// <summary>
    /// Acknowledges the priority alarm of a dashboard list item, as the alarm events page does.
    /// </summary>
    internal class PriorityCommands : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => parameter is Priority;

        public void Execute(object parameter) => AlarmEventsViewModel.SaveStatusChange(((Priority)parameter).EventId, 1);
    }

    /// <summary>
    /// Acknowledges the connectivity alarm of a dashboard list item, as the alarm events page does.
    /// </summary>
    internal class ConnectivityCommands : ICommand
    {
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => parameter is DashboardViewModel;

        public void Execute(object parameter) => AlarmEventsViewModel.SaveStatusChange(((DashboardViewModel)parameter).EventId, 1);
    }
}
