/*
 * Declares the contracts for binding storage formats to locations or streams and for a broker that
 * reads and edits schema records; it holds no implementation. IBinder yields an IExtensionFormat
 * for a location or stream, given an IBrokerExecute. The format holds that broker through
 * IExtensionBroker and reports problems from Load and Save as IExtensionError arrays. The broker
 * interfaces build on each other: queries first, then edits, then session context, then undo and
 * redo. The IQuery interfaces describe a select over one type, with field filters and field
 * ordering.
 */
namespace Eldanix.Data {

    /// <summary>
    /// Flags: members combine bitwise, so AutoCreate | Template is 3, and Default (0) means no
    /// option is set.
    /// </summary>
    [System.Flags]
    public enum BinderOptions {
        Default = 0,
        AutoCreate = 1,
        Template = 2,
    }

    /// <summary>
    /// Values equal the matching HTTP status codes, so casting an int code gives a named member
    /// only for these six; any other code gives an unnamed value.
    /// </summary>
    public enum ConnectionStatus {
        None = 0,
        Continue = 100,
        OK = 200,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
    }

    /// <summary>
    /// Reported through IExtensionError.ErrorType; Unknown is 0, which is also the default of an
    /// unset field.
    /// </summary>
    public enum ExtensionErrorType {
        Unknown = 0,
        FieldInvalid = 1,
        FieldRequired = 2,
        FieldMissing = 3,
        FieldExtra = 4,
    }

    /// <summary>
    /// Flags: Inline | Changes is 3 and Default is 0, so test members with a bitwise AND rather
    /// than equality.
    /// </summary>
    [System.Flags]
    public enum FormatFlags {
        Default = 0,
        Inline = 1,
        Changes = 2,
    }

    /// <summary>
    /// Each member is a distinct power of two, so one value can carry several operations; for
    /// example, Import | Export | Wizard is 7.
    /// </summary>
    [System.Flags]
    public enum FormatOperations {
        None = 0,
        Import = 1,
        Export = 2,
        Wizard = 4,
        Create = 8,
        Classification = 16,
        Document = 32,
        Library = 64,
    }

    /// <summary>
    /// Read and set through IExtensionImportText.ImportTextQualifier.
    /// </summary>
    public enum TextQualifier {
        None = 0,
        SingleQuote = 1,
        DoubleQuote = 2,
    }

    /// <summary>
    /// Not a flags enum, so a value names exactly one choice.
    /// </summary>
    public enum UnitOptions {
        Default = 0,
        Metric = 1,
        Imperial = 2,
    }

    public interface IBinder {
        System.Collections.Generic.IList<string> Locations { get; }
        System.Collections.Generic.IList<System.Type> Formats { get; }
        /// <summary>
        /// Bind works from a location string, while BindStream takes a stream that is already open
        /// along with its location.
        /// </summary>
        IExtensionFormat Bind(string location, IBrokerExecute broker, BinderOptions options);
        IExtensionFormat BindStream(System.IO.Stream stream, string location, IBrokerExecute broker);
        System.Security.SecureString Username { get; set; }
        System.Security.SecureString Password { get; set; }
        System.Guid Account { get; }
    }

    /// <summary>
    /// Read-only side of the broker; GetID and GetObject convert between a record and its long
    /// identifier.
    /// </summary>
    public interface IBrokerQuery {
        System.Collections.IList QueryList(System.Type type, System.Reflection.PropertyInfo property, object value);
        object QueryObject(System.Type type, System.Reflection.PropertyInfo property, object value);
        Eldanix.Schema.SRecord GetObject(long id);
        System.Type GetEntityType(string name);
        long GetID(Eldanix.Schema.SRecord record);
        System.IO.Stream GetStream(string name);
        Eldanix.Schema.SRoot GetRoot(System.Guid id);
    }

    /// <summary>
    /// Every edit method returns a long, and SetField and ListReplace take both the previous and
    /// the new value.
    /// </summary>
    public interface IBrokerExecute : IBrokerQuery {
        System.Collections.Generic.IList<Eldanix.Schema.SRoot> PendingChanges { get; }
        long Create(Eldanix.Schema.SRecord record, long parent);
        long Delete(Eldanix.Schema.SEntity entity);
        long SetField(Eldanix.Schema.SEntity entity, System.Reflection.FieldInfo field, object oldValue, object newValue);
        long ListReplace(Eldanix.Schema.SEntity entity, System.Reflection.FieldInfo field, object oldValue, object newValue, int index);
        long ListInsert(Eldanix.Schema.SEntity entity, System.Reflection.FieldInfo field, object value, int index);
        long ListRemove(Eldanix.Schema.SEntity entity, System.Reflection.FieldInfo field, object value, int index);
        /// <summary>
        /// RootReserve and RootRelease form a pair on the same root.
        /// </summary>
        void RootReserve(Eldanix.Schema.SRoot root);
        void RootRelease(Eldanix.Schema.SRoot root);
        void Invalidate(Eldanix.Schema.SRoot root);
        Eldanix.Schema.SResource Intern(Eldanix.Schema.SResource resource);
        string URI { get; set; }
        Eldanix.Schema.FILE_NAME FileNameHeader { get; set; }
        Eldanix.Schema.FILE_DESCRIPTION FileDescriptionHeader { get; set; }
        Eldanix.Schema.FILE_SCHEMA FileSchemaHeader { get; set; }
        Eldanix.Schema.SRoot ProjectRoot { get; set; }
        bool Baseline { get; set; }
        event System.EventHandler CommandExecuted;
        event System.EventHandler OperationComplete;
        event System.EventHandler DataChanged;
    }

