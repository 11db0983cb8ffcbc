/*
 * Drives the jukebox panel and binds the level meter bars. SetJukeboxIcons puts icon-font glyphs
 * on the play, previous and next buttons, and BindBarPlay, BindBar and BarPlayBinding tie each
 * bar's height, colour and tooltip to barPlay members read from the page. Pointer handlers tint
 * two tab buttons with the accent colour on hover. The play, previous and next handlers share one
 * flow on the static Jukebox: optionally step tracks, play unless the status is FomartWaitTimeout,
 * show any error message, refresh the title, album, cover, status line and montage panel, and
 * start the idle retry while still timed out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using TeltaTec.Models;
using Microsoft.Data.Sqlite;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// The property is static, so every Dashboard instance reads and changes the same jukebox.
        /// The click handlers dereference it without a null check, so it must be set before any of
        /// them runs.
        /// </summary>
        public static ES100Jukebox Jukebox { get; set; }

        /// <summary>
        /// The jukebox's play, previous and next icons, and the dashboard tab's colour.
        /// </summary>
        private void SetJukeboxIcons()
        {
            // Font Awesome icon font
            var iconSource = new FontIconSource();
            // Each button gets its own FontIconSource with the same size and font; only the glyph
            // differs.
            iconSource.FontSize = 26.0;
            iconSource.Glyph = "\xf04b";
            iconSource.FontFamily = new FontFamily("/Assets/Font-Awesome-5-Free-Solid-900.otf#Font Awesome 5 Free");
            plySta_PlyButton.IconSource = iconSource;

            iconSource = new FontIconSource();
            iconSource.FontSize = 26.0;
            iconSource.Glyph = "\xf048";
            iconSource.FontFamily = new FontFamily("/Assets/Font-Awesome-5-Free-Solid-900.otf#Font Awesome 5 Free");
            plySta_PreButton.IconSource = iconSource;

            iconSource = new FontIconSource();
            iconSource.FontSize = 26.0;
            iconSource.Glyph = "\xf051";
            iconSource.FontFamily = new FontFamily("/Assets/Font-Awesome-5-Free-Solid-900.otf#Font Awesome 5 Free");
            plySta_NxtButton.IconSource = iconSource;

            // Alpha 0x7F with white gives a half-transparent white, the same brush the tab
            // pointer-exit handler restores.
            this.music_tab_dashboard_Button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0x7F, 0xff, 0xff, 0xff));
        }

        // Level meter bars: height, colour and tooltip follow the barPlay values.
        private void BindBarPlay(IList<Control> conBarsA, IList<Control> conBarsB, IList<Control> conBarsC,
            IList<Control> priBarsA, IList<Control> priBarsB, IList<Control> priBarsC, FrameworkElement priName12Tip)
        {
            // Each of the three con lists is bound the same way: index i gets Con(6 - i), so index
            // 0 binds Con6, Con6Col and ConName6, and index 5 binds Con1.
            foreach (var conBars in new[] { conBarsA, conBarsB, conBarsC })
                for (int i = 0; i < conBars.Count; i++)
                {
                    int number = 6 - i;
                    BindBar(conBars[i], $"Con{number}", $"Con{number}Col", $"ConName{number}");
                }

            for (int i = 0; i < priBarsA.Count; i++)
            {
                int number = 36 - i;
                // Pri bars in the first list take their tooltip from a name 13 lower, e.g. index 0
                // binds Pri36 with PriName23. The bar at Pri24 (index 12) keeps PriName24 instead
                // of PriName11.
                BindBar(priBarsA[i], $"Pri{number}", $"Pri{number}Col", number == 24 ? "PriName24" : $"PriName{number - 13}");
            }

            for (int i = 0; i < priBarsB.Count; i++)
            {
                // In the second list, index i binds Pri(23 - i) with its own matching name.
                int number = 23 - i;
                BindBar(priBarsB[i], $"Pri{number}", $"Pri{number}Col", $"PriName{number}");
            }

            for (int i = 0; i < priBarsC.Count; i++)
            {
                // The third list starts at Pri24; as in the second list, the number and the name
                // match.
                int number = 24 - i;
                BindBar(priBarsC[i], $"Pri{number}", $"Pri{number}Col", $"PriName{number}");
            }

            // This optional element gets only the PriName12 tooltip; passing null skips it.
            if (priName12Tip != null)
                priName12Tip.SetBinding(ToolTipService.ToolTipProperty, BarPlayBinding("PriName12", null));
        }

        private void BindBar(Control bar, string level, string color, string name)
        {
            // Null entries in the bar lists are skipped, so callers may pass lists with gaps.
            if (bar == null)
                return;

            bar.SetBinding(FrameworkElement.HeightProperty, BarPlayBinding(level, null));
            // The converter turns the colour member into a Brush; height and tooltip are bound
            // without one.
            bar.SetBinding(Control.BackgroundProperty, BarPlayBinding(color, new BrushFromStringConverter()));
            bar.SetBinding(ToolTipService.ToolTipProperty, BarPlayBinding(name, null));
        }

        private Binding BarPlayBinding(string member, IValueConverter converter)
        {
            // Source is the page and the path starts at barPlay, so the one-way binding resolves
            // barPlay from the page rather than holding on to one barPlay object.
            return new Binding
            {
                Source = this,
                Path = new PropertyPath("barPlay." + member),
                Mode = BindingMode.OneWay,
                Converter = converter
            };
        }

        private sealed class BrushFromStringConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                return XamlBindingHelper.ConvertValue(typeof(Brush), value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // ConvertBack returns the brush's text form, though the one-way bindings built
                // here never call it.
                return value?.ToString();
            }
        }

        private void music_tab_dashboard_Button_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            // A new UISettings is created on each entry to read the current accent colour, so a
            // change to the system accent applies on the next hover.
            Windows.UI.ViewManagement.UISettings settings = new Windows.UI.ViewManagement.UISettings();
            Windows.UI.Color pointer_enter_color = settings.GetColorValue(Windows.UI.ViewManagement.UIColorType.Accent);

            // The tint is applied only when Background is non-null and its ToString differs from
            // the SolidColorBrush type name. The accent's RGB is kept and its alpha is set to
            // 0x7F.
            if (this.music_tab_dashboard_Button.Background != null)
                if (this.music_tab_dashboard_Button.Background.ToString() != "Windows.UI.Xaml.Media.SolidColorBrush")
                    this.music_tab_dashboard_Button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0x7F, pointer_enter_color.R, pointer_enter_color.G, pointer_enter_color.B));
        }

        private void music_tab_dashboard_Button_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            // Uses the same test as on entry; when it passes, the half-transparent white from
            // SetJukeboxIcons is restored.
            if (this.music_tab_dashboard_Button.Background != null)
                if (this.music_tab_dashboard_Button.Background.ToString() != "Windows.UI.Xaml.Media.SolidColorBrush")
                    this.music_tab_dashboard_Button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0x7F, 0xff, 0xff, 0xff));
        }

        private void mainFrame_Navigated(object sender, NavigationEventArgs e)
        {
        }

        /// <summary>
        /// These handlers mirror the dashboard tab handlers for the catalog tab, with the same
        /// background test and colours.
        /// </summary>
        private void music_tab_catalog_Button_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            Windows.UI.ViewManagement.UISettings settings = new Windows.UI.ViewManagement.UISettings();
            Windows.UI.Color pointer_enter_color = settings.GetColorValue(Windows.UI.ViewManagement.UIColorType.Accent);

            if (this.music_tab_catalog_Button.Background != null)
                if (this.music_tab_catalog_Button.Background.ToString() != "Windows.UI.Xaml.Media.SolidColorBrush")
                    this.music_tab_catalog_Button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0x7F, pointer_enter_color.R, pointer_enter_color.G, pointer_enter_color.B));
        }

        private void music_tab_catalog_Button_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            if (this.music_tab_catalog_Button.Background != null)
                if (this.music_tab_catalog_Button.Background.ToString() != "Windows.UI.Xaml.Media.SolidColorBrush")
                    this.music_tab_catalog_Button.Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0x7F, 0xff, 0xff, 0xff));
        }

        /// <summary>
        /// This is an async void click handler, so everything after the first await runs later on
        /// the UI thread. Another click can therefore start while this one is still waiting on Play
        /// or the dialog.
        /// </summary>
        private async void plySta_PlyButton_Click(object sender, RoutedEventArgs e)
        {
            // A FomartWaitTimeout status skips the play attempt; the else branch hands the play
            // button to Idle.CorrectAsync instead.
            if (Jukebox.Currently.Playing.Status != PlayingStatus.FomartWaitTimeout)
            {
                // The toggle maps inversely: switched on passes VisualSafety.Off, and switched off
                // passes VisualSafety.On. Started is set only when Play returns true.
                if (await Jukebox.Currently.Play(plySta_View_ToggleSwitch.IsOn ? VisualSafety.Off : VisualSafety.On))
                    Jukebox.Currently.Playing.Started = true;

                // Only ErrorWithMessage shows a dialog, with the status message as its content;
                // ErrorWithoutMessage and every other status fall through without one.
                switch (Jukebox.Currently.Playing.Status)
                {
                    case PlayingStatus.ErrorWithoutMessage:
                        break;
                    case PlayingStatus.ErrorWithMessage:
                        var playErrorDialog = new ContentDialog
                        {
                            Title = $"Unable to play the highest ranked {Jukebox.CurrentlyPlaylist.Title} music",

                            Content = $"{Jukebox.Currently.Playing.Message}",

                            PrimaryButtonText = "Close"
                        };
                        await playErrorDialog.ShowAsync();
                        break;
                    default:
                        break;
                }
            }
            else
                await Jukebox.Idle.CorrectAsync(plySta_PlyButton);

            // The display refresh below runs whatever the play outcome, including after an error
            // dialog closes or after the timeout branch.
            plySta_nameTextBox.Text = Jukebox.Currently.Playing.Image.Title;

            // The album text shows the title and LastOfTenAmplitude in dB only while playing and
            // is emptied otherwise.
            plySta_albTextBox.Text = Jukebox.IsPlaying ? $"{Jukebox.Currently.Playing.Image.Title} @ {Jukebox.Currently.Playing.LastOfTenAmplitude} dB" : "";

            // Tag holds the album title and release, the album ID and the cover path on separate
            // lines; nothing in this handler reads it back.
            plySta_albTextBox.Tag = $"{Jukebox.Currently.Playing.Image.Album.Title} ({Jukebox.Currently.Playing.Image.Album.Released})"
                    + $"\nID: {Jukebox.Currently.Playing.Image.AlbumID.ToString()}\nImage: {Jukebox.Currently.Playing.Image.Album.Cover.Path}";

            // The Uri constructor taking a single string needs an absolute URI, so a relative
            // Cover.Path throws UriFormatException here.
            BitmapImage bitmapImage = new BitmapImage(new Uri(Jukebox.Currently.Playing.Image.Album.Cover.Path));

            // The pixel size is known only once the image has opened.
            bitmapImage.ImageOpened += (s, args) =>
            {
                plySta_photoImage.Width = bitmapImage.PixelWidth;

                plySta_photoImage.Height = bitmapImage.PixelHeight;
            };

            plySta_photoImage.Source = bitmapImage;

            // Track and page are shown 1-based: ServedNumber 0 and CurrentlyPage 2 read as track
            // #1 from page #3. Category and source fall back to Not Selected when unset, and a
            // playlist with a ContentID shows the PlaylistsByID description, otherwise its
            // Constant.
            if (Jukebox.IsPlaying)
                plySta_subTextBox.Text = $"Playing {Jukebox.CurrentlyPlaylist.Title} track #{Jukebox.CurrentlyPlaylist.ServedNumber + 1} from page #{Jukebox.CurrentlyPage + 1} in category " +
                    $"{(Jukebox.CurrentlyCategory != null ? Jukebox.CategoriesByID[Jukebox.CurrentlyCategory.Value].Title : $"Not Selected")}, source is '" +
                    $"{(Jukebox.CurrentlyPlaylist != null ? (Jukebox.CurrentlyPlaylist.ContentID != null ? Jukebox.PlaylistsByID[Jukebox.CurrentlyPlaylist.ContentID.Value].Description : Jukebox.CurrentlyPlaylist.Constant.ToString()) : $"Not Selected")}'.";
            else
                plySta_subTextBox.Text = $"Music stoped. Select a music source category by clicking on the icons within the header below. Select a playlist by clicking on the tabs within the header below. Press the 'Play' button (lower right) to hear music.";

            // The last else pairs with the inner if under the outer else. In fullscreen the
            // montage panel is hidden while playing and shown when stopped, and outside fullscreen
            // it is the reverse.
            if (Jukebox.Currently.Fullscreen(Jukebox.Currently.FullscreenIs))
                if (Jukebox.IsPlaying)
                    plySta_montagePanel.Visibility = Visibility.Collapsed;
                else
                    plySta_montagePanel.Visibility = Visibility.Visible;
            else
                if (Jukebox.IsPlaying)
                plySta_montagePanel.Visibility = Visibility.Visible;
            else
                plySta_montagePanel.Visibility = Visibility.Collapsed;

            // Try again in ten (10) seconds if previous play was interrupted because the resource was not available.
            if (Jukebox.Currently.Playing.Status == PlayingStatus.FomartWaitTimeout)
                Jukebox.Idle.Start(plySta_PlyButton);
        }

        private async void plySta_PreButton_Click(object sender, RoutedEventArgs e)
        {
            // Previous is called before the status check and the play attempt, so everything after
            // works on whatever state it leaves.
            Jukebox.Currently.Previous();

            // Unlike the play button, there is no else branch here: on FomartWaitTimeout nothing
            // is played or corrected, and only the refresh and the Idle.Start at the end run.
            if (Jukebox.Currently.Playing.Status != PlayingStatus.FomartWaitTimeout)
            {
                if (await Jukebox.Currently.Play(plySta_View_ToggleSwitch.IsOn ? VisualSafety.Off : VisualSafety.On))
                    Jukebox.Currently.Playing.Started = true;

                switch (Jukebox.Currently.Playing.Status)
                {
                    case PlayingStatus.ErrorWithoutMessage:
                        break;
                    case PlayingStatus.ErrorWithMessage:
                        var playErrorDialog = new ContentDialog
                        {
                            Title = $"Unable to play the highest ranked {Jukebox.CurrentlyPlaylist.Title} music",

                            Content = $"{Jukebox.Currently.Playing.Message}",

                            PrimaryButtonText = "Close"
                        };
                        await playErrorDialog.ShowAsync();
                        break;
                    default:
                        break;
                }
            }

            // This display refresh is identical to the play handler's, so a change to one should
            // be mirrored in the other two.
            plySta_nameTextBox.Text = Jukebox.Currently.Playing.Image.Title;

            plySta_albTextBox.Text = Jukebox.IsPlaying ? $"{Jukebox.Currently.Playing.Image.Title} @ {Jukebox.Currently.Playing.LastOfTenAmplitude} dB" : "";

            plySta_albTextBox.Tag = $"{Jukebox.Currently.Playing.Image.Album.Title} ({Jukebox.Currently.Playing.Image.Album.Released})"
                    + $"\nID: {Jukebox.Currently.Playing.Image.AlbumID.ToString()}\nImage: {Jukebox.Currently.Playing.Image.Album.Cover.Path}";

            BitmapImage bitmapImage = new BitmapImage(new Uri(Jukebox.Currently.Playing.Image.Album.Cover.Path));

            // The pixel size is known only once the image has opened.
            bitmapImage.ImageOpened += (s, args) =>
            {
                plySta_photoImage.Width = bitmapImage.PixelWidth;

                plySta_photoImage.Height = bitmapImage.PixelHeight;
            };

            plySta_photoImage.Source = bitmapImage;

            if (Jukebox.IsPlaying)
                plySta_subTextBox.Text = $"Playing {Jukebox.CurrentlyPlaylist.Title} track #{Jukebox.CurrentlyPlaylist.ServedNumber + 1} from page #{Jukebox.CurrentlyPage + 1} in category " +
                    $"{(Jukebox.CurrentlyCategory != null ? Jukebox.CategoriesByID[Jukebox.CurrentlyCategory.Value].Title : $"Not Selected")}, source is '" +
                    $"{(Jukebox.CurrentlyPlaylist != null ? (Jukebox.CurrentlyPlaylist.ContentID != null ? Jukebox.PlaylistsByID[Jukebox.CurrentlyPlaylist.ContentID.Value].Description : Jukebox.CurrentlyPlaylist.Constant.ToString()) : $"Not Selected")}'.";
            else
                plySta_subTextBox.Text = $"Music stoped. Select a music source category by clicking on the icons within the header below. Select a playlist by clicking on the tabs within the header below. Press the 'Play' button (lower right) to hear music.";

            if (Jukebox.Currently.Fullscreen(Jukebox.Currently.FullscreenIs))
                if (Jukebox.IsPlaying)
                    plySta_montagePanel.Visibility = Visibility.Collapsed;
                else
                    plySta_montagePanel.Visibility = Visibility.Visible;
            else
                if (Jukebox.IsPlaying)
                plySta_montagePanel.Visibility = Visibility.Visible;
            else
                plySta_montagePanel.Visibility = Visibility.Collapsed;

            // Try again in ten (10) seconds if previous play was interrupted because the resource was not available.
            if (Jukebox.Currently.Playing.Status == PlayingStatus.FomartWaitTimeout)
                Jukebox.Idle.Start(plySta_PlyButton);
        }

        private async void plySta_NxtButton_Click(object sender, RoutedEventArgs e)
        {
            // Next is called first, then comes the same play attempt and refresh as in the
            // previous-track handler.
            Jukebox.Currently.Next();

            if (Jukebox.Currently.Playing.Status != PlayingStatus.FomartWaitTimeout)
            {
                if (await Jukebox.Currently.Play(plySta_View_ToggleSwitch.IsOn ? VisualSafety.Off : VisualSafety.On))
                    Jukebox.Currently.Playing.Started = true;

                switch (Jukebox.Currently.Playing.Status)
                {
                    case PlayingStatus.ErrorWithoutMessage:
                        break;
                    case PlayingStatus.ErrorWithMessage:
                        var playErrorDialog = new ContentDialog
                        {
                            Title = $"Unable to play the highest ranked {Jukebox.CurrentlyPlaylist.Title} music",

                            Content = $"{Jukebox.Currently.Playing.Message}",

                            PrimaryButtonText = "Close"
                        };
                        await playErrorDialog.ShowAsync();
                        break;
                    default:
                        break;
                }
            }

            plySta_nameTextBox.Text = Jukebox.Currently.Playing.Image.Title;

            // This handler alone wraps the title in single quotes in the album text.
            plySta_albTextBox.Text = Jukebox.IsPlaying ? $"'{Jukebox.Currently.Playing.Image.Title}' @ {Jukebox.Currently.Playing.LastOfTenAmplitude} dB" : "";

            plySta_albTextBox.Tag = $"{Jukebox.Currently.Playing.Image.Album.Title} ({Jukebox.Currently.Playing.Image.Album.Released})"
                    + $"\nID: {Jukebox.Currently.Playing.Image.AlbumID.ToString()}\nImage: {Jukebox.Currently.Playing.Image.Album.Cover.Path}";

            BitmapImage bitmapImage = new BitmapImage(new Uri(Jukebox.Currently.Playing.Image.Album.Cover.Path));

            // The pixel size is known only once the image has opened.
            bitmapImage.ImageOpened += (s, args) =>
            {
                plySta_photoImage.Width = bitmapImage.PixelWidth;

                plySta_photoImage.Height = bitmapImage.PixelHeight;
            };

            plySta_photoImage.Source = bitmapImage;

            if (Jukebox.IsPlaying)
                plySta_subTextBox.Text = $"Playing {Jukebox.CurrentlyPlaylist.Title} track #{Jukebox.CurrentlyPlaylist.ServedNumber + 1} from page #{Jukebox.CurrentlyPage + 1} in category " +
                    $"{(Jukebox.CurrentlyCategory != null ? Jukebox.CategoriesByID[Jukebox.CurrentlyCategory.Value].Title : $"Not Selected")}, source is '" +
                    $"{(Jukebox.CurrentlyPlaylist != null ? (Jukebox.CurrentlyPlaylist.ContentID != null ? Jukebox.PlaylistsByID[Jukebox.CurrentlyPlaylist.ContentID.Value].Description : Jukebox.CurrentlyPlaylist.Constant.ToString()) : $"Not Selected")}'.";
            else
                plySta_subTextBox.Text = $"Music stoped. Select a music source category by clicking on the icons within the header below. Select a playlist by clicking on the tabs within the header below. Press the 'Play' button (lower right) to hear music.";

            if (Jukebox.Currently.Fullscreen(Jukebox.Currently.FullscreenIs))
                if (Jukebox.IsPlaying)
                    plySta_montagePanel.Visibility = Visibility.Collapsed;
                else
                    plySta_montagePanel.Visibility = Visibility.Visible;
            else
                if (Jukebox.IsPlaying)
                plySta_montagePanel.Visibility = Visibility.Visible;
            else
                plySta_montagePanel.Visibility = Visibility.Collapsed;

            // Try again in ten (10) seconds if previous play was interrupted because the resource was not available.
            if (Jukebox.Currently.Playing.Status == PlayingStatus.FomartWaitTimeout)
                Jukebox.Idle.Start(plySta_PlyButton);
        }
    }
}
