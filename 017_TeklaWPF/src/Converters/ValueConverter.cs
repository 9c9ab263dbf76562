/*
 * Typed base for value converters that are also markup extensions, so XAML can create one inline
 * as a binding's converter. The object-typed IValueConverter methods check types and forward to
 * the typed virtual Convert and ConvertBack, which subclasses override for the directions they
 * support.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Tekla.WPF.Converters
{
	[MarkupExtensionReturnType( typeof( IValueConverter ) )]
	[Localizability( LocalizationCategory.Ignore, Readability = Readability.Unreadable, Modifiability = Modifiability.Unmodifiable )]
	public abstract class ValueConverter<TSource, TTarget> : MarkupExtension, IValueConverter
	{
		object IValueConverter.Convert( object value, System.Type targetType, object parameter, CultureInfo culture )
		{
			// A null or wrongly typed value, or a target type that cannot take TTarget, yields
			// UnsetValue without calling Convert.
			return value is TSource && targetType.IsAssignableFrom( typeof( TTarget ) ) ?
				Convert( ( TSource ) value, parameter, culture ) : DependencyProperty.UnsetValue;
		}

		object IValueConverter.ConvertBack( object value, System.Type targetType, object parameter, CultureInfo culture )
		{
			return value is TTarget && targetType.IsAssignableFrom( typeof( TSource ) ) ?
				ConvertBack( ( TTarget ) value, parameter, culture ) : DependencyProperty.UnsetValue;
		}

		public override object ProvideValue( IServiceProvider serviceProvider )
		{
			// The instance itself serves as the converter.
			return this;
		}

		public virtual TTarget Convert( TSource value, object parameter, CultureInfo culture )
		{
			// A direction left unoverridden throws, e.g. ConvertBack on LessThanConverter.
			throw new NotImplementedException( );
		}

		public virtual TSource ConvertBack( TTarget value, object parameter, CultureInfo culture )
		{
			throw new NotImplementedException( );
		}
	}
}
