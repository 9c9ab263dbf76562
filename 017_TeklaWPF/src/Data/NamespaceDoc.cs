using System;

namespace Tekla.WPF.Data
{
	/// <exclude/>
	[Obsolete("This class is used only for namespace documentation.", true)]
	class NamespaceDoc
	{
	}
}
