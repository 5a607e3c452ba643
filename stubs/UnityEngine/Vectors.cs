// Stand-in for the Unity engine's vectors: the fields, constructors and operators that are used.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float a_X, float a_Y)
		{
			x = a_X;
			y = a_Y;
		}

		public static Vector2 operator *(Vector2 a_Vector, float a_Factor)
		{
			return new Vector2(a_Vector.x * a_Factor, a_Vector.y * a_Factor);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float a_X, float a_Y, float a_Z)
		{
			x = a_X;
			y = a_Y;
			z = a_Z;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
