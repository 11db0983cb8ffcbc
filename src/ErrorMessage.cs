/*
 * Shows an error text in a popup message dialog and completes once the user dismisses it.
 */
using System;
using Windows.UI.Popups;

namespace TeltaTec
{
    class ErrorMessage
    {
        public async static System.Threading.Tasks.Task DisplayOnUi(string error)
        {
            await new MessageDialog(error).ShowAsync();
        }
    }
}
