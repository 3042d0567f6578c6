// Stand-in for UnityEngine.AudioSource/AudioClip: plain state holders, no sound is played.
namespace UnityEngine
{
	public class AudioClip : Object { public float length = 1f; }

	public class AudioSource : Behaviour
	{
		bool _playing;
		float _start, _held;
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, spatialBlend;
		public bool loop, mute, playOnAwake = true;
		public float time => _playing ? Time.unscaledTime - _start : _held;
		public bool isPlaying => _playing && (loop || clip == null || time < clip.length);
		public void Play() { _playing = true; _start = Time.unscaledTime; }
		public void Stop() { _playing = false; _held = 0f; }
		public void Pause() { if (_playing) _held = time; _playing = false; }
		public void UnPause() { _playing = true; _start = Time.unscaledTime - _held; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}
}
