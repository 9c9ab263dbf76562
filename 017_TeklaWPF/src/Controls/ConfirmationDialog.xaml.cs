/*
 * Shows this control as the content of its own modal window and reports which button was pressed.
 * ShowDialog sets the message, picks a style from the requested button set if none is already set,
 * builds the window and blocks until it closes. Applying the template finds the optional named
 * buttons and hooks their Click events. Each handler writes _result and closes _window, and
 * ShowDialog then returns that value, so these two fields are the state that links the buttons to
 * the caller.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using System.Windows.Markup;

namespace Tekla.WPF.Controls
{
	/// <summary>
	/// Confirmation dialog control that is shown in its own window and 
	/// returns the button the user chose.
	/// </summary>
	[Description("Confirmation dialog.")]
	[Category("Controls")]
	[TemplatePart(Name = "PART_OkAllButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_NoAllButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_NoButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_OkButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_CancelButton", Type = typeof(Button))]
	[TemplatePart(Name = "PART_YesButton", Type = typeof(Button))]
	public class ConfirmationDialog : Control
	{
		#region FIELDS/PROPERTIES

		/// <summary>
		/// Typed as object so the template can present any content, though ShowDialog always
		/// assigns a string.
		/// </summary>
		public static readonly DependencyProperty MessageTextProperty = DependencyProperty.Register(
			"MessageText", typeof(object), typeof(ConfirmationDialog), new PropertyMetadata());

		#endregion

		#region CTOR

		static ConfirmationDialog()
		{
			// Uses this type as the default style key, so a theme style keyed by
			// ConfirmationDialog applies when no explicit Style is set.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ConfirmationDialog), new FrameworkPropertyMetadata(typeof(ConfirmationDialog)));
		}

		#endregion

		#region Dependency Properties

		public object MessageText
		{
			get { return this.GetValue(MessageTextProperty); }
			set { this.SetValue(MessageTextProperty, value); }
		}

		#endregion

		#region Overrides

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Every part is optional. When a style's template lacks a part, its field stays null
			// and that button is simply not wired, so a style can show only the buttons it needs.
			_okButton = Template.FindName("PART_OkButton", this) as Button;
			if (_okButton != null)
			{
				_okButton.Click += HandleOkButtonClick;
			}

			_noButton = Template.FindName("PART_NoButton", this) as Button;
			if (_noButton != null)
			{
				_noButton.Click += HandleNoButtonClick;
			}

			_cancelButton = Template.FindName("PART_CancelButton", this) as Button;
			if (_cancelButton != null)
			{
				_cancelButton.Click += HandleCancelButtonClick;
			}

			_okAllButton = Template.FindName("PART_OkAllButton", this) as Button;
			if (_okAllButton != null)
			{
				_okAllButton.Click += HandleOkAllButtonClick;
			}

			_noAllButton = Template.FindName("PART_NoAllButton", this) as Button;
			if (_noAllButton != null)
			{
				_noAllButton.Click += HandleNoAllButtonClick;
			}

			_yesButton = Template.FindName("PART_YesButton", this) as Button;
			if (_yesButton != null)
			{
				_yesButton.Click += HandleYesButtonClick;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Setting Source loads the dictionary at once from the relative pack path. A load failure
		/// is rethrown as ArgumentException naming source, and an entry that cannot be cast to
		/// Style is rethrown as ArgumentException naming styleKey.
		/// </summary>
		public bool SetStyle(string styleKey, string source)
		{
			var resources = new ResourceDictionary();
			try
			{
				resources.Source = new Uri(source, UriKind.Relative);
			}
			catch (Exception ex)
			{
				throw new ArgumentException("source", ex);
			}

			try
			{
				Style = (Style)resources[styleKey];
			}
			catch (Exception ex)
			{
				throw new ArgumentException("styleKey", ex);
			}

			return true;
		}
	
		public ConfirmationDialogResults ShowDialog(string messageText)
		{
			// Both shorter overloads fall back to the OkCancel button set, and this one also
			// leaves the window title empty.
			return ShowDialog(string.Empty, messageText, ConfirmationDialogButtons.OkCancel);
		}

		public ConfirmationDialogResults ShowDialog(string headerText, string messageText)
		{
			return ShowDialog(headerText, messageText, ConfirmationDialogButtons.OkCancel);
		}

		public ConfirmationDialogResults ShowDialog(string headerText, string messageText, ConfirmationDialogButtons buttons)
		{
			MessageText = messageText;

			// A style that is already set, whether by SetStyle or by the caller, is kept.
			// Otherwise the style follows the button set, and any value not listed falls back to
			// OkCancel.
			if (Style == null)
			{
				switch (buttons)
				{
					case ConfirmationDialogButtons.Ok:
						SetStyle("ConfirmationDialogOkStyle", "/Tekla.WPF;component/Themes/Generic/ConfirmationDialogOk.xaml");
						break;

					case ConfirmationDialogButtons.YesNoCancel:
						SetStyle("ConfirmationDialogYesNoStyle", "/Tekla.WPF;component/Themes/Generic/ConfirmationDialogYesNo.xaml");
						break;

					case ConfirmationDialogButtons.YesNoAllCancel:
						SetStyle("ConfirmationDialogYesNoAllStyle", "Tekla.WPF;component/Themes/Generic/ConfirmationDialogYesNoAll.xaml");
						break;

					default:
						SetStyle("ConfirmationDialogOkCancelStyle", "/Tekla.WPF;component/Themes/Generic/ConfirmationDialogOkCancel.xaml");
						break;
				}
			}

			var owner = default(Window);
			var startPosition = WindowStartupLocation.CenterScreen;
			// The main window becomes the owner only when it exists and is visible, so the dialog
			// centres over it. Otherwise the dialog has no owner and centres on the screen.
			if (Application.Current != null &&
				Application.Current.MainWindow != null &&
				Application.Current.MainWindow.IsVisible)
			{
				owner = Application.Current.MainWindow;
				startPosition = WindowStartupLocation.CenterOwner;
			}

			// A new window is built on every call with this control as its content. Its template
			// is applied when the window lays it out, and that is when OnApplyTemplate wires the
			// buttons.
			_window = new Window
			{
				SizeToContent = SizeToContent.WidthAndHeight,
				Title = headerText,
				Content = this,
				Owner = owner,
				WindowStartupLocation = startPosition,
				ResizeMode = ResizeMode.NoResize
			};

			// Resetting the result here means that closing the window without a button, such as
			// from the title bar, reports Cancel and never an earlier call's result.
			_result = ConfirmationDialogResults.Cancel;

			// Window.ShowDialog blocks until the window closes, so the _result read next is the
			// value stored by whichever handler closed it.
			_window.ShowDialog();
			
			return _result;
		}

		#endregion

		#region Button Handlers

		/// <summary>
		/// Each handler stores its result before closing the window, so the blocked ShowDialog
		/// returns that value.
		/// </summary>
		private void HandleOkButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.Yes;
			_window.Close();
		}

		private void HandleNoButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.No;
			_window.Close();
		}

		private void HandleCancelButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.Cancel;
			_window.Close();
		}

		private void HandleOkAllButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.YesToAll;
			_window.Close();
		}

		private void HandleNoAllButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.NoToAll;
			_window.Close();
		}

		private void HandleYesButtonClick(object sender, RoutedEventArgs e)
		{
			_result = ConfirmationDialogResults.Yes;
			_window.Close();
		}

		#endregion

		#region private members
		/// <summary>
		/// Reference to the confirmation window.
		/// </summary>
		private Window _window;

		/// <summary>
		/// Reference to the confirmation dialog's Ok Button.
		/// </summary>
		private Button _okButton;

		/// <summary>
		/// Reference to the confirmation dialog's Yes Button.
		/// </summary>
		private Button _yesButton;

		/// <summary>
		/// Reference to the confirmation dialog's No Button.
		/// </summary>
		private Button _noButton;

		/// <summary>
		/// Reference to the confirmation dialog's Cancel Button
		/// </summary>
		private Button _cancelButton;

		/// <summary>
		/// Reference to the confirmation dialog's Ok To All button.
		/// </summary>
		private Button _okAllButton;

		/// <summary>
		/// Reference to the confirmation dialog's No To All Button.
		/// </summary>
		private Button _noAllButton;

		private ConfirmationDialogResults _result = ConfirmationDialogResults.Cancel;
		#endregion
	}
}
