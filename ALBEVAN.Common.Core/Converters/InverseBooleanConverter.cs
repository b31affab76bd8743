/*
 * Binding converter that returns the negation of a bool, so true binds as false and false as true.
 */
using System;
using System.Globalization;
using Cirrious.CrossCore.Converters;

namespace ALBEVAN.Common.Core.Converters
{
	public class InverseBooleanConverter : MvxValueConverter<bool, bool>
	{
		protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
		{
			return !value;
		}
	}
}
