using System;
using System.ComponentModel.Composition;

namespace Tekla.WPF.Composition
{
	/// <summary>
	/// Imports every object exported under the contract name <see cref="ContractName"/>, so that
	/// the parts exporting it are created with the container.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false, Inherited = false)]
	public sealed class ImportSystemComponentsAttribute : ImportManyAttribute
	{
		public const string ContractName = "Tekla.WPF.Composition.SystemComponent";

		public ImportSystemComponentsAttribute()
			: base(ContractName, typeof(object))
		{
		}
	}
}
