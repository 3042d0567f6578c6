// Stand-in for UnityEngine.Animator and animation assets: a plain state holder (parameters, current state, speed).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { public float length = 1f; }

	public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips = new AnimationClip[0]; }

	public struct AnimatorStateInfo
	{
		public int shortNameHash;
		public float length, normalizedTime;
		public bool IsName(string name) => Animator.StringToHash(name) == shortNameHash;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> _params = new();
		string _state = "";
		float _start;
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1f;
		public bool applyRootMotion;

		public static int StringToHash(string name)
		{
			int h = 0;
			foreach (char c in name) h = h * 31 + c;
			return h;
		}

		T Get<T>(int id) => _params.TryGetValue(id, out object v) ? (T)v : default;
		public void SetFloat(string name, float v) => _params[StringToHash(name)] = v;
		public void SetFloat(int id, float v) => _params[id] = v;
		public float GetFloat(string name) => Get<float>(StringToHash(name));
		public float GetFloat(int id) => Get<float>(id);
		public void SetInteger(string name, int v) => _params[StringToHash(name)] = v;
		public void SetInteger(int id, int v) => _params[id] = v;
		public int GetInteger(string name) => Get<int>(StringToHash(name));
		public int GetInteger(int id) => Get<int>(id);
		public void SetBool(string name, bool v) => _params[StringToHash(name)] = v;
		public void SetBool(int id, bool v) => _params[id] = v;
		public bool GetBool(string name) => Get<bool>(StringToHash(name));
		public bool GetBool(int id) => Get<bool>(id);
		public void SetTrigger(string name) => _params[StringToHash(name)] = true;
		public void ResetTrigger(string name) => _params.Remove(StringToHash(name));

		public void Play(string stateName, int layer = -1, float normalizedTime = 0f)
		{
			_state = stateName;
			_start = Time.time - normalizedTime * Length / (speed == 0f ? 1f : speed);
		}
		public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) => Play(stateName, layer, normalizedTimeOffset);
		public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Play(stateName, layer, fixedTimeOffset / Length);

		float Length
		{
			get
			{
				if (runtimeAnimatorController != null)
					foreach (AnimationClip c in runtimeAnimatorController.animationClips)
						if (c != null && c.name == _state) return c.length;
				return 1f;
			}
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo
		{
			shortNameHash = StringToHash(_state),
			length = Length,
			normalizedTime = (Time.time - _start) * speed / Length
		};
	}
}
