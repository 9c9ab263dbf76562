// Stand-in for the redlining (markup) part of the outside 3D engine: redlines with their 3D, 2D
// and anchored 2D segments, texts, target point and camera; the redlining object of a world with
// its default styles per state, the symbols built from redlines, their style overrides and the
// style each window shows them in. Nothing is drawn; text extents come from the state's font size.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

internal partial class NativeModule
{
    internal sealed class RedlineData
    {
        public readonly List<dzg_cursorcustomline_t> Segments3 = new List<dzg_cursorcustomline_t>();
        public readonly List<double[]> Segments2 = new List<double[]>();
        public readonly List<Tuple<dz_vector_t, List<double[]>>> Segments25 = new List<Tuple<dz_vector_t, List<double[]>>>();
        public bool HasText25;
        public dz_vector_t Text25Position;
        public double[] Text25Offset;
        public string Text25;
        public bool HasText2;
        public double[] Text2Offset;
        public string Text2;
        public bool HasTargetPoint;
        public dz_vector_t TargetPoint;
        public bool HasCamera;
        public dz_projectiontype_e CameraProjection;
        public double CameraScale;
        public double CameraAngle;
        public dz_vector_t CameraLocation;
        public dz_vector_t CameraDirection;
        public dz_vector_t CameraUp;

        public RedlineData Copy()
        {
            var copy = (RedlineData)MemberwiseClone();
            copy.Segments3.AddRange(Segments3);
            copy.Segments2.AddRange(Segments2);
            copy.Segments25.AddRange(Segments25);
            return copy;
        }
    }

    internal sealed class RedlineStyle
    {
        public dz_color_t Segment3Color;
        public dz_materiallinewidth_t Segment3Width = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
        public dz_color_t Segment2Color;
        public dz_materiallinewidth_t Segment2Width = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
        public dz_color_t TextColor;
        public dz_color_t TextBackgroundColor;
        /// <summary>Font height in pixels; 12 until a text material is set.</summary>
        public int FontPixelSize = 12;
        public string FontName = string.Empty;
        public dz_color_t[] PlacementBitmap;
        public int PlacementBitmapWidth;
        public int PlacementBitmapHeight;
    }

    internal sealed class RedlineSymbol
    {
        public RedlineData Redline;
        public readonly Dictionary<RedliningZkit.VisualStyle_e, Tuple<dz_color_t, dz_materiallinewidth_t>> Segment3Overrides = new Dictionary<RedliningZkit.VisualStyle_e, Tuple<dz_color_t, dz_materiallinewidth_t>>();
        public readonly Dictionary<RedliningZkit.VisualStyle_e, Tuple<dz_color_t, dz_materiallinewidth_t>> Segment2Overrides = new Dictionary<RedliningZkit.VisualStyle_e, Tuple<dz_color_t, dz_materiallinewidth_t>>();
    }

    internal sealed class Redlining
    {
        public dz_world_t World;
        public dz_scene_t AttachedScene;
        public readonly Dictionary<RedliningZkit.VisualStyle_e, RedlineStyle> Styles = new Dictionary<RedliningZkit.VisualStyle_e, RedlineStyle>();
        public readonly Dictionary<RedlineZkitID, RedlineSymbol> Symbols = new Dictionary<RedlineZkitID, RedlineSymbol>();
        /// <summary>Style each window shows a symbol in; symbols not shown are hidden.</summary>
        public readonly Dictionary<Tuple<dz_window_t, RedlineZkitID>, RedliningZkit.VisualStyle_e> WindowStyles = new Dictionary<Tuple<dz_window_t, RedlineZkitID>, RedliningZkit.VisualStyle_e>();
        public int NextId = 1;

        public RedlineStyle Style(RedliningZkit.VisualStyle_e style)
        {
            RedlineStyle redlineStyle;
            if (!Styles.TryGetValue(style, out redlineStyle))
            {
                redlineStyle = new RedlineStyle();
                Styles[style] = redlineStyle;
            }
            return redlineStyle;
        }
    }

    #region Redline

    /// <summary>
    /// Constructs an empty redline in the block.
    /// </summary>
    internal static unsafe CRedline* CloneRedline(CRedline* redline)
    {
        NativeObjects[(IntPtr)redline] = new RedlineData();
        return redline;
    }

    /// <summary>
    /// Constructs a copy of another redline in the block.
    /// </summary>
    internal static unsafe CRedline* AssignRedline(CRedline* redline, CRedline* from)
    {
        RedlineData source = NativeObject<RedlineData>(from);
        NativeObjects[(IntPtr)redline] = source == null ? new RedlineData() : source.Copy();
        return redline;
    }

    internal static unsafe void DestroyRedline(CRedline* redline)
    {
        NativeObjects.TryRemove((IntPtr)redline, out _);
    }

    internal static unsafe RedlineData GetRedline(CRedline* redline)
    {
        return NativeObject<RedlineData>(redline);
    }

