// Stand-in for the outside model importer (foreign object import). The real importer reads IFC,
// DWG, DGN and web viewer files; this one reads a plain text model file, one record per line with
// fields separated by '|' ('#' starts a comment line):
//   object|id|format|class|guid|guidType|minX minY minZ|maxX maxY maxZ[|layer]
//   attribute|objectId|content|fields...
//   hierarchy|relation|childId|parentId
// id is the object's reference within its file, which the file's attribute and hierarchy records
// use (objectId, childId, parentId). As the engine does, the importer gives every object it reads a
// new id, unique among all files loaded in the process and consecutive in the order of the file's
// object records, and maps the file's references to it; an attribute or relation naming no object
// of the file gets id 0, which no object has.
// format is a ReferenceObjectFormat name, class the object's class number in that format, guidType
// a ReferenceObjectGuidType number, lengths in millimetres. content is an attribute content name
// (RectangleProfile, Material, ...; see ForeignObjectImport.AttributeCursorContentType_e) and its
// fields are:
//   profiles         name|ox oy oz|ax ay az|dx dy dz|length|dimensions... (custom: |x y x y ... contour)
//   CustomPropertySet guid|name|description|key=value|...
//   WebViewerXml     profile|name|material|class|partNumber|prefix|serie|toolTip
//   Material         name[|r g b a] (channels 0 to 1)
//   MaterialLayerSetUsage name|direction|sense|offset|thickness;ventilation;material|...
// relation is a HierarchyRelationType_e name without its HRT_ prefix. The records are built once, in
// native memory owned by the database, and the cursors walk them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Tekla.ModelSharingFoundation.Data;

internal partial class NativeModule
{
    internal sealed unsafe class ImportDatabase
    {
        public readonly List<IntPtr> Objects = new List<IntPtr>();
        public readonly List<Tuple<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.AttributeCursorContentType_e, IntPtr>> Attributes = new List<Tuple<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.AttributeCursorContentType_e, IntPtr>>();
        public readonly List<Tuple<ForeignObjectImport.HierarchyRelationType_e, ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.ForeignObjectID_e>> Relations = new List<Tuple<ForeignObjectImport.HierarchyRelationType_e, ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.ForeignObjectID_e>>();
        /// <summary>Every block the records use, freed when the database closes.</summary>
        public readonly List<IntPtr> Blocks = new List<IntPtr>();

        public T* Record<T>(int count = 1) where T : unmanaged
        {
            var block = (T*)@new((uint)(sizeof(T) * Math.Max(count, 1)));
            Blocks.Add((IntPtr)block);
            return block;
        }

        public char* Text(string text)
        {
            IntPtr block = Marshal.StringToHGlobalUni(text ?? string.Empty);
            Blocks.Add(block);
            return (char*)block;
        }
    }

    internal sealed class ImportCursor
    {
        public ImportDatabase Database;
        public int Position;
    }

    #region Database

