// Stand-in for UnityEngine.AudioSource/AudioClip: plain state holders, no sound is played (Play logs the clip instead).
namespace UnityEngine
{
	public class AudioClip : Object { public float length = 1f; }

	public class AudioSource : Behaviour
	{
		bool _playing;
		float _start;
		public AudioClip clip;
		public float volume = 1f, spatialBlend;
		public bool loop, playOnAwake = true;
		public bool isPlaying => _playing && (loop || clip == null || Time.unscaledTime - _start < clip.length);
		public void Play() { _playing = true; _start = Time.unscaledTime; Debug.Log("AudioSource " + name + ": plays " + (clip ? clip.name : "nothing") + (loop ? " (loop)" : "")); }
		public void Stop() => _playing = false;
		public void Pause() => _playing = false;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}
}