    /// <summary>
    /// Listing IBrokerQuery again has no effect, since IBrokerExecute already extends it; Push and
    /// Pop form a pair.
    /// </summary>
    public interface IBrokerSession : IBrokerExecute, IBrokerQuery {
        Eldanix.Schema.SEntity CurrentUser { get; set; }
        Eldanix.Schema.SEntity CurrentApplication { get; set; }
        System.Reflection.Assembly CurrentSchema { get; set; }
        void Lock();
        void Push(string name);
        void Pop();
    }

    public interface IBrokerTransaction : IBrokerSession, IBrokerExecute, IBrokerQuery {
        void Undo(STransaction transaction);
        void Redo(STransaction transaction);
        /// <summary>
        /// Both are stacks, so the most recently pushed transaction comes off first.
        /// </summary>
        System.Collections.Generic.Stack<STransaction> ListUndo { get; }
        System.Collections.Generic.Stack<STransaction> ListRedo { get; }
        IExtensionStream Streamer { get; set; }
    }

    public interface IExtensionBroker {
        IBrokerExecute Broker { get; set; }
    }

    /// <summary>
    /// Places an error by entity, by stream offset and by record and field identifiers, with the
    /// offending value as text.
    /// </summary>
    public interface IExtensionError {
        ExtensionErrorType ErrorType { get; }
        Eldanix.Schema.SEntity Entity { get; }
        long StreamOffset { get; }
        string RecordIdentifier { get; }
        string FieldIdentifier { get; }
        string Value { get; }
    }

    public interface IExtensionFormat : IExtensionBroker {
        System.IO.Stream Stream { get; set; }
        string URL { get; set; }
        IBinder Binder { get; set; }
        /// <summary>
        /// Load and Save report their problems as an array of errors; progress is read as
        /// ProgressCurrent out of ProgressTotal.
        /// </summary>
        IExtensionError[] Load();
        IExtensionError[] Save();
        int ProgressTotal { get; }
        int ProgressCurrent { get; }
        IExtensionFormat ProgressReference { get; }
        long PersistentID { get; }
        System.Collections.IList Headers { get; }
        bool IsTemplate { get; set; }
        bool IsDirty { get; set; }
        object Target { get; set; }
    }

    public interface IExtensionImport : IExtensionFormat, IExtensionBroker {
        System.Collections.IList ImportItems { get; }
        System.Collections.IList ImportObjects { get; }
    }

    public interface IExtensionImportConnect : IExtensionImport, IExtensionFormat, IExtensionBroker {
        System.Collections.Generic.IList<IExtensionProtocol> Protocols { get; }
        /// <summary>
        /// ISynchronizeInvoke offers Invoke and BeginInvoke, which let StatusChanged work be
        /// marshalled onto the thread that owns this object.
        /// </summary>
        System.ComponentModel.ISynchronizeInvoke SynchronizeInvoke { get; set; }
        void Connect(System.Security.SecureString username, System.Security.SecureString password);
        ConnectionStatus Status { get; }
        event System.EventHandler StatusChanged;
    }

    public interface IExtensionImportCustom : IExtensionImport, IExtensionFormat, IExtensionBroker {
        /// <summary>
        /// Takes a native owner window handle and returns the chosen Uri values.
        /// </summary>
        System.Uri[] Browse(System.IntPtr owner);
    }

    public interface IExtensionImportText : IExtensionImport, IExtensionFormat, IExtensionBroker {
        /// <summary>
        /// Columns come either from fixed widths or from delimiter characters;
        /// GetEffectiveHeaderCount may differ from the ImportHeaderCount that was set.
        /// </summary>
        int[] ImportColumnWidths { get; set; }
        string ImportDelimiters { get; set; }
        TextQualifier ImportTextQualifier { get; set; }
        int ImportHeaderCount { get; set; }
        int GetEffectiveHeaderCount();
        int ImportColumnCount { get; }
    }

    public interface IExtensionProtocol {
        string Scheme { get; }
        string Description { get; }
        int DefaultPort { get; }
    }

    public interface IExtensionReplicator : IExtensionFormat, IExtensionBroker {
        /// <summary>
        /// Both take a record and return a string, one for each direction.
        /// </summary>
        string FormatForward(Eldanix.Schema.SRecord record);
        string FormatReverse(Eldanix.Schema.SRecord record);
    }

    public interface IExtensionStream {
        System.IO.Stream GetStream(string name);
    }

    public interface IQueryFrom {
        System.Type RuntimeType { get; }
    }

    public interface IQueryOrder {
        System.Reflection.FieldInfo Field { get; }
        bool Ascending { get; }
    }

    /// <summary>
    /// Combines one source type with lists of Where filters and Order keys.
    /// </summary>
    public interface IQuerySelect {
        System.Type From { get; }
        System.Collections.Generic.IList<IQueryWhere> Where { get; }
        System.Collections.Generic.IList<IQueryOrder> Order { get; }
    }

    /// <summary>
    /// Pairs a field with the value it must match.
    /// </summary>
    public interface IQueryWhere {
        System.Reflection.FieldInfo Field { get; }
        object Match { get; }
    }
}
