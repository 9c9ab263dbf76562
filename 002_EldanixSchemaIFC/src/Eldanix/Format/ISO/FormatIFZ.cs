/*
 * Reads a zipped STEP exchange file. Load opens the archive at URL, takes the first .ifc entry and
 * hands its whole text to Read. Read drives the nested StepParser through the header section,
 * making a header record for each keyword that names an SHeader class. It then reads each DATA
 * section, creating an empty entity for every record whose keyword is in the cached Entities map.
 * Only after the whole file is parsed does it check references and fill each entity through Assign
 * and Convert, so forward references resolve. Connect stands apart and only sets Status from an
 * HTTP answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Eldanix.Data;
using Eldanix.Schema;

namespace Eldanix.Format.ISO
{
    /// <summary>
    /// The compressed ISO-10303-21 format: a ZIP archive holding the STEP file and the files it refers to.
    /// Reads the header records and the instances of the schema this assembly defines, and finds the root of
    /// the type the format's [FormatInfo] names. A format with no extension reaches its files through a web
    /// service; Connect asks that service for its status.
    /// </summary>
    public abstract class FormatIFZ
    {
        /// <summary>
        /// Filled once by the first use of Entities, then shared by every instance of every
        /// subclass.
        /// </summary>
        static Dictionary<string, Type> s_entities;

        /// <summary>The file to read, or the address of the service.</summary>
        public string URL { get; set; }

        /// <summary>The answer of the service to the last Connect.</summary>
        public ConnectionStatus Status { get; private set; }

        /// <summary>The header records read (FILE_DESCRIPTION, FILE_NAME, FILE_SCHEMA), in file order.</summary>
        public IList<SHeader> Headers { get; private set; }

        /// <summary>The instance of the format's root type read from the file.</summary>
        public object Target { get; private set; }

        /// <summary>
        /// Asks the service at URL for its status. An answer of the service sets Status to its HTTP code; a
        /// service that can't be reached throws a WebException.
        /// </summary>
        public void Connect()
        {
            // Reset first, so that when GetResponse throws without an HTTP answer, Status reads
            // None rather than the answer to an earlier call.
            Status = ConnectionStatus.None;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            try
            {
                // A successful answer such as 200 becomes Status as its numeric code, and
                // disposing the response frees the connection.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    Status = (ConnectionStatus)(int)response.StatusCode;
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                // GetResponse throws for error codes such as 404, but the attached response still
                // carries the code, so it becomes Status. Failures with no HTTP response are not
                // caught and leave the call.
                Status = (ConnectionStatus)(int)((HttpWebResponse)e.Response).StatusCode;
                // The error response is outside any using block, so it is closed here.
                e.Response.Close();
            }
        }

        /// <summary>
        /// Reads the STEP file of the archive at URL. A file that breaks the exchange structure (the message names
        /// the line), or that holds no instance of the root type, throws an InvalidDataException.
        /// </summary>
        public void Load()
        {
            // ZipFile.OpenRead takes a file path, so Load needs URL to name a local archive rather
            // than a web address.
            using (ZipArchive archive = ZipFile.OpenRead(URL))
            {
                // Only the first matching entry is read, with the case of the name ignored:
                // "model/House.IFC" matches. All other entries are ignored.
                ZipArchiveEntry entry = archive.Entries.FirstOrDefault(e => e.FullName.EndsWith(".ifc", StringComparison.OrdinalIgnoreCase));
                if (entry == null)
                    throw new InvalidDataException("The archive holds no .ifc file.");
                // The entry is read whole into one string because StepParser works over the full
                // text by index.
                using (StreamReader reader = new StreamReader(entry.Open()))
                    Read(reader.ReadToEnd());
            }
        }

        void Read(string text)
        {
            // GetType() is the concrete subclass, which must carry [FormatInfo]. Its Type is the
            // class whose first instance becomes Target.
            Type root = ((FormatInfoAttribute)Attribute.GetCustomAttribute(GetType(), typeof(FormatInfoAttribute))).Type;
            StepParser parser = new StepParser(text);
            // The file must open with ISO-10303-21; then HEADER; and white space or comments may
            // come between the tokens.
            parser.Expect("ISO-10303-21");
            parser.Expect(";");
            parser.Expect("HEADER");
            parser.Expect(";");
            List<SHeader> headers = new List<SHeader>();
            while (!parser.Accept("ENDSEC"))
            {
                string name = parser.Keyword();
                List<object> values = parser.Parameters();
                parser.Expect(";");
                // A header keyword maps to the class of the same name in SHeader's namespace:
                // FILE_NAME finds <namespace>.FILE_NAME. A keyword with no such class, or one not
                // derived from SHeader, is parsed and dropped.
                Type type = typeof(SHeader).Assembly.GetType(typeof(SHeader).Namespace + "." + name);
                if (type == null || !type.IsSubclassOf(typeof(SHeader)))
                    continue;
                // No constructor runs, so every field keeps its default until Assign sets it.
                SHeader header = (SHeader)FormatterServices.GetUninitializedObject(type);
                // With no instance table, any reference in a header value fails to convert and
                // leaves its field unset.
                Assign(header, values, null);
                headers.Add(header);
            }
            // This is the semicolon after the header's ENDSEC.
            parser.Expect(";");

            // Each instance is made first and filled once all are known, as references may point forward.
            // Instances of types the schema doesn't define are skipped; references to them leave fields unset.
            HashSet<long> defined = new HashSet<long>();
            // defined holds every instance name seen, skipped ones included, while instances holds
            // only the entities actually made. A reference to a skipped record therefore passes
            // the check below but leaves its field unset.
            Dictionary<long, SEntity> instances = new Dictionary<long, SEntity>();
            // Each tuple keeps the new entity, its raw parameters and the record's first line, so
            // the second pass can fill it and name the line in errors.
            List<Tuple<SEntity, List<object>, int>> read = new List<Tuple<SEntity, List<object>, int>>();
            // Several DATA sections may follow one another. The loop stops at the first token that
            // isn't DATA, which must then be END-ISO-10303-21.
            while (parser.Accept("DATA"))
            {
                // DATA may carry a parenthesised parameter list before its semicolon, which is
                // read and discarded.
                if (!parser.Accept(";"))
                {
                    parser.Parameters();
                    parser.Expect(";");
                }
                while (!parser.Accept("ENDSEC"))
                {
                    // The line is taken before the instance name so errors point at where the
                    // record starts.
                    int line = parser.Line;
                    long id = parser.Id();
                    parser.Expect("=");
                    // The second #12 in a file throws, naming the line of that second record.
                    if (!defined.Add(id))
                        throw new InvalidDataException(string.Format("Line {0}: #{1} is defined twice.", line, id));
                    // Its parts are parsed only to move past them, and its name stays in defined.
                    if (parser.Accept("("))
                    {
                        // A complex instance, of several entity types together: the schema defines none.
                        while (!parser.Accept(")"))
                        {
                            parser.Keyword();
                            parser.Parameters();
                        }
                        parser.Expect(";");
                        continue;
                    }
                    string name = parser.Keyword();
                    List<object> values = parser.Parameters();
                    parser.Expect(";");
                    Type type;
                    // Keyword() upper-cases, so IfcWall and IFCWALL both find the IFCWALL key.
                    // Unknown types are skipped after parsing.
                    if (!Entities.TryGetValue(name, out type))
                        continue;
                    SEntity entity = (SEntity)FormatterServices.GetUninitializedObject(type);
                    // This Add can't meet a duplicate key, because defined has already rejected
                    // repeated names.
                    instances.Add(id, entity);
                    read.Add(Tuple.Create(entity, values, line));
                }
                parser.Expect(";");
            }
            parser.Expect("END-ISO-10303-21");
            parser.Expect(";");

            // This second pass runs once every record is known, so a reference to a later record
            // such as #90 from #3 still resolves.
            foreach (Tuple<SEntity, List<object>, int> r in read)
            {
                // Every reference nested anywhere in the record's values must name some record in
                // the file, or the load fails at this record's line.
                foreach (long reference in References(r.Item2))
                    if (!defined.Contains(reference))
                        throw new InvalidDataException(string.Format("Line {0}: #{1} is not defined.", r.Item3, reference));
                Assign(r.Item1, r.Item2, instances);
            }

            // The first entity in file order whose class is root or derives from it.
            object target = read.Select(r => r.Item1).FirstOrDefault(e => root.IsInstanceOfType(e));
            if (target == null)
                throw new InvalidDataException("The file holds no " + root.Name + ".");
            // Both are set only after every check has passed, so a Load that throws leaves the
            // values of the last successful one.
            Headers = headers;
            Target = target;
        }

        /// <summary>The entities of the schema by their names in capitals, as STEP files write them.</summary>
        static Dictionary<string, Type> Entities
        {
            get
            {
                // Built by scanning SEntity's assembly, keeping only concrete SEntity subclasses
                // in the IFC namespace. When two types share an upper-case name, the first one met
                // keeps the key.
                if (s_entities == null)
                {
                    Dictionary<string, Type> entities = new Dictionary<string, Type>();
                    foreach (Type type in typeof(SEntity).Assembly.GetTypes())
                        if (type.Namespace == "Eldanix.Schema.IFC" && !type.IsAbstract && type.IsSubclassOf(typeof(SEntity)) && !entities.ContainsKey(type.Name.ToUpperInvariant()))
                            entities.Add(type.Name.ToUpperInvariant(), type);
                    s_entities = entities;
                }
                return s_entities;
            }
        }

        /// <summary>
        /// Walks values depth-first. Strings are excluded although they enumerate chars.
        /// (#1,(#2,IFCLABEL('a')),#3) yields 1, 2, 3.
        /// </summary>
        static IEnumerable<long> References(IEnumerable values)
        {
            foreach (object value in values)
            {
                if (value is StepReference)
                    yield return ((StepReference)value).Id;
                else if (value is IEnumerable && !(value is string))
                    foreach (long id in References((IEnumerable)value))
                        yield return id;
                else if (value is StepTyped)
                    foreach (long id in References(new[] { ((StepTyped)value).Value }))
                        yield return id;
            }
        }

        /// <summary>
        /// Sets the record's attributes, in the order the schema gives them (base class first, then each
        /// class's data members by order), from the values of its STEP record. A value that doesn't fit its
        /// field, such as a reference to an instance the schema doesn't define, leaves the field unset.
        /// </summary>
        static void Assign(SRecord record, List<object> values, Dictionary<long, SEntity> instances)
        {
            // Climbing from the runtime class to SRecord and inserting each level's fields at the
            // front puts base-class fields first. For C : B : SRecord, B's fields by Order come
            // before C's. Fields without DataMember take no position.
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type type = record.GetType(); type != typeof(SRecord); type = type.BaseType)
                fields.InsertRange(0, type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(f => f.IsDefined(typeof(DataMemberAttribute), false))
                    .OrderBy(f => ((DataMemberAttribute)f.GetCustomAttributes(typeof(DataMemberAttribute), false)[0]).Order));
            // The i-th value goes to the i-th field. Surplus values or fields are ignored, and a
            // value that fails to convert still uses up its position.
            for (int i = 0; i < fields.Count && i < values.Count; i++)
            {
                object value;
                if (Convert(values[i], fields[i].FieldType, instances, out value))
                    fields[i].SetValue(record, value);
            }
        }

        static bool Convert(object value, Type type, Dictionary<long, SEntity> instances, out object result)
        {
            // Every failing path returns with result still null.
            result = null;
            // Only the inner value of a typed parameter is used. Its type keyword is never
            // compared with the field's type.
            if (value is StepTyped)
                value = ((StepTyped)value).Value;
            Type underlying = Nullable.GetUnderlyingType(type);
            // '$' and '*' leave a field empty, as does the unknown of a logical.
            if (value == null || value is StepDerived || underlying == typeof(bool) && value is StepEnumeration && ((StepEnumeration)value).Name == "U")
                return !type.IsValueType || underlying != null;
            if (underlying != null)
                type = underlying;

            // This needs the instance table and a matching class: #5 read as IfcSlab into an
            // IfcWall field fails.
            if (value is StepReference)
            {
                SEntity entity;
                if (instances == null || !instances.TryGetValue(((StepReference)value).Id, out entity) || !type.IsInstanceOfType(entity))
                    return false;
                result = entity;
                return true;
            }
            if (value is List<object>)
            {
                // Only arrays and List<T> take a list. Each item is converted to T, the array's
                // element type or the list's type argument.
                Type element = type.IsArray ? type.GetElementType()
                    : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                if (element == null)
                    return false;
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (object item in (List<object>)value)
                {
                    object converted;
                    // Items that fail are dropped, so the result can be shorter than the file's
                    // list. (#1,#2), where #2 was skipped, gives one item.
                    if (Convert(item, element, instances, out converted))
                        list.Add(converted);
                }
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, list.Count);
                    // The list is built first because the count of converted items is only known
                    // at the end.
                    list.CopyTo(array, 0);
                    result = array;
                }
                else
                    result = list;
                return true;
            }
            if (value is StepEnumeration)
            {
                string name = ((StepEnumeration)value).Name;
                if (type == typeof(bool))
                {
                    // Only .T. and .F. succeed for a bool, with .T. giving true. Any other name
                    // fails, and .U. was handled above.
                    result = name == "T";
                    return name == "T" || name == "F";
                }
                if (type.IsEnum)
                {
                    // The match ignores case, so .NOTDEFINED. fits a member named NotDefined. A
                    // name matching no member fails rather than letting Enum.Parse throw.
                    if (!Enum.GetNames(type).Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)))
                        return false;
                    result = Enum.Parse(type, name, true);
                    return true;
                }
            }
            if (type == typeof(string))
            {
                // Only quoted strings fill a string field. An enumeration or number arrives here
                // as a non-string, so as gives null and the call fails.
                result = value as string;
                return result != null;
            }
            // An integer in the file may fill a double field: 3 becomes 3.0.
            if (type == typeof(double) && (value is double || value is long))
            {
                result = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return true;
            }
            if (type == typeof(long) && value is long || type == typeof(int) && value is long)
            {
                // ChangeType narrows the parsed long to the field's int or long type.
                result = System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                return true;
            }

            // A defined type holds its one value in the field Value.
            FieldInfo inner = type.IsValueType ? type.GetField("Value") : null;
            if (inner == null)
                return false;
            object innerValue;
            if (!Convert(value, inner.FieldType, instances, out innerValue))
                return false;
            result = Activator.CreateInstance(type);
            // SetValue on the boxed object changes the box itself, so result carries the inner
            // value.
            inner.SetValue(result, innerValue);
            return true;
        }

        #region STEP values

        /// <summary>
        /// An instance name #n as it appears among parameters.
        /// </summary>
        sealed class StepReference
        {
            public long Id;
        }

        sealed class StepEnumeration
        {
            /// <summary>
            /// The enumeration name between the dots, upper-cased: .element. gives ELEMENT.
            /// </summary>
            public string Name;
        }

        /// <summary>The '*' of an attribute a subtype derives rather than states.</summary>
        sealed class StepDerived
        {
        }

        /// <summary>A value written with its type, as IFCLABEL('x').</summary>
        sealed class StepTyped
        {
            public object Value;
        }

        /// <summary>
        /// Reads the tokens of an ISO-10303-21 exchange structure: keywords, instance names, strings, numbers,
        /// enumerations, '$', '*' and punctuation, skipping white space and comments.
        /// </summary>
        sealed class StepParser
        {
            /// <summary>
            /// The whole text is kept, and m_position is the index of the next unread character.
            /// Every method moves it forward only.
            /// </summary>
            readonly string m_text;
            int m_position;

            public StepParser(string text)
            {
                m_text = text;
                // Lines count from 1. Skip and String add one at each newline they pass.
                Line = 1;
            }

            /// <summary>The line the next token is on.</summary>
            public int Line { get; private set; }

            public void Expect(string token)
            {
                if (!Accept(token))
                    throw Error("'" + token + "' expected");
            }

            /// <summary>Takes the keyword or punctuation token if it comes next.</summary>
            public bool Accept(string token)
            {
                // The match is ordinal and so case-sensitive, which makes Accept("DATA") miss
                // data.
                Skip();
                if (string.CompareOrdinal(m_text, m_position, token, 0, token.Length) != 0)
                    return false;
                int end = m_position + token.Length;
                // A keyword must end at a non-keyword character. Accept("END") on ENDSEC fails
                // because S follows, while punctuation has no such check.
                if (char.IsLetter(token[0]) && end < m_text.Length && IsKeywordChar(m_text[end]))
                    return false;
                m_position = end;
                return true;
            }

            public string Keyword()
            {
                Skip();
                int start = m_position;
                while (m_position < m_text.Length && IsKeywordChar(m_text[m_position]))
                    m_position++;
                // A keyword must start with a letter or '!'. '-' is a keyword character, so
                // END-ISO-10303-21 reads as a single keyword.
                if (m_position == start || !char.IsLetter(m_text[start]) && m_text[start] != '!')
                    throw Error("keyword expected");
                return m_text.Substring(start, m_position - start).ToUpperInvariant();
            }

            public long Id()
            {
                Skip();
                if (m_position >= m_text.Length || m_text[m_position] != '#')
                    throw Error("instance name expected");
                m_position++;
                // Only digits may follow '#'. A name beyond the range of long throws "number out
                // of range".
                return (long)Parse(Digits(), false);
            }

            /// <summary>Reads a parenthesised list of parameters.</summary>
            public List<object> Parameters()
            {
                Expect("(");
                List<object> values = new List<object>();
                // An empty list "()" gives no values.
                if (Accept(")"))
                    return values;
                do
                    values.Add(Parameter());
                while (Accept(","));
                Expect(")");
                return values;
            }

            object Parameter()
            {
                Skip();
                if (m_position >= m_text.Length)
                    throw Error("parameter expected");
                char c = m_text[m_position];
                switch (c)
                {
                    case '$':
                        m_position++;
                        return null;
                    case '*':
                        m_position++;
                        return new StepDerived();
                    case '#':
                        return new StepReference { Id = Id() };
                    case '\'':
                        return String();
                    case '(':
                        return Parameters();
                    case '.':
                        m_position++;
                        int start = m_position;
                        while (m_position < m_text.Length && IsKeywordChar(m_text[m_position]))
                            m_position++;
                        if (m_position == start || m_position >= m_text.Length || m_text[m_position] != '.')
                            throw Error("enumeration expected");
                        m_position++;
                        // m_position is already past the closing dot, hence the minus one: .TRUE.
                        // gives TRUE.
                        return new StepEnumeration { Name = m_text.Substring(start, m_position - start - 1).ToUpperInvariant() };
                }
                // A leading '.' was taken above as an enumeration, so a number must start with a
                // sign or a digit.
                if (c == '+' || c == '-' || char.IsDigit(c))
                    return Number();
                // Anything else must be a typed parameter, such as IFCLABEL('x'), whose keyword is
                // read and discarded.
                Keyword();
                List<object> typed = Parameters();
                if (typed.Count != 1)
                    throw Error("typed parameter holds one value");
                return new StepTyped { Value = typed[0] };
            }

            object Number()
            {
                int start = m_position;
                if (m_text[m_position] == '+' || m_text[m_position] == '-')
                    m_position++;
                // At least one digit must come before any '.'. A fraction may have no digits, so
                // "1." reads as the real 1.
                Digits();
                bool real = false;
                if (m_position < m_text.Length && m_text[m_position] == '.')
                {
                    real = true;
                    m_position++;
                    while (m_position < m_text.Length && char.IsDigit(m_text[m_position]))
                        m_position++;
                }
                if (m_position < m_text.Length && (m_text[m_position] == 'E' || m_text[m_position] == 'e'))
                {
                    real = true;
                    m_position++;
                    if (m_position < m_text.Length && (m_text[m_position] == '+' || m_text[m_position] == '-'))
                        m_position++;
                    Digits();
                }
                // "-1.5E3" gives the double -1500, and "42" gives the long 42.
                return Parse(m_text.Substring(start, m_position - start), real);
            }

            /// <summary>A number out of the range of double or long breaks the exchange structure.</summary>
            object Parse(string number, bool real)
            {
                try
                {
                    if (real)
                        return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
                    // AllowLeadingSign accepts "+7" as well as "-7".
                    return long.Parse(number, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
                }
                catch (OverflowException)
                {
                    throw Error("number out of range");
                }
            }

            /// <summary>A quoted string: '' is a quote, \\ a backslash, \X2\…\X0\ and \X\hh encode characters by their code.</summary>
            string String()
            {
                StringBuilder builder = new StringBuilder();
                // This steps past the opening quote.
                m_position++;
                while (true)
                {
                    if (m_position >= m_text.Length)
                        throw Error("unterminated string");
                    char c = m_text[m_position++];
                    if (c == '\'')
                    {
                        // A doubled quote inside a string stands for one quote, and a single quote
                        // ends the string.
                        if (m_position < m_text.Length && m_text[m_position] == '\'')
                        {
                            builder.Append('\'');
                            m_position++;
                            continue;
                        }
                        return builder.ToString();
                    }
                    // Newlines inside strings still count towards Line.
                    if (c == '\n')
                        Line++;
                    // After \X2\ come four hex digits per character until \X0\, so \X2\00E9\X0\
                    // gives é. If \X0\ never comes, Hex eventually throws.
                    if (c == '\\' && string.CompareOrdinal(m_text, m_position, "X2\\", 0, 3) == 0)
                    {
                        m_position += 3;
                        while (string.CompareOrdinal(m_text, m_position, "\\X0\\", 0, 4) != 0)
                            builder.Append((char)Hex(4));
                        m_position += 4;
                    }
                    else if (c == '\\' && string.CompareOrdinal(m_text, m_position, "X\\", 0, 2) == 0)
                    {
                        m_position += 2;
                        // \X\ takes a two-digit code for one character.
                        builder.Append((char)Hex(2));
                    }
                    else if (c == '\\' && m_position < m_text.Length && m_text[m_position] == '\\')
                        builder.Append(m_text[m_position++]);
                    else
                        builder.Append(c);
                }
            }

            int Hex(int length)
            {
                int code;
                // The digits must all be present and hexadecimal: "00E9" gives 233.
                if (m_position + length > m_text.Length ||
                    !int.TryParse(m_text.Substring(m_position, length), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
                    throw Error("hexadecimal code expected");
                m_position += length;
                return code;
            }

            string Digits()
            {
                int start = m_position;
                while (m_position < m_text.Length && char.IsDigit(m_text[m_position]))
                    m_position++;
                // An empty run of digits is an error, which also rejects "#" with nothing after
                // it.
                if (m_position == start)
                    throw Error("digits expected");
                return m_text.Substring(start, m_position - start);
            }

            void Skip()
            {
                while (m_position < m_text.Length)
                {
                    char c = m_text[m_position];
                    // A newline is counted before the white-space step passes it.
                    if (c == '\n')
                        Line++;
                    if (char.IsWhiteSpace(c))
                        m_position++;
                    else if (c == '/' && m_position + 1 < m_text.Length && m_text[m_position + 1] == '*')
                    {
                        int end = m_text.IndexOf("*/", m_position + 2, StringComparison.Ordinal);
                        if (end < 0)
                            throw Error("unterminated comment");
                        for (int i = m_position; i < end; i++)
                            if (m_text[i] == '\n')
                                Line++;
                        m_position = end + 2;
                    }
                    else
                        break;
                }
            }

            static bool IsKeywordChar(char c)
            {
                return char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '!';
            }

            InvalidDataException Error(string message)
            {
                return new InvalidDataException(string.Format("Line {0}: {1}.", Line, message));
            }
        }

        #endregion
    }
}
