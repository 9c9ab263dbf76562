using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Tekla.Reviewer.ViewModel.Projects
{
	/// <summary>
	/// What failed while projects were imported or opened, kept until it can be shown to the user.
	/// </summary>
	[Export]
	public sealed class ProjectLoadImportErrors
	{
		private const string Caption = "Projects";
		private readonly List<string> _errors = new List<string>();

		[Import]
		public IMessageService MessageService { get; set; }

		internal void Add(string fileName, string error)
		{
			_errors.Add(String.Format("{0}: {1}", fileName, error));
		}

		/// <summary>
		/// Shows every error kept, in one message, and forgets them.
		/// </summary>
		public void ShowAllProjectErrorsAndClear()
		{
			if (_errors.Count == 0)
			{
				return;
			}

			MessageService.ShowMessage(Caption, String.Join(Environment.NewLine, _errors));
			_errors.Clear();
		}
	}
}
