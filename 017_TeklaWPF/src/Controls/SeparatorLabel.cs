/*
 * Lookless control whose look comes from a style keyed by its own type, with LabelValue holding
 * the label content.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Tekla.WPF.Controls
{
	[Description( "Separator with a text label." )]
	[Category( "Controls" )]
	public class SeparatorLabel : Control
	{
		public static readonly DependencyProperty LabelValueProperty = DependencyProperty.Register( "LabelValue", typeof( object ), typeof( SeparatorLabel ), new PropertyMetadata() );

		static SeparatorLabel()
		{
			// Makes WPF look up the default style by this type rather than by Control.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata( typeof( SeparatorLabel ), new FrameworkPropertyMetadata( typeof( SeparatorLabel ) ) );
		}

		public object LabelValue
		{
			get { return GetValue( LabelValueProperty ); }
			set { SetValue( LabelValueProperty, value ); }
		}
	}
}
