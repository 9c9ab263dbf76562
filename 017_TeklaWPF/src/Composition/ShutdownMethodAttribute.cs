using System;
using System.ComponentModel.Composition;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Indicates that a method is a shutdown method.
	/// </summary>
	/// <threadsafety static="true" instance="true" />
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	public sealed class ShutdownMethodAttribute : ExportAttribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ShutdownMethodAttribute"/> class.
		/// </summary>
		public ShutdownMethodAttribute()
			: base(typeof(ShutdownMethod).ToString(), typeof(ShutdownMethod))
		{
		}
	}
}
