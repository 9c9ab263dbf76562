namespace Tekla.WPF.Code
{
	/// <summary>
	/// Compiles snippets into delegates of one shape: Signature is the method's signature and
	/// MethodBody the format whose {0} receives the snippet.
	/// </summary>
	sealed class Compiler<TDelegate>
		where TDelegate : class
	{
		public string Signature { get; set; }

		public string MethodBody { get; set; }

		/// <summary>
		/// Returns null when the snippet does not compile.
		/// </summary>
		public TDelegate Compile( object origin, string snippet )
		{
			return Compiler.Compile<TDelegate>( origin, Signature, MethodBody, snippet );
		}
	}
}
