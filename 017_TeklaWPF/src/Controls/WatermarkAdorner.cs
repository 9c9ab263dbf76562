using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Tekla.WPF.Controls
{
	/// <summary>
	/// Shows the watermark content over the adorned control, dimmed and not hit-testable.
	/// </summary>
	internal class WatermarkAdorner : Adorner
	{
		private readonly ContentPresenter contentPresenter;

		public WatermarkAdorner( UIElement adornedElement, object watermark )
			: base( adornedElement )
		{
			// Clicks pass through to the adorned control.
			IsHitTestVisible = false;

			contentPresenter = new ContentPresenter
			{
				Content = watermark,
				Opacity = 0.5,
				Margin = new Thickness( 4, 2, 4, 2 ),
				VerticalAlignment = VerticalAlignment.Center
			};

			// Without this the presenter is not part of the visual tree and is never drawn; it
			// must agree with the two overrides below.
			AddVisualChild( contentPresenter );
		}

		protected override int VisualChildrenCount
		{
			get { return 1; }
		}

		protected override Visual GetVisualChild( int index )
		{
			return contentPresenter;
		}

		protected override Size MeasureOverride( Size constraint )
		{
			// The presenter is measured at the control's rendered size, not the constraint, so the
			// watermark stays within the control.
			contentPresenter.Measure( AdornedElement.RenderSize );
			return AdornedElement.RenderSize;
		}

		protected override Size ArrangeOverride( Size finalSize )
		{
			contentPresenter.Arrange( new Rect( finalSize ) );
			return finalSize;
		}
	}
}