    #endregion

    #region Redlining object

    /// <summary>
    /// Constructs the redlining object of a world in the block.
    /// </summary>
    internal static unsafe RedliningZkit* CloneRedliningZkit(RedliningZkit* redliningZkit)
    {
        NativeObjects[(IntPtr)redliningZkit] = new Redlining();
        return redliningZkit;
    }

    internal static unsafe void DestroyRedliningZkit(RedliningZkit* redliningZkit)
    {
        NativeObjects.TryRemove((IntPtr)redliningZkit, out _);
    }

    internal static unsafe Redlining GetRedlining(RedliningZkit* redliningZkit)
    {
        return NativeObject<Redlining>(redliningZkit);
    }

    /// <summary>
    /// Binds the redlining object to its world (the interop layer calls it once, on initialize).
    /// </summary>
    internal static unsafe bool IsRedliningInWorld(RedliningZkit* redliningZkit, dz_world_t world)
    {
        Redlining redlining = GetRedlining(redliningZkit);
        if (redlining == null)
        {
            return false;
        }
        redlining.World = world;
        return true;
    }

    internal static unsafe void AttachRedliningToScene(RedliningZkit* redliningZkit, dz_scene_t scene, dz_scenecontext_t sceneContext)
    {
        GetRedlining(redliningZkit).AttachedScene = scene;
    }

    /// <summary>
    /// Detaches from the scene; true when there is a redlining object to detach.
    /// </summary>
    internal static unsafe bool DetachRedliningFromScene(RedliningZkit* redliningZkit, dz_scene_t scene, dz_scenecontext_t sceneContext)
    {
        Redlining redlining = GetRedlining(redliningZkit);
        if (redlining == null)
        {
            return false;
        }
        redlining.AttachedScene = 0;
        return true;
    }

    /// <summary>
    /// Sets the placement bitmap of a style (width × height colours, bottom row first).
    /// </summary>
    internal static unsafe void SetVisualStyleColors(RedliningZkit* redliningZkit, RedliningZkit.VisualStyle_e style, int width, int height, dz_color_t* colors)
    {
        RedlineStyle redlineStyle = GetRedlining(redliningZkit).Style(style);
        redlineStyle.PlacementBitmap = new dz_color_t[width * height];
        for (int index = 0; index < width * height; index++)
        {
            redlineStyle.PlacementBitmap[index] = colors[index];
        }
        redlineStyle.PlacementBitmapWidth = width;
        redlineStyle.PlacementBitmapHeight = height;
    }

    /// <summary>
    /// Default colour and width of the 3D segments of a style.
    /// </summary>
    internal static unsafe void SetVisualStyleWidth(RedliningZkit* redliningZkit, RedliningZkit.VisualStyle_e style, dz_color_t color, dz_materiallinewidth_t width)
    {
        RedlineStyle redlineStyle = GetRedlining(redliningZkit).Style(style);
        redlineStyle.Segment3Color = color;
        redlineStyle.Segment3Width = width;
    }

    /// <summary>
    /// Default colour and width of the 2D segments of a style.
    /// </summary>
    internal static unsafe void SetVisualStyleColor(RedliningZkit* redliningZkit, RedliningZkit.VisualStyle_e style, dz_color_t color, dz_materiallinewidth_t width)
    {
        RedlineStyle redlineStyle = GetRedlining(redliningZkit).Style(style);
        redlineStyle.Segment2Color = color;
        redlineStyle.Segment2Width = width;
    }

    internal static unsafe void SetVisualStyleText(RedliningZkit* redliningZkit, RedliningZkit.VisualStyle_e style, dz_color_t textColor, dz_color_t backgroundColor, int fontPixelSize, char* fontName)
    {
        RedlineStyle redlineStyle = GetRedlining(redliningZkit).Style(style);
        redlineStyle.TextColor = textColor;
        redlineStyle.TextBackgroundColor = backgroundColor;
        redlineStyle.FontPixelSize = fontPixelSize;
        redlineStyle.FontName = ReadNullTerminatedString(fontName);
    }

    /// <summary>
    /// Screen size of the redline's anchored text in a style: 0.6 of the font height per character
    /// wide, one font height high. False when the redline has no such text.
    /// </summary>
    internal static unsafe bool GetRedlineTextExtent(RedliningZkit* redliningZkit, CRedline* redline, RedliningZkit.VisualStyle_e style, double* width, double* height)
    {
        RedlineData data = GetRedline(redline);
        if (data == null || !data.HasText25)
        {
            return false;
        }
        int fontPixelSize = GetRedlining(redliningZkit).Style(style).FontPixelSize;
        *width = 0.6 * fontPixelSize * data.Text25.Length;
        *height = fontPixelSize;
        return true;
    }

    #endregion

    #region Redline symbols

