// Stand-in for the SimpleAI path library's PolylinePathway, written from the game's callers.
using System;
using UnityEngine;

namespace SimpleAI.Steering
{
	/// <summary>
	/// A path made of straight segments between points. A path distance is the length walked along
	/// the segments from the first point; distances before the start or past the end map to the
	/// first or last point.
	/// </summary>
	public class PolylinePathway : Pathway
	{
		private readonly Vector3[] m_points;
		// m_distances[i] is the path distance of point i.
		private readonly float[] m_distances;

		/// <summary>Takes a copy of the first pointCount points (at most points.Length).</summary>
		public PolylinePathway(int pointCount, Vector3[] points)
		{
			int count = Math.Max(0, Math.Min(pointCount, points.Length));
			m_points = new Vector3[count];
			Array.Copy(points, m_points, count);
			m_distances = new float[count];
			for (int i = 1; i < count; i++)
			{
				m_distances[i] = m_distances[i - 1] + Vector3.Distance(m_points[i - 1], m_points[i]);
			}
		}

		public int PointCount
		{
			get { return m_points.Length; }
		}

		public Vector3[] Points
		{
			get { return m_points; }
		}

		public float GetTotalPathLength()
		{
			return m_points.Length > 0 ? m_distances[m_points.Length - 1] : 0f;
		}

		/// <summary>
		/// index is the point the path heads for at that distance: the end of the segment holding it
		/// (a distance on a point gives that point), the last point past the end, 0 on a one-point
		/// path, -1 on an empty one.
		/// </summary>
		public override Vector3 MapPathDistanceToPoint(float pathDistance, out int index)
		{
			int count = m_points.Length;
			if (count == 0)
			{
				index = -1;
				return Vector3.zero;
			}
			if (count == 1)
			{
				index = 0;
				return m_points[0];
			}
			for (int i = 1; i < count; i++)
			{
				if (pathDistance <= m_distances[i])
				{
					index = i;
					float length = m_distances[i] - m_distances[i - 1];
					float t = length > 0f ? (pathDistance - m_distances[i - 1]) / length : 1f;
					if (t <= 0f)
					{
						return m_points[i - 1];
					}
					return t >= 1f ? m_points[i] : m_points[i - 1] + (m_points[i] - m_points[i - 1]) * t;
				}
			}
			index = count - 1;
			return m_points[count - 1];
		}

		public override Vector3 MapPathDistanceToPoint(float pathDistance)
		{
			int index;
			return MapPathDistanceToPoint(pathDistance, out index);
		}

		/// <summary>The path distance of the path's nearest point to point (the first, on a tie).</summary>
		public override float MapPointToPathDistance(Vector3 point)
		{
			int segment;
			float t;
			MapPointToPath(point, out segment, out t);
			if (segment < 0)
			{
				return 0f;
			}
			return m_distances[segment] + (m_distances[segment + 1] - m_distances[segment]) * t;
		}

		/// <summary>
		/// Where the path's nearest point to point lies: on the segment from point segment to
		/// segment + 1, at fraction t along it. segment is -1 on a path of fewer than 2 points.
		/// </summary>
		private void MapPointToPath(Vector3 point, out int segment, out float t)
		{
			segment = -1;
			t = 0f;
			float best = float.MaxValue;
			for (int i = 0; i + 1 < m_points.Length; i++)
			{
				Vector3 a = m_points[i];
				Vector3 ab = m_points[i + 1] - a;
				Vector3 ap = point - a;
				float lengthSq = ab.sqrMagnitude;
				float f = lengthSq > 0f ? (ap.x * ab.x + ap.y * ab.y + ap.z * ab.z) / lengthSq : 0f;
				f = f < 0f ? 0f : f > 1f ? 1f : f;
				Vector3 onSegment = a + ab * f;
				float distanceSq = (point - onSegment).sqrMagnitude;
				if (distanceSq < best)
				{
					best = distanceSq;
					segment = i;
					t = f;
				}
			}
		}
	}
}
