using System;
using System.ComponentModel.Composition;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Imports every method exported with <see cref="StartupMethodAttribute"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
	public sealed class ImportStartupMethodsAttribute : ImportManyAttribute
	{
		/// <summary>
		/// The contract name is the delegate's full type name, which exports must use to match.
		/// </summary>
		public ImportStartupMethodsAttribute()
			: base(typeof(StartupMethod).ToString(), typeof(StartupMethod))
		{
		}
	}
}
