// Stand-in for UnityEngine.Matrix4x4: the affine matrices TRS builds (columns c0..c2, translation t).
namespace UnityEngine
{
	public struct Matrix4x4
	{
		/// <summary>
		/// Only three columns and a translation are kept, so every matrix here is affine, unlike
		/// Unity's full 4x4.
		/// </summary>
		Vector3 c0, c1, c2, t;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
		{
			c0 = q * new Vector3(s.x, 0f, 0f), c1 = q * new Vector3(0f, s.y, 0f), c2 = q * new Vector3(0f, 0f, s.z), t = pos
		};

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4
		{
			c0 = a.Vec(b.c0), c1 = a.Vec(b.c1), c2 = a.Vec(b.c2), t = a.MultiplyPoint3x4(b.t)
		};

		Vector3 Vec(Vector3 v) => c0 * v.x + c1 * v.y + c2 * v.z;
		public Vector3 MultiplyPoint3x4(Vector3 p) => Vec(p) + t;

		public Matrix4x4 inverse
		{
			get
			{
				Vector3 r0 = Vector3.Cross(c1, c2), r1 = Vector3.Cross(c2, c0), r2 = Vector3.Cross(c0, c1);
				float det = Vector3.Dot(c0, r0);
				if (det == 0f) return new Matrix4x4();
				r0 /= det; r1 /= det; r2 /= det;
				var m = new Matrix4x4 { c0 = new Vector3(r0.x, r1.x, r2.x), c1 = new Vector3(r0.y, r1.y, r2.y), c2 = new Vector3(r0.z, r1.z, r2.z) };
				m.t = -m.Vec(t);
				return m;
			}
		}
	}
}
