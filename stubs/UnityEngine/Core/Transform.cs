// Stand-in for UnityEngine.Transform and RectTransform: parent/child hierarchy with real TRS math.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Vector3 lp, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;
		internal Transform p;
		internal readonly List<Transform> kids = new();

		public Vector3 localPosition { get => lp; set => lp = value; }
		public Quaternion localRotation { get => lr; set => lr = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
		public Matrix4x4 localToWorldMatrix => p == null ? Matrix4x4.TRS(lp, lr, ls) : p.localToWorldMatrix * Matrix4x4.TRS(lp, lr, ls);
		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;
		public Vector3 position
		{
			get => p == null ? lp : p.localToWorldMatrix.MultiplyPoint3x4(lp);
			set => lp = p == null ? value : p.worldToLocalMatrix.MultiplyPoint3x4(value);
		}
		public Quaternion rotation
		{
			get => p == null ? lr : p.rotation * lr;
			set => lr = p == null ? value : Quaternion.Inverse(p.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		/// <summary>
		/// Scales are multiplied per axis and rotation between levels is ignored, so a rotated
		/// parent with non-uniform scale gives a different result than Unity's.
		/// </summary>
		public Vector3 lossyScale => p == null ? ls : Vector3.Scale(p.lossyScale, ls);
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
		public Vector3 forward => rotation * Vector3.forward;

		public Transform parent { get => p; set => SetParent(value, true); }
		public void SetParent(Transform parent) => SetParent(parent, true);
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			p?.kids.Remove(this);
			p = parent;
			parent?.kids.Add(this);
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				ls = parent == null ? ws : Div(ws, parent.lossyScale);
			}
			PlayerLoop.Recompute(gameObject);
		}
		static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0f ? 0f : a.x / b.x, b.y == 0f ? 0f : a.y / b.y, b.z == 0f ? 0f : a.z / b.z);

		public Transform root => p == null ? this : p.root;
		public int childCount => kids.Count;
		public Transform GetChild(int index) => kids[index];
		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
			{
				t = t.kids.Find(k => k.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public int GetSiblingIndex() => p == null ? 0 : p.kids.IndexOf(this);
		public void SetSiblingIndex(int index)
		{
			if (p == null) return;
			p.kids.Remove(this);
			p.kids.Insert(Mathf.Clamp(index, 0, p.kids.Count), this);
		}
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) => position += relativeTo == Space.World ? translation : TransformDirection(translation);
		public Vector3 TransformPoint(Vector3 v) => localToWorldMatrix.MultiplyPoint3x4(v);
		public Vector3 TransformDirection(Vector3 v) => rotation * v;
		public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
	}

	public class RectTransform : Transform
	{
		/// <summary>
		/// This value is stored apart from localPosition and moves nothing, while in Unity setting
		/// it moves the transform within its parent.
		/// </summary>
		public Vector2 anchoredPosition { get; set; }
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
	}
}
