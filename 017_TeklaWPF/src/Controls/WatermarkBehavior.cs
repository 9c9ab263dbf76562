/*
 * Attached behavior that overlays a watermark adorner on an empty, unfocused control. Setting
 * Watermark creates a behavior instance once the control is loaded. Init subscribes to focus,
 * text, selection and item changes, each of which calls UpdateAdorner to add or remove the adorner
 * according to ShouldShowWatermark. Unloaded undoes those subscriptions and rearms Loaded so a
 * reloaded control gets a fresh instance. For text boxes, TextChanged sets the read-only HasText,
 * whose change notice re-evaluates the adorner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace Tekla.WPF.Controls
{
	public sealed class WatermarkBehavior
	{
		public static readonly DependencyProperty WatermarkProperty =
			DependencyProperty.RegisterAttached( "Watermark", typeof( object ), typeof( WatermarkBehavior ),
			new FrameworkPropertyMetadata( null, OnWatermarkChanged ) );

		/// <summary>
		/// Read-only attached property: only this class can set it, through the key.
		/// </summary>
		private static readonly DependencyPropertyKey HasTextPropertyKey =
			DependencyProperty.RegisterAttachedReadOnly( "HasText", typeof( bool ), typeof( WatermarkBehavior ),
			new UIPropertyMetadata( false ) );

		public static readonly DependencyProperty HasTextProperty = HasTextPropertyKey.DependencyProperty;

		/// <summary>
		/// Shared by all instances; maps each ItemContainerGenerator to its ItemsControl because
		/// ItemsChanged reports the generator as sender. Entries are removed on unload.
		/// </summary>
		static readonly Dictionary<object, ItemsControl> ItemsControls = new Dictionary<object, ItemsControl>();

		readonly Control _control;
		/// <summary>
		/// Created once in Init with the watermark value at that moment.
		/// </summary>
		WatermarkAdorner _watermarkAdorner;

		private WatermarkBehavior( Control control )
		{
			if ( control == null )
				throw new ArgumentNullException( "control" );

			_control = control;
		}

		public static object GetWatermark( DependencyObject d )
		{
			return d.GetValue( WatermarkProperty );
		}

		public static void SetWatermark( DependencyObject d, object value )
		{
			d.SetValue( WatermarkProperty, value );
		}

		/// <summary>
		/// Only Control targets get a behavior; other objects just store the value.
		/// </summary>
		private static void OnWatermarkChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
		{
			Control control = d as Control;
			if ( control != null )
			{
				// Initialize adorner behavior and show watermark immediately.
				if ( control.IsLoaded )
					OnControlLoaded( control, new RoutedEventArgs() );
				// Wait until control is loaded to apply proper behavior.
				else
					control.Loaded += OnControlLoaded;
			}
		}

		public static bool GetHasText( Control obj )
		{
			return ( bool ) obj.GetValue( HasTextProperty );
		}
		private static void SetHasText( Control obj, bool value )
		{
			obj.SetValue( HasTextPropertyKey, value );
		}

		private void Init()
		{
			// The adorner is built before any subscription, so every handler that calls
			// UpdateAdorner has one.
			_watermarkAdorner = new WatermarkAdorner( _control, GetWatermark( _control ) );

			// Update the Adorner's visibility based on events that change its visibility.
			var isFocusedDescriptor = DependencyPropertyDescriptor.FromProperty( UIElement.IsFocusedProperty, typeof( FrameworkElement ) );
			if ( isFocusedDescriptor != null )
				isFocusedDescriptor.AddValueChanged( _control, OnWatermarkStateChanged );
			var isKeyboardFocusedDescriptor = DependencyPropertyDescriptor.FromProperty( UIElement.IsKeyboardFocusedProperty, typeof( FrameworkElement ) );
			if ( isKeyboardFocusedDescriptor != null )
				isKeyboardFocusedDescriptor.AddValueChanged( _control, OnWatermarkStateChanged );
			var isKeyboardFocusWithinDescriptor = DependencyPropertyDescriptor.FromProperty( UIElement.IsKeyboardFocusWithinProperty, typeof( FrameworkElement ) );
			if ( isKeyboardFocusWithinDescriptor != null )
				isKeyboardFocusWithinDescriptor.AddValueChanged( _control, OnWatermarkStateChanged );

			// ComboBox text and selection; ShouldShowWatermark needs all three empty.
			var textDescriptor = DependencyPropertyDescriptor.FromProperty( ComboBox.TextProperty, typeof( ComboBox ) );
			if ( textDescriptor != null )
				textDescriptor.AddValueChanged( _control , OnWatermarkStateChanged );
			var selectedIndexDescriptor = DependencyPropertyDescriptor.FromProperty( Selector.SelectedIndexProperty, typeof( ComboBox ) );
			if ( selectedIndexDescriptor != null )
				selectedIndexDescriptor.AddValueChanged( _control , OnWatermarkStateChanged );
			var selectedItemDescriptor = DependencyPropertyDescriptor.FromProperty( Selector.SelectedItemProperty, typeof( ComboBox ) );
			if ( selectedItemDescriptor != null )
				selectedItemDescriptor.AddValueChanged( _control , OnWatermarkStateChanged );
			// HasText only changes when TextChanged flips it between empty and non-empty, so
			// typing further characters does not re-run UpdateAdorner.
			var hasTextDescriptor = DependencyPropertyDescriptor.FromProperty( HasTextProperty, typeof( TextBoxBase ) );
			if ( hasTextDescriptor != null )
				hasTextDescriptor.AddValueChanged( _control, OnWatermarkStateChanged );

			// Listen out for TextBox-specific events.
			_control.DragEnter += OnTextBoxDragEnter;
			_control.DragLeave += OnTextBoxDragLeave;
			_control.Unloaded += OnControlUnloaded;

			TextBoxBase textBox = _control as TextBoxBase;
			if ( textBox != null )
			{
				textBox.TextChanged += OnTextBoxTextChanged;
			}

			// Listen out for items-specific events.
			ItemsControl itemsControl = _control as ItemsControl;
			// ComboBox is an ItemsControl but is left out here; its watermark follows text and
			// selection, not item count.
			if ( itemsControl != null && !( itemsControl is ComboBox ) )
			{
				itemsControl.ItemContainerGenerator.ItemsChanged += ItemsChanged;
				ItemsControls[ itemsControl.ItemContainerGenerator ] = itemsControl;

				// Listen to when ItemsSource is set to update adorned control.
				var dpd = DependencyPropertyDescriptor.FromProperty( ItemsControl.ItemsSourceProperty, itemsControl.GetType() );
				// Reacts when ItemsSource itself is replaced.
				dpd.AddValueChanged( itemsControl, ItemsSourceChanged );
			}

			// Sets the initial state without waiting for an event.
			UpdateAdorner();
		}

		private static bool ShouldShowWatermark( Control c )
		{
			// Any kind of focus hides the watermark, whatever the content.
			if ( c.IsFocused || c.IsKeyboardFocused || c.IsKeyboardFocusWithin )
				return false;

			// ComboBox is tested before ItemsControl because it is also one; it counts as empty
			// only with no text, index -1 and no selected item.
			ComboBox comboBox = c as ComboBox;
			if ( comboBox != null )
				return string.IsNullOrEmpty( comboBox.Text ) && comboBox.SelectedIndex == -1 && comboBox.SelectedItem == null;

			// Only TextBox is checked; other TextBoxBase types and plain controls reach the final
			// false.
			var textBox = c as TextBox;
			if ( textBox != null )
				return String.IsNullOrEmpty( textBox.Text );

			ItemsControl itemsControl = c as ItemsControl;
			if ( itemsControl != null )
				return itemsControl.Items.Count == 0;

			return false;
		}

		private void UpdateAdorner()
		{
			// Show Adorner if needed.
			if ( ShouldShowWatermark( _control ) )
				_control.TryAddAdorner( _watermarkAdorner );
			// Get rid of Adorner if watermark is not shown.
			else
				_control.TryRemoveAdorners<WatermarkAdorner>();
		}

		private static void OnControlLoaded( object sender, RoutedEventArgs e )
		{
			// Each load builds a new instance; the subscriptions made in Init keep it referenced
			// from the control.
			Control control = ( Control ) sender;
			var behavior = new WatermarkBehavior( control );
			behavior.Init();
		}

		private void OnWatermarkStateChanged( object sender, EventArgs e )
		{
			UpdateAdorner();
		}

		private void RemoveValueChanged( DependencyProperty property, Type targetType )
		{
			var descriptor = DependencyPropertyDescriptor.FromProperty( property, targetType );
			if ( descriptor != null )
				descriptor.RemoveValueChanged( _control, OnWatermarkStateChanged );
		}

		private void OnControlUnloaded( object sender, RoutedEventArgs e )
		{
			// Detaches everything Init attached, through the same descriptors, so this instance
			// stops reacting once the control leaves the tree.
			_control.Unloaded -= OnControlUnloaded;
			RemoveValueChanged( UIElement.IsFocusedProperty, typeof( FrameworkElement ) );
			RemoveValueChanged( UIElement.IsKeyboardFocusedProperty, typeof( FrameworkElement ) );
			RemoveValueChanged( UIElement.IsKeyboardFocusWithinProperty, typeof( FrameworkElement ) );
			RemoveValueChanged( ComboBox.TextProperty, typeof( ComboBox ) );
			RemoveValueChanged( Selector.SelectedIndexProperty, typeof( ComboBox ) );
			RemoveValueChanged( Selector.SelectedItemProperty, typeof( ComboBox ) );
			RemoveValueChanged( HasTextProperty, typeof( TextBoxBase ) );
			_control.DragEnter -= OnTextBoxDragEnter;
			_control.DragLeave -= OnTextBoxDragLeave;
			TextBoxBase textBox = _control as TextBoxBase;
			if ( textBox != null )
				textBox.TextChanged -= OnTextBoxTextChanged;
			ItemsControl itemsControl = _control as ItemsControl;
			if ( itemsControl != null && !( itemsControl is ComboBox ) )
			{
				itemsControl.ItemContainerGenerator.ItemsChanged -= ItemsChanged;
				ItemsControls.Remove( itemsControl.ItemContainerGenerator );
				var dpd = DependencyPropertyDescriptor.FromProperty( ItemsControl.ItemsSourceProperty, itemsControl.GetType() );
				dpd.RemoveValueChanged( itemsControl, ItemsSourceChanged );
			}
			// Rebuilds the behavior when the control is loaded again.
			_control.Loaded -= OnControlLoaded;
			// Removing first avoids a second copy when the handler from OnWatermarkChanged is
			// still attached.
			_control.Loaded += OnControlLoaded;
		}

		private void OnTextBoxDragLeave( object sender, DragEventArgs e )
		{
			UpdateAdorner();
		}

		private void OnTextBoxDragEnter( object sender, DragEventArgs e )
		{
			// Hides the watermark while something is dragged over the control; DragLeave
			// re-evaluates.
			_control.TryRemoveAdorners<WatermarkAdorner>();
		}

		private void OnTextBoxTextChanged( object sender, TextChangedEventArgs e )
		{
			TextBox textBox = _control as TextBox;
			if ( textBox != null )
			{
				// Only TextBox text is read, though the handler is attached to any TextBoxBase.
				bool hasText = !String.IsNullOrEmpty( textBox.Text );
				SetHasText( _control, hasText );
			}
		}

		private void ItemsSourceChanged( object sender, EventArgs e )
		{
			ItemsControl itemsControl = ( ItemsControl ) sender;
			// A null ItemsSource adds the adorner directly, skipping the focus check in
			// ShouldShowWatermark.
			if ( itemsControl.ItemsSource != null )
				UpdateAdorner();
			else
				_control.TryAddAdorner( _watermarkAdorner );
		}

		private void ItemsChanged( object sender, ItemsChangedEventArgs e )
		{
			ItemsControl itemsControl;
			// Ignores generators not registered by a loaded behavior.
			if ( ItemsControls.TryGetValue( sender, out itemsControl ) )
			{
				UpdateAdorner();
			}
		}
	}
}
