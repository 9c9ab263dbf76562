using System.Diagnostics;

namespace Tekla
{
    /// <summary>
    ///   The Debug class provides common debug methods for our purposes. 
    /// </summary>
    public static class DebugOutput
    {
        #region Debug methods

        /// <summary>
        ///   Show's the <paramref name = "line" /> with log call and origin.
        /// </summary>
        /// <param name = "origin">The object or type who called about this debug print.</param>
        /// <param name = "line">Text to print.</param>
        public static void WriteLine(object origin, string line)
        {
            // A string origin is printed as itself, any other object by its type name, e.g. "[Foo]
            // text".
            if (origin != null)
                Trace.WriteLine(string.Format("[{0}] {1}", (origin is string) ? origin : origin.GetType().Name, line));
            else
                Trace.WriteLine(line);
        }

        /// <summary>
        ///   Show's the message composed of <paramref name = "format" /> and <paramref name = "arguments" /> with log call and origin.
        /// </summary>
        /// <param name = "origin">The object or type who called about this debug print.</param>
        public static void WriteLine(object origin, string format, params object[] arguments)
        {
            // The message is formatted here, so braces in a literal message must be escaped even
            // when no arguments are given.
            WriteLine(origin, string.Format(format, arguments));
        }

        /// <summary>
        /// Writes method name and a name/value pair, e.g. UpdateBoundariesDebugPrint() : IsItemDirectlyFinished[0] = false.
        /// </summary>
        public static void WriteNameAndValueLine(object origin, string method, string name, object value)
        {
            // Strings are quoted so empty or space-padded values stay visible; null prints as the
            // word null.
            if (value is string)
            {
                WriteLine(origin, "{0} : {1} = '{2}'", method, name, value);
            }
            else
            {
                WriteLine(origin, "{0} : {1} = {2}", method, name, value ?? "null");
            }
        }

        /// <summary>
        /// Writes method name and a name/values line, e.g. UpdateBoundariesDebugPrint() : IsItemDirectlyFinished[0] = false.
        /// </summary>
        public static void WriteNameAndValueLine(object origin, string method, string name, object[] values)
        {
            if (values == null)
            {
                WriteLine(origin, "{0} : {1} = null", method, name);
            }
            else
            {

                // One line is written per element, e.g. name[0] = 1 then name[1] = 'a'.
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] is string)
                    {
                        WriteLine(origin, "{0} : {1}[{2}] = '{3}'", method, name, i, values[i]);
                    }
                    else
                    {
                        WriteLine(origin, "{0} : {1}[{2}] = {3}", method, name, i, values[i] ?? "null");
                    }
                }
            }
        }
        #endregion
    }
}
