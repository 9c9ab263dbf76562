/*
 * Compiles a C# method body at runtime into an in-memory assembly and returns its single static
 * method as a delegate. Compile wraps the snippet in a generated static class with a unique name.
 * It builds that class with the one provider and reference list prepared by the static
 * constructor, and sends the snippet and diagnostics to DebugOutput when any arise. It then takes
 * the method out through the extension helpers.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Xaml;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;

namespace Tekla.WPF.Code
{
	static class Extensions
	{
		/// <summary>
		/// Turns the assembly's escaped code base URI into a local file path, or returns null if it
		/// is not an absolute URI.
		/// </summary>
		public static string GetReferencePath( this Assembly assembly )
		{
			var result = default( string );
			System.Uri uri;

			if ( System.Uri.TryCreate( assembly.EscapedCodeBase, System.UriKind.Absolute, out uri ) )
				result = uri.LocalPath;

			return result;
		}

		public static MethodInfo GetSnippetMethod( this Assembly assembly )
		{
			// Single throws unless the assembly exports exactly one type with exactly one public
			// static method, which holds for the class Compile generates.
			return assembly.GetExportedTypes().Single().GetMethods( BindingFlags.Static | BindingFlags.Public ).Single();
		}

		public static TDelegate AsDelegate<TDelegate>( this MethodInfo methodInfo ) where TDelegate : class
		{
			// A null method yields null; otherwise the method is bound as a static delegate with
			// no target.
			return methodInfo != null ?
				System.Delegate.CreateDelegate( typeof( TDelegate ), firstArgument: null, method: methodInfo ) as TDelegate : null;
		}
	}

	static class Compiler
	{
		/// <summary>
		/// Incremented atomically so concurrent compilations get distinct class names.
		/// </summary>
		static int identifierCount;
		static readonly CompilerParameters compilerParameters;
		static readonly CSharpCodeProvider codeProvider;

		static Compiler( )
		{
			codeProvider = new CSharpCodeProvider( );

			var libraries = new[]
			{
				typeof( System.Uri ),
				typeof ( System.Xml.XmlDocument ),
				typeof ( System.Xml.Linq.XDocument ),
				typeof ( System.Dynamic.DynamicObject ),
				typeof ( RuntimeBinderException ),
				typeof ( System.Xaml.XamlLanguage ),
				typeof ( System.Windows.DependencyObject ),
				typeof ( System.Windows.FrameworkElement ),
				typeof ( System.Windows.UIElement ),
			};

			// References are the file paths of the assemblies defining these types, so generated
			// code can use them without further setup.
			compilerParameters = new CompilerParameters( System.Array.ConvertAll( libraries, i => Assembly.GetAssembly( i ).GetReferencePath( ) ) )
			{
				CompilerOptions = "/optimize",
				GenerateExecutable = false,
				GenerateInMemory = true,
				WarningLevel = 4,
			};
		}

		public static TDelegate Compile<TDelegate>( object origin, string signature, string methodBody, string snippet )
			where TDelegate : class
		{
			const string format =
@"
				using System;
				using System.Collections.Generic;
				using System.ComponentModel;
				using System.Globalization;
				using System.Linq;
				using System.Text;
				using System.Windows;
				using System.Xml;
				using System.Xml.Linq;

				public static class {0} {{
					public static {1} {{
						{2}
					}}
				}}";
			// methodBody is itself a format string whose {0} receives the snippet, so literal
			// braces in it must be doubled; signature follows "public static", so it must hold
			// return type, name and parameter list.
			var code = string.Format( format, NewIdentifier( ), signature, string.Format( methodBody, snippet ) );
			var compileUnit = new CodeSnippetCompileUnit( code );
			var compileResults = codeProvider.CompileAssemblyFromDom( compilerParameters, compileUnit );

			// Errors also counts warnings, so a snippet with only warnings is still written out
			// and still compiled into a delegate.
			if ( compileResults.Errors.Count > 0 )
			{
				foreach ( var lineContent in snippet.Split( '\n' ) )
					DebugOutput.WriteLine( origin, lineContent );

				foreach ( CompilerError error in compileResults.Errors )
				{
					if ( error.IsWarning )
						DebugOutput.WriteLine( origin, "Compiler warning: {0}", error.ErrorText );
					else
						DebugOutput.WriteLine( origin, "Compiler error: {0}", error.ErrorText );
				}
			}

			return compileResults.Errors.HasErrors ?
				default( TDelegate ) : compileResults.CompiledAssembly.GetSnippetMethod( ).AsDelegate<TDelegate>( );
		}

		static string NewIdentifier( )
		{
			// Takes the low 16 bits of the clock ticks plus the counter, both in hex; e.g. ticks
			// ending 0x1A2B and count 3 give XamlCode_1A2B_3.
			return string.Format( "XamlCode_{0:X}_{1:X}", System.DateTime.Now.Ticks & 0xffff, Interlocked.Increment( ref identifierCount ) );
		}
	}
}
