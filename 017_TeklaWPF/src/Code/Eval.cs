using System;
using System.Windows;
using System.Windows.Markup;

namespace Tekla.WPF.Code
{
	/// <summary>
	/// Evaluates its expression once, when XAML applies the extension, and the result is never
	/// refreshed.
	/// </summary>
	[MarkupExtensionReturnType(typeof (object))]
	[Localizability(LocalizationCategory.NeverLocalize)]
	[ContentProperty("Expression")]
	public sealed class Eval : MarkupExtension
	{
		private static readonly Compiler<Evaluator> compiler = new Compiler<Evaluator>
		{
			Signature = @"object Invoke(dynamic Parameter)",
			MethodBody = @"return {0};"
		};

		private string expressionCode;
		private Evaluator expressionEvaluator;

		/// <summary>
		/// Constructor
		/// </summary>
		public Eval()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Eval(string expressionCode)
		{
			Expression = expressionCode;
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
			// Parameter is read here, so it must be set before ProvideValue runs.
			if (EnableDebugOutput)
			{
				DebugOutput.WriteNameAndValueLine(this, @"Expression", "Parameter", Parameter);
			}

			if (expressionEvaluator != null)
			{
				return expressionEvaluator(Parameter);
			}

			// With no expression set, the target receives UnsetValue.
			return DependencyProperty.UnsetValue;
		}

		public bool EnableDebugOutput { get; set; }

		public object Parameter { get; set; }

		public string Expression
		{
			get
			{
				return expressionCode;
			}
			set
			{
				// Compiling happens when the expression is set, not on each evaluation.
				expressionEvaluator = compiler.Compile(this, expressionCode = value);
			}
		}

		private delegate object Evaluator(object Parameter);
	}
}
