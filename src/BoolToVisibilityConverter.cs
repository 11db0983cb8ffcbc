/*
 * Maps a bool to Visible or Collapsed for XAML bindings, treating non-bool input as false, and
 * maps Visible back to true.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace TeltaTec
{
	public class BoolToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, string language)
		{
			return (value is bool && (bool)value) ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, string language)
		{
			return (value is Visibility && ((Visibility)value) == Visibility.Visible);
		}
	}
}
