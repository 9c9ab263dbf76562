using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Tekla.WPF.Controls;

namespace Tekla.WPF.Controls
{
	/// <summary>
	/// Custom button that allows a <see cref="ContextMenu"/> for this button using a <see cref="DataTemplate"/>
	/// </summary>
	public class DropDownButton : ToggleButton
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public DropDownButton()
		{
		}

		/// <summary>
		/// Property definition for <see cref="DropDown"/>
		/// </summary>
		public static readonly DependencyProperty DropDownProperty = DependencyProperty.Register("DropDown", typeof(ContextMenu), typeof(DropDownButton), new UIPropertyMetadata(null));

		/// <summary>
		/// Gets or sets the custom <see cref="ContextMenu"/>
		/// </summary>
		public ContextMenu DropDown
		{
			get
			{
				return GetValue(DropDownProperty) as ContextMenu;
			}
			set
			{
				SetValue(DropDownProperty, value);
			}
		}

		/// <summary>
		/// Invoked whenever an unhandled <see cref="E:System.Windows.Controls.Primitives.ButtonBase.Click"/> routed event reaches this class in its route. Implement this method to add class handling for this event.
		/// </summary>
		protected override void OnClick()
		{
			// Base OnClick is not called, so the button never toggles and raises no Click or
			// command. A click only opens the menu.
			if (DropDown != null)
			{
				// The menu is positioned directly below this button.
				DropDown.PlacementTarget = this;
				DropDown.Placement = PlacementMode.Bottom;
				DropDown.IsOpen = true;
			}
		}
	}
}
