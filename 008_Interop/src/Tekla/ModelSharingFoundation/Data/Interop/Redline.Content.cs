using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  /// <summary>
  /// The content of a redline: 3D segments, 2D segments bound to a camera, groups of 2D segments
  /// anchored at a 3D point, an anchored text, a camera-bound text and a target point. 3D positions
  /// are in millimetres and reach the engine in metres; 2D values are screen units and pass as they
  /// are.
  /// </summary>
  public partial class Redline
  {
    private readonly string m_redlineGuid = Guid.NewGuid().ToString();

    internal string GetRedlineGuid()
    {
      return m_redlineGuid;
    }

    internal unsafe global::CRedline* NativeRedline
    {
      get { return m_pRedline; }
    }

    private unsafe NativeModule.RedlineData Data
    {
      get { return NativeModule.GetRedline(m_pRedline); }
    }

    private static Segment2 ToSegment2(double[] ends)
    {
      return new Segment2(new Vector2(ends[0], ends[1]), new Vector2(ends[2], ends[3]));
    }

    private static double[] FromSegment2(Segment2 segment)
    {
      return new[] { segment.NegativeEnd.X, segment.NegativeEnd.Y, segment.PositiveEnd.X, segment.PositiveEnd.Y };
    }

    public void AddSegment3(Segment3 segment)
    {
      Data.Segments3.Add(new dzg_cursorcustomline_t { start = NativeModule.ToDzPoint(segment.NegativeEnd), end = NativeModule.ToDzPoint(segment.PositiveEnd) });
    }

    public IEnumerable<Segment3> GetSegments3()
    {
      return Data.Segments3.Select(line => new Segment3(NativeModule.FromDzPoint(line.start), NativeModule.FromDzPoint(line.end))).ToList();
    }

    public void AddSegment2(Segment2 segment)
    {
      Data.Segments2.Add(FromSegment2(segment));
    }

    public IEnumerable<Segment2> GetSegments2()
    {
      return Data.Segments2.Select(ToSegment2).ToList();
    }

    /// <summary>
    /// Adds a group of 2D segments anchored at a 3D point; groups are numbered from 0 in the order
    /// they are added.
    /// </summary>
    public void AddSegments25(Vector3 position, IEnumerable<Segment2> segments)
    {
      Data.Segments25.Add(Tuple.Create(NativeModule.ToDzPoint(position), segments.Select(FromSegment2).ToList()));
    }

    public bool GetSegments25(int segmentsId, out Vector3 position, out IEnumerable<Segment2> segments)
    {
      if (segmentsId < 0 || segmentsId >= Data.Segments25.Count)
      {
        position = Vector3.Zero;
        segments = null;
        return false;
      }
      position = NativeModule.FromDzPoint(Data.Segments25[segmentsId].Item1);
      segments = Data.Segments25[segmentsId].Item2.Select(ToSegment2).ToList();
      return true;
    }

    public void SetText25(Vector3 position, Vector2 offset, string text)
    {
      NativeModule.RedlineData data = Data;
      data.HasText25 = true;
      data.Text25Position = NativeModule.ToDzPoint(position);
      data.Text25Offset = new[] { offset.X, offset.Y };
      data.Text25 = text ?? string.Empty;
      m_cachedText25SizeByState.Clear();
    }

    public bool GetText25(out Vector3 position, out Vector2 offset, out string text)
    {
      NativeModule.RedlineData data = Data;
      position = data.HasText25 ? NativeModule.FromDzPoint(data.Text25Position) : Vector3.Zero;
      offset = data.HasText25 ? new Vector2(data.Text25Offset[0], data.Text25Offset[1]) : new Vector2();
      text = data.Text25;
      return data.HasText25;
    }

    /// <summary>
    /// Screen size of the anchored text in the font of the given state, cached per state.
    /// </summary>
    public unsafe bool GetText25ScreenSize(RedlineState redlineState, out double width, out double height)
    {
      Vector2 size;
      if (!m_cachedText25SizeByState.TryGetValue(redlineState, out size))
      {
        double w, h;
        if (m_pRedliningZkit == null || !NativeModule.GetRedlineTextExtent(m_pRedliningZkit, m_pRedline, NativeModule.ToVisualStyle(redlineState), &w, &h))
        {
          width = 0;
          height = 0;
          return false;
        }
        size = new Vector2(w, h);
        m_cachedText25SizeByState[redlineState] = size;
      }
      width = size.X;
      height = size.Y;
      return true;
    }

    public void SetText2(Vector2 offset, string text)
    {
      NativeModule.RedlineData data = Data;
      data.HasText2 = true;
      data.Text2Offset = new[] { offset.X, offset.Y };
      data.Text2 = text ?? string.Empty;
    }

    /// <summary>
    /// Binds the 2D segments and text to the camera they were drawn in: the scale (millimetres per
    /// pixel) counts for an orthogonal camera, the angle for a perspective one.
    /// </summary>
    public void SetCamera(ProjectionType projectionType, double viewScale, double viewAngle, Vector3 location, UnitVector3 direction, UnitVector3 upVector)
    {
      NativeModule.RedlineData data = Data;
      data.HasCamera = true;
      data.CameraProjection = projectionType == ProjectionType.Perspective ? dz_projectiontype_e.dz_projectiontype_perspective : dz_projectiontype_e.dz_projectiontype_orthogonal;
      data.CameraScale = viewScale / 1000.0;
      data.CameraAngle = viewAngle;
      data.CameraLocation = NativeModule.ToDzPoint(location);
      data.CameraDirection = NativeModule.ToDzDirection(direction);
      data.CameraUp = NativeModule.ToDzDirection(upVector);
    }

    public void SetTargetPoint(Vector3 targetPoint)
    {
      Data.HasTargetPoint = true;
      Data.TargetPoint = NativeModule.ToDzPoint(targetPoint);
    }

    public bool GetTargetPoint(out Vector3 targetPoint)
    {
      targetPoint = Data.HasTargetPoint ? NativeModule.FromDzPoint(Data.TargetPoint) : Vector3.Zero;
      return Data.HasTargetPoint;
    }
  }
}
