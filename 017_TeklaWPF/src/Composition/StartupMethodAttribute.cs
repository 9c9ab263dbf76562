using System.ComponentModel.Composition;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Initiates a method during composition
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class StartupMethodAttribute
		: ExportAttribute
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public StartupMethodAttribute()
			: base(typeof(StartupMethod).ToString(), typeof(StartupMethod))
		{
		}
	}
}
