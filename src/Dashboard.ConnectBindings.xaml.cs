/*
 * ConnectBindings wires named page controls to values reached from the page itself: panel
 * visibility, the site name and id, the two alert lists, nine connection bars and the height of
 * ConBar27. Every binding uses the page as Source with a dotted path such as "ViewModel.LearnVis",
 * so each path starts at the page rather than at a captured object as in BindPlayBar. Two private
 * converters support this: one converts to whatever type the target property needs, and the other
 * maps a bool to Visibility.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;

namespace TeltaTec
{
    public sealed partial class Dashboard : Page
    {
        private sealed class XamlValueConverter : IValueConverter
        {
            /// <summary>
            /// Uses the target type supplied by the binding, so one instance serves both the
            /// Visibility binding and the Brush backgrounds.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                return XamlBindingHelper.ConvertValue(targetType, value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                return DependencyProperty.UnsetValue;
            }
        }

        private sealed class VisibleWhenTrueConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // Only a boxed true shows the element; false, null and any non-bool value collapse
                // it.
                return value is bool flag && flag ? Visibility.Visible : Visibility.Collapsed;
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                return DependencyProperty.UnsetValue;
            }
        }

        /// <summary>
        /// The source is always the page, so path must start from a page member; converter defaults
        /// to none.
        /// </summary>
        private void BindTo(DependencyObject target, DependencyProperty property, string path, BindingMode mode, IValueConverter converter = null)
        {
            BindingOperations.SetBinding(target, property, new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = mode,
                Converter = converter
            });
        }

        /// <summary>
        /// Height follows barPath, and Background follows barPath + "Col" through the converter.
        /// The same name value becomes the tooltip of the bar, its label and its axis label.
        /// </summary>
        private void BindConnectionBar(Control bar, string barPath, string namePath, DependencyObject label, DependencyObject axisLabel, IValueConverter valueConverter)
        {
            BindTo(bar, FrameworkElement.HeightProperty, "barPlay." + barPath, BindingMode.OneWay);
            BindTo(bar, Control.BackgroundProperty, "barPlay." + barPath + "Col", BindingMode.OneWay, valueConverter);
            BindTo(bar, ToolTipService.ToolTipProperty, "barPlay." + namePath, BindingMode.OneWay);
            BindTo(label, ToolTipService.ToolTipProperty, "barPlay." + namePath, BindingMode.OneWay);
            BindTo(axisLabel, ToolTipService.ToolTipProperty, "barPlay." + namePath, BindingMode.OneWay);
        }

        /// <summary>
        /// The OneTime bindings for the site name and id read their values once, when set, so later
        /// changes in the view model do not reach those TextBlocks.
        /// </summary>
        private void ConnectBindings()
        {
            var valueConverter = new XamlValueConverter();

            BindTo(LearnPanel, UIElement.VisibilityProperty, "ViewModel.LearnVis", BindingMode.OneWay, valueConverter);
            BindTo(UpsPanel, UIElement.VisibilityProperty, "UpsStatus.UpsDisplay", BindingMode.OneWay, new VisibleWhenTrueConverter());
            BindTo(SiteNameText, TextBlock.TextProperty, "ViewModel.DbSiteName", BindingMode.OneTime);
            BindTo(SiteIdText, TextBlock.TextProperty, "ViewModel.SiteIdDisplay", BindingMode.OneTime);
            BindTo(ConnectivityAlertsList, ItemsControl.ItemsSourceProperty, "ViewModel.ConnectivityAlerts", BindingMode.OneWay);
            BindTo(PriorityAlertsList, ItemsControl.ItemsSourceProperty, "PriAlerts.PriorityAlerts", BindingMode.OneWay);

            // Bar and name numbers differ by 13: ConBar36 shows Con36 but takes its tooltips from
            // ConName23, and ConBar28 pairs Con28 with ConName15.
            BindConnectionBar(ConBar36, "Con36", "ConName23", ConLabel23, ConAxis23, valueConverter);
            BindConnectionBar(ConBar35, "Con35", "ConName22", ConLabel22, ConAxis22, valueConverter);
            BindConnectionBar(ConBar34, "Con34", "ConName21", ConLabel21, ConAxis21, valueConverter);
            BindConnectionBar(ConBar33, "Con33", "ConName20", ConLabel20, ConAxis20, valueConverter);
            BindConnectionBar(ConBar32, "Con32", "ConName19", ConLabel19, ConAxis19, valueConverter);
            BindConnectionBar(ConBar31, "Con31", "ConName18", ConLabel18, ConAxis18, valueConverter);
            BindConnectionBar(ConBar30, "Con30", "ConName17", ConLabel17, ConAxis17, valueConverter);
            BindConnectionBar(ConBar29, "Con29", "ConName16", ConLabel16, ConAxis16, valueConverter);
            BindConnectionBar(ConBar28, "Con28", "ConName15", ConLabel15, ConAxis15, valueConverter);
            // ConBar27 gets only a height binding, with no colour or tooltips.
            BindTo(ConBar27, FrameworkElement.HeightProperty, "barPlay.Con27", BindingMode.OneWay);
        }

    }
}