    /// <summary>
    /// Reads the model file into the database constructed in the block. A missing file or a
    /// malformed record throws.
    /// </summary>
    internal static unsafe ForeignObjectImport* OpenForeignObjectImport(ForeignObjectImport* database, string fileName)
    {
        var importDatabase = new ImportDatabase();
        try
        {
            int lineNumber = 0;
            foreach (string line in File.ReadAllLines(fileName))
            {
                lineNumber++;
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                try
                {
                    ReadRecord(importDatabase, line.Split('|'));
                }
                catch (Exception exception) when (!(exception is InvalidDataException))
                {
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "{0}({1}): {2}", fileName, lineNumber, exception.Message), exception);
                }
            }
            Renumber(importDatabase);
        }
        catch
        {
            FreeBlocks(importDatabase);
            throw;
        }
        NativeObjects[(IntPtr)database] = importDatabase;
        return database;
    }

    internal static unsafe void CloseForeignObjectImport(ForeignObjectImport* database)
    {
        ImportDatabase importDatabase = NativeObject<ImportDatabase>(database);
        if (importDatabase != null)
        {
            FreeBlocks(importDatabase);
            NativeObjects.TryRemove((IntPtr)database, out _);
        }
    }

    private static unsafe void FreeBlocks(ImportDatabase importDatabase)
    {
        foreach (IntPtr block in importDatabase.Blocks)
        {
            Marshal.FreeHGlobal(block);
        }
        importDatabase.Blocks.Clear();
    }

    internal static unsafe int GetForeignObjectCount(ForeignObjectImport* database)
    {
        return NativeObject<ImportDatabase>(database).Objects.Count;
    }

    internal static unsafe ForeignObjectImport.ForeignObject_s* GetForeignObject(ForeignObjectImport* database, int index)
    {
        return (ForeignObjectImport.ForeignObject_s*)NativeObject<ImportDatabase>(database).Objects[index];
    }

    /// <summary>The last object id given in the process; ids start at 1.</summary>
    private static int _lastObjectId;

    /// <summary>
    /// Gives the objects read the engine's ids, a block of new ones in the order of the object
    /// records, and maps the file's ids in the attribute and hierarchy records to them (0 for an id
    /// that names no object of the file).
    /// </summary>
    private static unsafe void Renumber(ImportDatabase database)
    {
        int count = database.Objects.Count;
        int first = Interlocked.Add(ref _lastObjectId, count) - count + 1;
        var ids = new Dictionary<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.ForeignObjectID_e>();
        for (int index = 0; index < count; index++)
        {
            var record = (ForeignObjectImport.ForeignObject_s*)database.Objects[index];
            var id = (ForeignObjectImport.ForeignObjectID_e)(first + index);
            ids[record->id] = id;
            record->id = id;
        }
        Func<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.ForeignObjectID_e> map = id => ids.TryGetValue(id, out var mapped) ? mapped : 0;
        var attributes = database.Attributes.Select(a => Tuple.Create(map(a.Item1), a.Item2, a.Item3)).ToList();
        database.Attributes.Clear();
        database.Attributes.AddRange(attributes);
        var relations = database.Relations.Select(r => Tuple.Create(r.Item1, map(r.Item2), map(r.Item3))).ToList();
        database.Relations.Clear();
        database.Relations.AddRange(relations);
    }

    private static double Number(string text)
    {
        return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    private static double[] Numbers(string text)
    {
        return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
    }

    private static dz_vector_t Point(string text)
    {
        double[] xyz = Numbers(text);
        return new dz_vector_t { x = xyz[0], y = xyz[1], z = xyz[2] };
    }

    private static ForeignObjectImport.ForeignObjectID_e Id(string text)
    {
        return (ForeignObjectImport.ForeignObjectID_e)int.Parse(text, CultureInfo.InvariantCulture);
    }

    private static unsafe void ReadRecord(ImportDatabase database, string[] fields)
    {
        switch (fields[0].Trim())
        {
            case "object":
                {
                    var record = database.Record<ForeignObjectImport.ForeignObject_s>();
                    record->id = Id(fields[1]);
                    record->format = (int)(ReferenceObjectFormat)Enum.Parse(typeof(ReferenceObjectFormat), fields[2]);
                    record->objectClass = int.Parse(fields[3], CultureInfo.InvariantCulture);
                    byte[] guid = Guid.Parse(fields[4]).ToByteArray();
                    for (int index = 0; index < 16; index++)
                    {
                        record->guid[index] = guid[index];
                    }
                    record->guidType = int.Parse(fields[5], CultureInfo.InvariantCulture);
                    record->boundingBoxMin = Point(fields[6]);
                    record->boundingBoxMax = Point(fields[7]);
                    record->layer = fields.Length > 8 ? database.Text(fields[8]) : null;
                    database.Objects.Add((IntPtr)record);
                    break;
                }
            case "attribute":
                {
                    var content = (ForeignObjectImport.AttributeCursorContentType_e)Enum.Parse(typeof(ForeignObjectImport.AttributeCursorContentType_e), "ACCT_" + fields[2]);
                    database.Attributes.Add(Tuple.Create(Id(fields[1]), content, ReadAttribute(database, content, fields.Skip(3).ToArray())));
                    break;
                }
            case "hierarchy":
                database.Relations.Add(Tuple.Create((ForeignObjectImport.HierarchyRelationType_e)Enum.Parse(typeof(ForeignObjectImport.HierarchyRelationType_e), "HRT_" + fields[1]), Id(fields[2]), Id(fields[3])));
                break;
            default:
                throw new InvalidDataException("unknown record " + fields[0]);
        }
    }

    private static unsafe IntPtr ReadAttribute(ImportDatabase database, ForeignObjectImport.AttributeCursorContentType_e content, string[] fields)
    {
        switch (content)
        {
            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_CustomPropertySet:
                {
                    var record = database.Record<ForeignObjectAttribute.PropertySet_s>();
                    record->guid = database.Text(fields[0]);
                    record->name = database.Text(fields[1]);
                    record->description = database.Text(fields[2]);
                    record->propertyCount = fields.Length - 3;
                    record->properties = database.Record<ForeignObjectAttribute.Property_s>(record->propertyCount);
                    for (int index = 0; index < record->propertyCount; index++)
                    {
                        string[] property = fields[3 + index].Split(new[] { '=' }, 2);
                        record->properties[index].name = database.Text(property[0]);
                        record->properties[index].value = database.Text(property.Length > 1 ? property[1] : string.Empty);
                    }
                    return (IntPtr)record;
                }
            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_WebViewerXml:
                {
                    var record = database.Record<ForeignObjectAttribute.WebViewerXml_s>();
                    record->profile = database.Text(fields[0]);
                    record->name = database.Text(fields[1]);
                    record->material = database.Text(fields[2]);
                    record->classId = database.Text(fields[3]);
                    record->partNumber = database.Text(fields[4]);
                    record->partNumberPrefix = database.Text(fields[5]);
                    record->partNumberSerie = database.Text(fields[6]);
                    record->toolTip = database.Text(fields[7]);
                    return (IntPtr)record;
                }
            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_Material:
                {
                    var record = database.Record<ForeignObjectAttribute.Material_s>();
                    ReadMaterial(database, record, fields[0], fields.Length > 1 ? fields[1] : null);
                    return (IntPtr)record;
                }
            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_MaterialLayerSetUsage:
                {
                    var record = database.Record<ForeignObjectAttribute.MaterialLayerSetUsage_s>();
                    record->name = database.Text(fields[0]);
                    record->direction = int.Parse(fields[1], CultureInfo.InvariantCulture);
                    record->sense = int.Parse(fields[2], CultureInfo.InvariantCulture);
                    record->offsetFromReferenceLine = Number(fields[3]);
                    record->layerCount = fields.Length - 4;
                    record->layers = database.Record<ForeignObjectAttribute.MaterialLayer_s>(record->layerCount);
                    for (int index = 0; index < record->layerCount; index++)
                    {
                        string[] layer = fields[4 + index].Split(';');
                        record->layers[index].hasThickness = layer[0] == "-" ? 0 : 1;
                        record->layers[index].thickness = layer[0] == "-" ? 0 : Number(layer[0]);
                        record->layers[index].ventilation = int.Parse(layer[1], CultureInfo.InvariantCulture);
                        ReadMaterial(database, &record->layers[index].material, layer[2], null);
                    }
                    return (IntPtr)record;
                }
            case ForeignObjectImport.AttributeCursorContentType_e.ACCT_None:
                throw new InvalidDataException("attribute without content");
            default:
                {
                    var record = database.Record<ForeignObjectAttribute.Profile_s>();
                    record->name = database.Text(fields[0]);
                    record->origin = Point(fields[1]);
                    record->referenceAxis = Point(fields[2]);
                    record->extrusionDirection = Point(fields[3]);
                    record->extrusionLength = Number(fields[4]);
                    double[] dimensions = Numbers(fields[5]);
                    for (int index = 0; index < dimensions.Length && index < 9; index++)
                    {
                        record->dimensions[index] = dimensions[index];
                    }
                    if (fields.Length > 6)
                    {
                        double[] contour = Numbers(fields[6]);
                        record->contourPointCount = contour.Length / 2;
                        record->contour = database.Record<double>(contour.Length);
                        for (int index = 0; index < contour.Length; index++)
                        {
                            record->contour[index] = contour[index];
                        }
                    }
                    return (IntPtr)record;
                }
        }
    }

    private static unsafe void ReadMaterial(ImportDatabase database, ForeignObjectAttribute.Material_s* record, string name, string color)
    {
        record->name = database.Text(name);
        if (color != null)
        {
            double[] rgba = Numbers(color);
            record->hasColor = 1;
            record->color = new dz_color_t { red = (float)rgba[0], green = (float)rgba[1], blue = (float)rgba[2], alpha = (float)rgba[3] };
        }
    }

    #endregion

    #region Attribute cursor

    /// <summary>
    /// Constructs a cursor on the first attribute of the database in the block.
    /// </summary>
    internal static unsafe ForeignObjectImport.AttributeCursor* FindAttribute(ForeignObjectImport* database, ForeignObjectImport.AttributeCursor* cursor)
    {
        NativeObjects[(IntPtr)cursor] = new ImportCursor { Database = NativeObject<ImportDatabase>(database) };
        return cursor;
    }

    internal static unsafe bool IsAttributeValid(ForeignObjectImport.AttributeCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        return importCursor != null && importCursor.Database != null && importCursor.Position < importCursor.Database.Attributes.Count;
    }

    internal static unsafe void AdvanceAttributeCursor(ForeignObjectImport.AttributeCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        if (importCursor != null)
        {
            importCursor.Position++;
        }
    }

    private static unsafe Tuple<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.AttributeCursorContentType_e, IntPtr> CurrentAttribute(ForeignObjectImport.AttributeCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        return importCursor.Database.Attributes[importCursor.Position];
    }

    internal static unsafe ForeignObjectImport.ForeignObjectID_e GetForeignObjectId(ForeignObjectImport.AttributeCursor* cursor)
    {
        return CurrentAttribute(cursor).Item1;
    }

    internal static unsafe ForeignObjectImport.AttributeCursorContentType_e GetAttributeType(ForeignObjectImport.AttributeCursor* cursor)
    {
        return CurrentAttribute(cursor).Item2;
    }

    /// <summary>
    /// The current attribute's record, which must hold the given content.
    /// </summary>
    private static unsafe void* CurrentRecord(ForeignObjectImport.AttributeCursor* cursor, ForeignObjectImport.AttributeCursorContentType_e content)
    {
        Tuple<ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.AttributeCursorContentType_e, IntPtr> attribute = CurrentAttribute(cursor);
        if (attribute.Item2 != content)
        {
            throw new InvalidOperationException("the attribute holds " + attribute.Item2);
        }
        return (void*)attribute.Item3;
    }

    internal static unsafe ForeignObjectAttribute.Profile_s* GetCShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_CShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetCircleHollowProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_CircleHollowProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetCircleProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_CircleProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetEllipseProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_EllipseProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetIShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_IShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetLShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_LShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetRectangleHollowProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_RectangleHollowProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetRectangleProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_RectangleProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetTShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_TShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetUShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_UShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetZShapeProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_ZShapeProfile); }
    internal static unsafe ForeignObjectAttribute.Profile_s* GetCustomProfile(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Profile_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_CustomProfile); }
    internal static unsafe ForeignObjectAttribute.PropertySet_s* GetCustomPropertySet(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.PropertySet_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_CustomPropertySet); }
    internal static unsafe ForeignObjectAttribute.WebViewerXml_s* GetWebViewerXml(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.WebViewerXml_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_WebViewerXml); }
    internal static unsafe ForeignObjectAttribute.Material_s* GetMaterial(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.Material_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_Material); }
    internal static unsafe ForeignObjectAttribute.MaterialLayerSetUsage_s* GetMaterialLayerSetUsage(ForeignObjectImport.AttributeCursor* cursor) { return (ForeignObjectAttribute.MaterialLayerSetUsage_s*)CurrentRecord(cursor, ForeignObjectImport.AttributeCursorContentType_e.ACCT_MaterialLayerSetUsage); }

    #endregion

    #region Hierarchy cursor

    internal static unsafe ForeignObjectImport.HierarchyCursor* FindHierarchy(ForeignObjectImport* database, ForeignObjectImport.HierarchyCursor* cursor)
    {
        NativeObjects[(IntPtr)cursor] = new ImportCursor { Database = NativeObject<ImportDatabase>(database) };
        return cursor;
    }

    /// <summary>
    /// Cursor destructor.
    /// </summary>
    internal static unsafe void ResetHierarchyCursor(ForeignObjectImport.HierarchyCursor* cursor)
    {
        NativeObjects.TryRemove((IntPtr)cursor, out _);
    }

    /// <summary>
    /// False for a null cursor as well as for one past the last relation.
    /// </summary>
    internal static unsafe bool IsHierarchyValid(ForeignObjectImport.HierarchyCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        return importCursor != null && importCursor.Database != null && importCursor.Position < importCursor.Database.Relations.Count;
    }

    internal static unsafe void AdvanceHierarchyCursor(ForeignObjectImport.HierarchyCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        if (importCursor != null)
        {
            importCursor.Position++;
        }
    }

    private static unsafe Tuple<ForeignObjectImport.HierarchyRelationType_e, ForeignObjectImport.ForeignObjectID_e, ForeignObjectImport.ForeignObjectID_e> CurrentRelation(ForeignObjectImport.HierarchyCursor* cursor)
    {
        ImportCursor importCursor = NativeObject<ImportCursor>(cursor);
        return importCursor.Database.Relations[importCursor.Position];
    }

    internal static unsafe ForeignObjectImport.HierarchyRelationType_e GetHierarchyRelationType(ForeignObjectImport.HierarchyCursor* cursor) { return CurrentRelation(cursor).Item1; }
    internal static unsafe ForeignObjectImport.ForeignObjectID_e GetHierarchyChildId(ForeignObjectImport.HierarchyCursor* cursor) { return CurrentRelation(cursor).Item2; }
    internal static unsafe ForeignObjectImport.ForeignObjectID_e GetHierarchyParentId(ForeignObjectImport.HierarchyCursor* cursor) { return CurrentRelation(cursor).Item3; }

    #endregion
}
