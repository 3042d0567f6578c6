/*
 * Singleton MonoBehaviour offering name-based calls to play, stop and continue background music
 * and to play clips, with an AudioSource field for the music.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
    public void Init()
    {
    }
    #region 音效
    AudioSource BGMSource;
    public async void PlayBGM(string name, float volume = 1f)
    {

    }
    public async void PlayClip(string name, float volume = 1f, float pitch = 1f)
    {

    }
    public void StopBGM()
    {
    }
    public void ContinueBGM()
    {
    }
    #endregion
}
