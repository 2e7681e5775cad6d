// Stand-in for the Unity engine (not Unity's code): the vectors, rects and planes that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float sqrMagnitude => x * x + y * y;
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static bool operator ==(Vector2 a, Vector2 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override bool Equals(object o) => o is Vector2 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y);
		public override string ToString() => $"({x:0.0#}, {y:0.0#})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x:0.0#}, {y:0.0#}, {z:0.0#})";
	}

	public struct Quaternion
	{
		/// <summary>
		/// identity here is a struct with no components; Unity's identity is the quaternion (0, 0,
		/// 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x:0}, {y:0}, {width:0}, {height:0})";
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min => center - size * 0.5f;
		public Vector3 max => center + size * 0.5f;
	}

	/// <summary>A plane as normal and distance: points p with dot(normal, p) + distance >= 0 lie on its inner side.</summary>
	public struct Plane
	{
		public Vector3 normal;
		public float distance;
		/// <summary>
		/// The normal is stored as given; Unity's Plane constructor normalizes it.
		/// </summary>
		public Plane(Vector3 normal, float distance) { this.normal = normal; this.distance = distance; }
	}

	public static class GeometryUtility
	{
		/// <summary>The four sides of the camera's orthographic view, facing inwards.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 c = camera.transform.position;
			float h = camera.orthographicSize, w = h * Screen.width / Screen.height;
			// Only four planes come back, placed from the camera's position and orthographicSize;
			// Unity returns six, adding near and far, and works from the camera's real projection.
			return new[] {
				new Plane(new Vector3(1, 0, 0), -(c.x - w)), new Plane(new Vector3(-1, 0, 0), c.x + w),
				new Plane(new Vector3(0, 1, 0), -(c.y - h)), new Plane(new Vector3(0, -1, 0), c.y + h) };
		}

		/// <summary>False once the box lies wholly outside one plane.</summary>
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane p in planes)
			{
				Vector3 far = new Vector3(p.normal.x >= 0 ? bounds.max.x : bounds.min.x, p.normal.y >= 0 ? bounds.max.y : bounds.min.y, p.normal.z >= 0 ? bounds.max.z : bounds.min.z);
				if (p.normal.x * far.x + p.normal.y * far.y + p.normal.z * far.z + p.distance < 0) return false;
			}
			return true;
		}
	}

	public enum KeyCode { None = 0, Space = 32 }
	public enum TouchPhase { Began, Stationary }
	public enum ScaleMode { StretchToFill }
}
