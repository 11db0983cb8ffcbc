/*
 * Binds each bar control to priority-numbered properties under barPlay on this page, one-way, for
 * height, background brush and, for lower priorities, tooltip. BindPlayBars works out each bar's
 * priority and builds every binding through CreatePlayBinding, and the background values pass
 * through PlayBarBrushConverter.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using Windows.UI;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Microsoft.Data.Sqlite;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// Shared across Dashboard instances because the converter holds no state.
        /// </summary>
        private static readonly IValueConverter playBarBrushConverter = new PlayBarBrushConverter();

        // Bars are ordered from the highest priority downwards; each bar follows barPlay.PriN,
        // barPlay.PriNCol and, for priority 11 and below, barPlay.PriNameN.
        private void BindPlayBars(Control[] bars, int topPriority)
        {
            for (int i = 0; i < bars.Length; i++)
            {
                // With topPriority 12 and three bars, the priorities are 12, 11 and 10, so bar 0
                // binds to barPlay.Pri12 and barPlay.Pri12Col.
                int priority = topPriority - i;
                Control bar = bars[i];
                bar.SetBinding(FrameworkElement.HeightProperty, CreatePlayBinding("barPlay.Pri" + priority, null));
                bar.SetBinding(Control.BackgroundProperty, CreatePlayBinding("barPlay.Pri" + priority + "Col", playBarBrushConverter));
                if (priority <= 11)
                {
                    bar.SetBinding(ToolTipService.ToolTipProperty, CreatePlayBinding("barPlay.PriName" + priority, null));
                }
            }
        }

        private Binding CreatePlayBinding(string path, IValueConverter converter)
        {
            // With the page as Source, each path resolves from this Dashboard's own barPlay
            // member.
            return new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = BindingMode.OneWay,
                Converter = converter
            };
        }

        private sealed class PlayBarBrushConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // Uses XAML's own type conversion to turn the bound value into a Brush.
                return XamlBindingHelper.ConvertValue(typeof(Brush), value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // The bindings are OneWay, so this path is never used.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
