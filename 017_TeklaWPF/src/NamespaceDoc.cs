/*
 * An empty class marked obsolete as an error, so any use fails to compile.
 */
using System;
using System.Runtime.CompilerServices;

namespace Tekla.WPF
{
  [Obsolete("This class is used only for namespace documentation.", true)]
  class NamespaceDoc { }
}
