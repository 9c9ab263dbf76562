/*
 * Draws an insertion marker over an element: a light gray line along one edge, with a small filled
 * triangle at each end pointing along the line. The adorner adds itself to the given layer when
 * constructed and removes itself on Dispose. PanelOrientation and InsertAfter, read at render
 * time, choose which edge gets the line.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Tekla.WPF.Controls
{
	public class InsertionAdorner : Adorner, IDisposable
	{
		#region Static Members

		private static readonly Pen pen;

		private static PathGeometry triangle;

		#endregion

		private readonly AdornerLayer adornerLayer;

		#region Static Constructor

		/// <summary>
		/// Pen and triangle are frozen so every instance can share them unchanged.
		/// </summary>
		static InsertionAdorner()
		{
			pen = new Pen() { Brush = Brushes.LightGray, Thickness = 2 };
			pen.Freeze();

			// Create a triangle.
			var edge1 = new LineSegment( new Point( 0, -5 ), false );
			edge1.Freeze();
			var edge2 = new LineSegment( new Point( 0, 5 ), false );
			edge2.Freeze();
			// Apex at (5,0) with base from (0,-5) to (0,5), so at angle 0 it points toward +X; the
			// segments are unstroked, so the shape is only filled.
			var figure = new PathFigure() { StartPoint = new Point( 5, 0 ) };
			figure.Segments.Add( edge1 );
			figure.Segments.Add( edge2 );
			figure.Freeze();
			triangle = new PathGeometry();
			triangle.Figures.Add( figure );
			triangle.Freeze();
		}

		#endregion

		public InsertionAdorner( AdornerLayer adornerLayer, UIElement adornedElement )
			: base( adornedElement )
		{
			// Not hit-testable, so it never takes mouse input meant for the element beneath.
			IsHitTestVisible = false;
			this.adornerLayer = adornerLayer;

			if ( this.adornerLayer != null )
				this.adornerLayer.Add( this );
		}

		#region Overrides

		public void Dispose()
		{
			if ( adornerLayer != null )
				adornerLayer.Remove(this);
		}

		protected override void OnRender( DrawingContext drawingContext )
		{
			Point endPoint1, endPoint2;
			GetEndPoints( out endPoint1, out endPoint2 );

			drawingContext.DrawLine( pen, endPoint1, endPoint2 );
			// Positive angles turn clockwise on screen, so 90 at the top end points the apex down
			// and -90 at the bottom end points it up; 0 and 180 point right and left along a
			// horizontal line.
			if ( PanelOrientation == Orientation.Horizontal )
			{
				DrawTriangle( drawingContext, endPoint1, 90 );
				DrawTriangle( drawingContext, endPoint2, -90 );
			}
			else
			{
				DrawTriangle( drawingContext, endPoint1, 0 );
				DrawTriangle( drawingContext, endPoint2, 180 );
			}
		}

		private void DrawTriangle( DrawingContext drawingContext, Point origin, double angle )
		{
			// Translate is pushed first and rotate second, so the triangle turns about its own
			// origin before moving to the end point; both are popped afterwards.
			drawingContext.PushTransform( new TranslateTransform( origin.X, origin.Y ) );
			drawingContext.PushTransform( new RotateTransform( angle ) );

			drawingContext.DrawGeometry( pen.Brush, null, triangle );

			drawingContext.Pop();
			drawingContext.Pop();
		}
		#endregion

		#region Private Members

		private void GetEndPoints( out Point endPoint1, out Point endPoint2 )
		{
			endPoint1 = new Point();
			endPoint2 = new Point();

			// Horizontal gives a vertical line at x = 0, or x = width with InsertAfter; otherwise
			// a horizontal line at y = 0 or y = height. E.g. 100 by 20, vertical, InsertAfter:
			// (0,20) to (100,20).
			double width = AdornedElement.RenderSize.Width;
			double height = AdornedElement.RenderSize.Height;
			if ( PanelOrientation == Orientation.Horizontal )
			{
				endPoint2.Y = ( height );
				if ( InsertAfter )
				{
					endPoint1.X = endPoint2.X = width;
				}
			}
			else
			{
				endPoint2.X = width;
				if ( InsertAfter )
				{
					endPoint1.Y = endPoint2.Y = height;
				}

			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Plain properties, read only when the adorner renders.
		/// </summary>
		public Orientation PanelOrientation
		{
			get;
			set;
		}

		public bool InsertAfter
		{
			get;
			set;
		}

		#endregion
	}
}
