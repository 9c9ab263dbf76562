using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Tekla.WPF.Code
{
	/// <summary>
	/// A multi-value converter whose Convert and ConvertBack are C# expressions written in XAML and
	/// compiled when set.
	/// </summary>
	[MarkupExtensionReturnType(typeof (IMultiValueConverter))]
	[Localizability(LocalizationCategory.NeverLocalize)]
	[ContentProperty("Convert")]
	public sealed class MultiConverter : MarkupExtension, IMultiValueConverter
	{
		/// <summary>
		/// The code is placed into "return {0};", so it must be a single expression. It can use
		/// Values, TargetType, Parameter and Culture, for example "Values[0] + Values[1]".
		/// </summary>
		private static readonly Compiler<ConvertEvaluator> convertCompiler = new Compiler<ConvertEvaluator>
		{
			Signature = @"object Invoke(dynamic[] Values, Type TargetType, dynamic Parameter, CultureInfo Culture)",
			MethodBody = @"return {0};"
		};

		private static readonly Compiler<ConvertBackEvaluator> convertBackCompiler = new Compiler<ConvertBackEvaluator>
		{
			Signature = @"object[] Invoke(dynamic Value, Type[] TargetTypes, dynamic Parameter, CultureInfo Culture)",
			MethodBody = @"return {0};"
		};

		/// <summary>
		/// The evaluators stay null until the matching code is set, and each instance compiles its
		/// own.
		/// </summary>
		private string convertCode;
		private string convertBackCode;
		private ConvertEvaluator convertEvaluator;
		private ConvertBackEvaluator convertBackEvaluator;

		/// <summary>
		/// Constructor
		/// </summary>
		public MultiConverter()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MultiConverter(string convertCode)
		{
			Convert = convertCode;
		}

		/// <summary>
		/// When implemented in a derived class, returns an object that is provided as the value of the target
		/// property for this markup extension.
		/// </summary>
		/// <returns>
		/// The object value to set on the property where the extension is applied.
		/// </returns>
		/// <param name="serviceProvider">Object that can provide services for the markup extension.
		///   </param>
		/// <filterpriority>1</filterpriority>
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			// Returns itself, so the same instance serves as the MultiBinding converter.
			return this;
		}

		/// <summary>
		/// Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.
		/// </summary>
		/// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding"/> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue"/> indicates that the source binding has no value to provide for conversion.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value. If the method returns null, the valid null value is used.A return value of <see cref="T:System.Windows.DependencyProperty"/>.<see cref="F:System.Windows.DependencyProperty.UnsetValue"/> indicates that the converter did not produce a value, and that the binding will use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue"/> if it is available, or else will use the default value.A return value of <see cref="T:System.Windows.Data.Binding"/>.<see cref="F:System.Windows.Data.Binding.DoNothing"/> indicates that the binding does not transfer the value or use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue"/> or the default value.
		/// </returns>
		object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (EnableDebugOutput)
			{
				DebugOutput.WriteNameAndValueLine(this, @"Convert", @"Values", values);
				DebugOutput.WriteNameAndValueLine(this, @"Convert", @"TargetType", targetType);
				DebugOutput.WriteNameAndValueLine(this, @"Convert", @"Parameter", parameter);
				DebugOutput.WriteNameAndValueLine(this, @"Convert", @"Culture", culture);
			}

			if (convertEvaluator != null)
			{
				return convertEvaluator(values, targetType, parameter, culture);
			}

			// With no Convert code, the binding uses its FallbackValue or default.
			return DependencyProperty.UnsetValue;
		}

		/// <summary>
		/// Converts a binding target value to the source binding values.
		/// </summary>
		/// <param name="value">The value that the binding target produces.</param>
		/// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// An array of values that have been converted from the target value back to the source values.
		/// </returns>
		object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			if (EnableDebugOutput)
			{
				DebugOutput.WriteNameAndValueLine(this, @"ConvertBack", @"Value", value);
				DebugOutput.WriteNameAndValueLine(this, @"ConvertBack", @"TargetTypes", targetTypes);
				DebugOutput.WriteNameAndValueLine(this, @"ConvertBack", @"Parameter", parameter);
				DebugOutput.WriteNameAndValueLine(this, @"ConvertBack", @"Culture", culture);
			}

			if (convertBackEvaluator != null)
			{
				return convertBackEvaluator(value, targetTypes, parameter, culture);
			}

			// One UnsetValue per target type keeps the array length equal to the number of
			// sources.
			return Array.ConvertAll(targetTypes, _ => DependencyProperty.UnsetValue);
		}

		public bool EnableDebugOutput { get; set; }

		public string Convert
		{
			get
			{
				return convertCode;
			}
			set
			{
				// Compiling happens in the setter, so compile errors surface while the XAML is
				// loaded. The code text is stored before compiling.
				convertEvaluator = convertCompiler.Compile(this, convertCode = value);
			}
		}

		public string ConvertBack
		{
			get
			{
				return convertBackCode;
			}
			set
			{
				// ConvertBack compiles the same way, with the value, TargetTypes, Parameter and
				// Culture.
				convertBackEvaluator = convertBackCompiler.Compile(this, convertBackCode = value);
			}
		}

		/// <summary>
		/// These delegate shapes match the signatures above, with object in place of dynamic.
		/// </summary>
		private delegate object ConvertEvaluator(object[] Values, Type TargetType, object Parameter, CultureInfo Culture);

		private delegate object[] ConvertBackEvaluator(object Value, Type[] TargetTypes, object Parameter, CultureInfo Culture);
	}
}
