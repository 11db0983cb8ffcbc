/*
 * Binds the height, background and tooltip of meter bar controls to members of barPlay by property
 * path. Three lists of bars cover different ranges of Con numbers: long bars run from Con27 down
 * to Con6, mid bars from Con24 and short bars from Con12, and index i in a list gets the list's
 * starting number minus i. Bound background values pass through BarColorConverter, which turns the
 * colour value into a Brush.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

using System.Timers;

using Microsoft.Data.Sqlite;


namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        /// <summary>
        /// One static converter instance is shared by every background binding; it keeps no state,
        /// so a single instance serves them all.
        /// </summary>
        private static readonly IValueConverter barColorConverter = new BarColorConverter();

        /// <summary>
        /// A null path skips that property and leaves whatever value the bar already had. Source is
        /// the object held in barPlay at the moment of binding, so if barPlay is later assigned a
        /// different object, these bindings keep reading the old one.
        /// </summary>
        private void BindPlayBar(Control bar, string heightPath, string colorPath, string toolTipPath)
        {
            if (heightPath != null)
            {
                bar.SetBinding(FrameworkElement.HeightProperty, new Binding { Source = barPlay, Path = new PropertyPath(heightPath) });
            }
            if (colorPath != null)
            {
                bar.SetBinding(Control.BackgroundProperty, new Binding { Source = barPlay, Path = new PropertyPath(colorPath), Converter = barColorConverter });
            }
            if (toolTipPath != null)
            {
                bar.SetBinding(ToolTipService.ToolTipProperty, new Binding { Source = barPlay, Path = new PropertyPath(toolTipPath) });
            }
        }

        /// <summary>
        /// The indices are fixed, so the lists must hold at least 22, 19 and 7 controls
        /// respectively. Index i of longBars gets Con(27 - i), e.g. longBars[3] binds Con24,
        /// Con24Col and ConName24.
        /// </summary>
        private void BindPlayBars(IReadOnlyList<Control> longBars, IReadOnlyList<Control> midBars, IReadOnlyList<Control> shortBars)
        {
            BindPlayBar(longBars[0], "Con27", "Con27Col", "ConName27");
            BindPlayBar(longBars[1], "Con26", "Con26Col", "ConName26");
            BindPlayBar(longBars[2], "Con25", "Con25Col", "ConName25");
            BindPlayBar(longBars[3], "Con24", "Con24Col", "ConName24");
            // Con23 through Con15 get a height and a colour but no tooltip, in both the long and
            // the mid lists.
            BindPlayBar(longBars[4], "Con23", "Con23Col", null);
            BindPlayBar(longBars[5], "Con22", "Con22Col", null);
            BindPlayBar(longBars[6], "Con21", "Con21Col", null);
            BindPlayBar(longBars[7], "Con20", "Con20Col", null);
            BindPlayBar(longBars[8], "Con19", "Con19Col", null);
            BindPlayBar(longBars[9], "Con18", "Con18Col", null);
            BindPlayBar(longBars[10], "Con17", "Con17Col", null);
            BindPlayBar(longBars[11], "Con16", "Con16Col", null);
            BindPlayBar(longBars[12], "Con15", "Con15Col", null);
            BindPlayBar(longBars[13], "Con14", "Con14Col", "ConName14");
            BindPlayBar(longBars[14], "Con13", "Con13Col", "ConName13");
            BindPlayBar(longBars[15], "Con12", "Con12Col", "ConName12");
            BindPlayBar(longBars[16], "Con11", "Con11Col", "ConName11");
            BindPlayBar(longBars[17], "Con10", "Con10Col", "ConName10");
            BindPlayBar(longBars[18], "Con9", "Con9Col", "ConName9");
            BindPlayBar(longBars[19], "Con8", "Con8Col", "ConName8");
            BindPlayBar(longBars[20], "Con7", "Con7Col", "ConName7");
            // The last bar of each list binds only Con6's height; its background and tooltip are
            // left as they are.
            BindPlayBar(longBars[21], "Con6", null, null);

            BindPlayBar(midBars[0], "Con24", "Con24Col", "ConName24");
            BindPlayBar(midBars[1], "Con23", "Con23Col", null);
            BindPlayBar(midBars[2], "Con22", "Con22Col", null);
            BindPlayBar(midBars[3], "Con21", "Con21Col", null);
            BindPlayBar(midBars[4], "Con20", "Con20Col", null);
            BindPlayBar(midBars[5], "Con19", "Con19Col", null);
            BindPlayBar(midBars[6], "Con18", "Con18Col", null);
            BindPlayBar(midBars[7], "Con17", "Con17Col", null);
            BindPlayBar(midBars[8], "Con16", "Con16Col", null);
            BindPlayBar(midBars[9], "Con15", "Con15Col", null);
            BindPlayBar(midBars[10], "Con14", "Con14Col", "ConName14");
            BindPlayBar(midBars[11], "Con13", "Con13Col", "ConName13");
            BindPlayBar(midBars[12], "Con12", "Con12Col", "ConName12");
            BindPlayBar(midBars[13], "Con11", "Con11Col", "ConName11");
            BindPlayBar(midBars[14], "Con10", "Con10Col", "ConName10");
            BindPlayBar(midBars[15], "Con9", "Con9Col", "ConName9");
            BindPlayBar(midBars[16], "Con8", "Con8Col", "ConName8");
            BindPlayBar(midBars[17], "Con7", "Con7Col", "ConName7");
            BindPlayBar(midBars[18], "Con6", null, null);

            BindPlayBar(shortBars[0], "Con12", "Con12Col", "ConName12");
            BindPlayBar(shortBars[1], "Con11", "Con11Col", "ConName11");
            BindPlayBar(shortBars[2], "Con10", "Con10Col", "ConName10");
            BindPlayBar(shortBars[3], "Con9", "Con9Col", "ConName9");
            BindPlayBar(shortBars[4], "Con8", "Con8Col", "ConName8");
            BindPlayBar(shortBars[5], "Con7", "Con7Col", "ConName7");
            BindPlayBar(shortBars[6], "Con6", null, null);
        }

    }

    /// <summary>
    /// Converts any bound value to a Brush with XamlBindingHelper.ConvertValue, whatever the
    /// binding's target type. ConvertBack returns UnsetValue, so these bindings work one way only.
    /// </summary>
    internal sealed class BarColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return XamlBindingHelper.ConvertValue(typeof(Brush), value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return DependencyProperty.UnsetValue;
        }
    }



}
