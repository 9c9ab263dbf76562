/*
 * Pairs a Type with the Style meant for it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Tekla.WPF.Selectors
{
	public class StyleDefinition
	{
		#region Public Properties

		public Type Type
		{
			get;
			set;
		}

		public Style Style
		{
			get;
			set;
		}

		#endregion
	}
}