    /// <summary>
    /// Builds a symbol from the redline as it is now; ids start at 1.
    /// </summary>
    internal static unsafe RedlineZkitID CreateRedlineId(RedliningZkit* redliningZkit, CRedline* redline)
    {
        Redlining redlining = GetRedlining(redliningZkit);
        var id = (RedlineZkitID)redlining.NextId++;
        redlining.Symbols[id] = new RedlineSymbol { Redline = GetRedline(redline) };
        return id;
    }

    /// <summary>
    /// Deletes a symbol and its window styles; false when there was no such symbol.
    /// </summary>
    internal static unsafe bool DeleteRedlineId(RedliningZkit* redliningZkit, RedlineZkitID id)
    {
        Redlining redlining = GetRedlining(redliningZkit);
        if (redlining == null || !redlining.Symbols.Remove(id))
        {
            return false;
        }
        foreach (Tuple<dz_window_t, RedlineZkitID> key in new List<Tuple<dz_window_t, RedlineZkitID>>(redlining.WindowStyles.Keys))
        {
            if (key.Item2 == id)
            {
                redlining.WindowStyles.Remove(key);
            }
        }
        return true;
    }

    /// <summary>
    /// Overrides a symbol's 3D segment material in one style.
    /// </summary>
    internal static unsafe void SetRedlineStyleDefault(RedliningZkit* redliningZkit, RedlineZkitID id, RedliningZkit.VisualStyle_e style, dz_color_t color, dz_materiallinewidth_t width)
    {
        RedlineSymbol symbol;
        if (GetRedlining(redliningZkit).Symbols.TryGetValue(id, out symbol))
        {
            symbol.Segment3Overrides[style] = Tuple.Create(color, width);
        }
    }

    /// <summary>
    /// Overrides a symbol's 2D segment material in one style.
    /// </summary>
    internal static unsafe void SetRedlineStyle(RedliningZkit* redliningZkit, RedlineZkitID id, RedliningZkit.VisualStyle_e style, dz_color_t color, dz_materiallinewidth_t width)
    {
        RedlineSymbol symbol;
        if (GetRedlining(redliningZkit).Symbols.TryGetValue(id, out symbol))
        {
            symbol.Segment2Overrides[style] = Tuple.Create(color, width);
        }
    }

    internal static unsafe void ShowRedlineInWindow(RedliningZkit* redliningZkit, dz_window_t window, RedlineZkitID id, RedliningZkit.VisualStyle_e style)
    {
        Redlining redlining = GetRedlining(redliningZkit);
        if (redlining.Symbols.ContainsKey(id))
        {
            redlining.WindowStyles[Tuple.Create(window, id)] = style;
        }
    }

    internal static unsafe void SetRedlineWindowStyle(RedliningZkit* redliningZkit, dz_window_t window, RedlineZkitID id, RedliningZkit.VisualStyle_e style)
    {
        ShowRedlineInWindow(redliningZkit, window, id, style);
    }

    internal static unsafe RedliningZkit.VisualStyle_e GetRedlineWindowStyle(RedliningZkit* redliningZkit, dz_window_t window, RedlineZkitID id)
    {
        RedliningZkit.VisualStyle_e style;
        return GetRedlining(redliningZkit).WindowStyles.TryGetValue(Tuple.Create(window, id), out style) ? style : RedliningZkit.VisualStyle_e.Hidden;
    }

    /// <summary>
    /// Places the 2D segments of a symbol bound to a camera in the window's view: they are scaled by
    /// the factor and moved by the offset (pixels from the view centre, Y up). False when the
    /// redline has no camera. A window whose camera has not been set shows the redline's camera.
    /// </summary>
    internal static unsafe bool GetRedlineOrigoOffset(RedliningZkit* redliningZkit, dz_window_t window, CRedline* redline, double* origoX, double* origoY, double* factor)
    {
        RedlineData data = GetRedline(redline);
        if (data == null || !data.HasCamera)
        {
            return false;
        }
        WindowState state = GetWindowState(window);
        *origoX = 0;
        *origoY = 0;
        *factor = 1;
        if (state.CameraSet && data.CameraProjection == dz_projectiontype_e.dz_projectiontype_orthogonal && state.ProjectionType == dz_projectiontype_e.dz_projectiontype_orthogonal && state.ScaleFactor > 0)
        {
            dz_vector_t d = state.Direction, u = state.Up;
            var right = new dz_vector_t { x = d.y * u.z - d.z * u.y, y = d.z * u.x - d.x * u.z, z = d.x * u.y - d.y * u.x };
            var delta = new dz_vector_t { x = data.CameraLocation.x - state.Location.x, y = data.CameraLocation.y - state.Location.y, z = data.CameraLocation.z - state.Location.z };
            *factor = data.CameraScale / state.ScaleFactor;
            *origoX = (delta.x * right.x + delta.y * right.y + delta.z * right.z) / state.ScaleFactor;
            *origoY = (delta.x * u.x + delta.y * u.y + delta.z * u.z) / state.ScaleFactor;
        }
        return true;
    }

    #endregion
}
