// Stand-in for UnityEngine.Animator and animation assets: a plain state holder (parameters, speed).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { public float length = 1f; }

	public struct AnimatorStateInfo { public float length; }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> _params = new();
		public float speed = 1f;

		T Get<T>(string name) => _params.TryGetValue(name, out object v) ? (T)v : default;
		public void SetFloat(string name, float v) => _params[name] = v;
		public float GetFloat(string name) => Get<float>(name);
		public void SetInteger(string name, int v) => _params[name] = v;
		public int GetInteger(string name) => Get<int>(name);
		public bool GetBool(string name) => Get<bool>(name);
		/// <summary>
		/// Play and CrossFade do nothing in this stub; in Unity they change the playing state.
		/// </summary>
		public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { }
		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) { }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { length = 1f };
	}
}
