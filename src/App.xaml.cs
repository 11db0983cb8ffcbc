using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace TeltaTec
{
    /// <summary>
    /// The application: gives the window a Frame and opens Entry, the login page.
    /// </summary>
    sealed partial class App : Application
    {
        public App()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates the site list's table, then shows Entry in the window's Frame.
        /// </summary>
        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            SiteAccess.DataAccess.InitializeDatabase();

            Frame rootFrame = Window.Current.Content as Frame;
            if (rootFrame == null)
            {
                rootFrame = new Frame();
                Window.Current.Content = rootFrame;
            }

            if (rootFrame.Content == null)
            {
                rootFrame.Navigate(typeof(Entry), e.Arguments);
            }
            Window.Current.Activate();
        }
    }
}
