/*
 * Keeps one persistent audio manager that loads clips by name from the "SoundSimple/" resource
 * path into a shared dictionary, then plays them through two sources of its own (one for one-shot
 * effects, one for background music) or through pooled positional sources. Awake must run first:
 * it builds the dictionaries and pool, adds both sources and starts the clip loads. The music and
 * effect switches are read from PlayerPrefs on every access, so the Stop/Replay/ADS methods act at
 * once by rewriting those keys. Per-name play counts are shared by PlaySound, RecycleSound and
 * SoundPlayShot to limit overlapping copies of a clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class MgrMusic : MonoBehaviour
{	
	public static MgrMusic Instance;

	Dictionary<string, AudioClip> _audioClipDic;

	/// <summary>
	/// Number of PlaySound copies of each clip name counted as active; raised by PlaySound and
	/// lowered by RecycleSound and by the Unique case of SoundPlayShot.
	/// </summary>
	Dictionary<string, int> _audioActiveCount;
	/// <summary>
	/// Sources that RecycleSound has handed back; PlaySound dequeues from here before it creates a
	/// new GameObject.
	/// </summary>
	Queue<AudioSource> _pools;

	AudioSource BGMAudioSource;
	AudioSource ShotAudioSource2D;

	[HideInInspector]
	public bool BattleOpType ;
	public const string BattleOpTypeKey = "BattleOpTypeKey";

	public const string IsPlayBGMKey = "IsPlayBGMKey";

	public const string IsPlayClipKey = "IsPlayClipKey";

	public const string Bgm_Main  	     = "BGM_Main";		//主界面
	public const string Bgm_Combat  	 = "BGM_Fight";		//战斗界面

	public const string Sound_Click     =  "Clip_Click";

	List<GameObject> cacheClips;

	/// <summary>
	/// 是否播放背景音乐
	/// </summary>
	public bool isPlayBGM
	{
		// A missing key reads as 1, so music is on until something writes 0.
		get => PlayerPrefs.GetInt(IsPlayBGMKey, 1) == 1; 
	}

	public bool isPlayClip { get => PlayerPrefs.GetInt(IsPlayClipKey, 1) == 1;}


	async void Awake()
    {
        // Only the first instance becomes Instance, but every instance still builds its own state
        // below and survives scene loads.
        if(Instance == null) Instance = this;

        _audioClipDic = new Dictionary<string, AudioClip>();

        _audioActiveCount = new Dictionary<string, int>();

        _pools = new Queue<AudioSource>();

        //设置Shot的
        ShotAudioSource2D = gameObject.AddComponent<AudioSource>();
        ShotAudioSource2D.playOnAwake = false;
        ShotAudioSource2D.loop = false;
        ShotAudioSource2D.spatialBlend = 0; //设置2D
        
        BGMAudioSource = gameObject.AddComponent<AudioSource>();

        ShotAudioSource2D.volume = 1f;

        // LoadRes starts loads without waiting for them, so a clip asked for before its load ends
        // is silently skipped by the TryGetValue checks.
        LoadRes();

        if (isPlayBGM)
            BGMPlay(Bgm_Main);

        DontDestroyOnLoad(gameObject);
		
		
		// Finishes after Awake has returned, because Awake is async void; the click clip is stored
		// only if AddClip has not already set that key.
		AudioClip clip = await ResManager.instance.LoadAssetAsync<AudioClip>("SoundSimple/" + Sound_Click);

		if (_audioClipDic.ContainsKey(Sound_Click) == false)
			{
				_audioClipDic.Add(Sound_Click, clip);
			}
    }

    public void LoadRes()
    {
        foreach (var name in AudioNames.clipNameArray) Load(name);
        foreach (var name in new[] { AudioNames.attackClip, AudioNames.button, "JumpKick", "Hecheng-DuJinBi" }) Load(name);
        // Uses the indexer, so a name listed twice is simply overwritten by whichever load
        // finishes last.
        async void Load(string name) => _audioClipDic[name] = await ResManager.instance.LoadAssetAsync<AudioClip>("SoundSimple/" + name);
    }


    /// <summary>
    /// Shot声播放
    /// </summary>
    /// <param name="name"></param>
    /// <param name="type"></param>
    public void SoundPlayShot(string name,PlayType type  = PlayType.Normal, float  volume = 1)
    {
	    // Single refuses while the name's active count is at least 1; Unique stops every source
	    // playing that clip and lowers the count by one before playing again.
	    if (!isPlayClip) return;

        int count = 0;

        switch (type)
        {
            case PlayType.Normal:
                break;
            case PlayType.Single:
                if (_audioActiveCount.TryGetValue(name, out count))
                {
                    if (count >= 1)
                    {
                        return;
                    }
                }
                break;
            case PlayType.Unique:
                if (_audioActiveCount.TryGetValue(name, out count))
                {
                    if (count >= 1)
                    {
                        SoundStopClips(name);
                        // Lowered once, however many sources SoundStopClips stopped.
                        _audioActiveCount[name] -= 1;
                    }
                }
                break;
        }

        if (_audioClipDic.TryGetValue(name, out var clip) == false)
            return;
        // This sets the volume of the shared source, so it also changes any one-shots still
        // sounding on it.
        ShotAudioSource2D.volume = volume;
        ShotAudioSource2D.PlayOneShot(clip);

    }

    /// <summary>
    /// 暂停所有声音
    /// </summary>
    public void SoundAllPause()
    {
        ShotAudioSource2D.Pause();
        BGMAudioSource.Pause();
    }

    /// <summary>
    /// 在指定位置播放音效
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="soundName"></param>
    /// <param name="volume"></param>
    /// <param name="soundType"></param>
    /// <param name="audioMax"></param>
    public void PlaySound(Vector3 pos, string soundName, float volume = 1f, SoundType soundType = SoundType.Sound2D, float audioMax = 1f)
    {
	    if (!isPlayClip)
            return;

        if (soundName == null || soundName.Equals(""))
            return;

        if (_audioClipDic.TryGetValue(soundName, out var clip) == false)
            return;

        var isAbleToPlay = true;

        // The first request for a name always plays and stores 1, whatever audioMax is; later ones
        // play only while the count is below audioMax. With audioMax 2 the counts run 1, then 2,
        // then the third call is refused until a RecycleSound brings it back to 1.
        if (_audioActiveCount.ContainsKey(soundName))
        {
            if (_audioActiveCount[soundName] >= audioMax)
            {
                isAbleToPlay = false;

            }
            else
            {
                _audioActiveCount[soundName] = _audioActiveCount[soundName] + 1;
            }

        }
        else
        {
            _audioActiveCount.Add(soundName, 1);
        }

        if (isAbleToPlay == false)
        {
            return;
        }



        if (_pools.Count > 0)
        {
            // Reused sources are moved and reactivated; new ones are named after the clip and join
            // the pool only once RecycleSound is called on them.
            var au = _pools.Dequeue();
            au.transform.position = pos;
            au.gameObject.SetActive(true);
            au.loop = false;
            au.clip = _audioClipDic[soundName];
            au.playOnAwake = false;
            au.Play();
            au.spatialBlend = (float)soundType;
            au.volume = volume;
        }
        else
        {
            var au = new GameObject(soundName, typeof(AudioSource));
            au.transform.position = pos;


            var asr = au.GetComponent<AudioSource>();
            asr.playOnAwake = false;
            asr.loop = false;
            asr.clip = _audioClipDic[soundName];
            asr.Play();
            asr.spatialBlend = (float)soundType;
            asr.volume = volume;
        }




    }

    public void RecycleSound(AudioSource audio)
    {
        if (audio == null)
        {
            return;
        }
            

        // The count key is the clip's own name, so it matches PlaySound's count only when the
        // asset name equals the name passed to PlaySound.
        var key = audio.clip.name;
        audio.transform.position = Vector3.zero;
        // Clearing the clip keeps PauseClip and SoundStopClips from matching the pooled source by
        // name.
        audio.clip = null;


        if (_audioActiveCount.ContainsKey(key))
            _audioActiveCount[key] = _audioActiveCount[key] - 1;
        
		
		_pools.Enqueue(audio);
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    public async void BGMPlay(string clipName, float volume = 1f)
    {
        // The load runs even when the name is already cached; the cached entry is what gets
        // played.
        AudioClip clipTs = await  ResManager.instance.LoadAssetAsync<AudioClip>("SoundSimple/"+clipName);
        if (_audioClipDic.ContainsKey(clipName) == false)
        {
            _audioClipDic.Add(clipName, clipTs);
        }
        PlayBGMAudioClip(_audioClipDic[clipName], volume, true, clipName);
    }

    /// <summary>
    /// 按当前设置播放或暂停背景音乐
    /// </summary>
    public void BGMPause()
    {
        // Writes the current setting back under the same key, then makes the music source follow
        // it.
        PlayerPrefs.SetInt(IsPlayBGMKey, isPlayBGM ? 1 : 0);


        if (isPlayBGM)
        {
            BGMAudioSource.Play();
        }
        else
        {
            BGMAudioSource.Pause();
        }
    }

    /// <summary>
    /// 停止背景音乐播放
    /// </summary>
    public void BGMStop()
    {
        PlayerPrefs.SetInt(IsPlayBGMKey, 0);
        
        BGMAudioSource.Pause();
    }

    public void BGMReplay()
    {
        PlayerPrefs.SetInt(IsPlayBGMKey, 1);
        
        BGMAudioSource.Play();
    }

    /// <summary>
    /// 获取AudioClip
    /// </summary>
    /// <param name="soundName"></param>
    /// <returns></returns>
    public AudioClip GetAudioClip(string soundName)
	{
		if (soundName == null || soundName.Equals(""))
			return null;
		if (_audioClipDic.TryGetValue(soundName, out var clip))
			return clip;
		else
			return null;
	}



    private void PlayBGMAudioClip(AudioClip audioClip, float volume, bool isloop, string name)
    {
        // The old track stops only when a new clip is given; the clip and settings are stored even
        // while music is off, so BGMReplay or BGMPause can start it later.
        if (audioClip != null) { BGMAudioSource.Stop(); }

        BGMAudioSource.clip = audioClip;
        BGMAudioSource.playOnAwake = false;
        BGMAudioSource.loop = isloop;
        BGMAudioSource.spatialBlend = 0f; //设置2D
        BGMAudioSource.volume = volume;

        // When music is off the method returns here, so the two helpers below are only reached
        // while music is on.
        if (isPlayBGM == false)
            return;

        if (isloop)
            PlayLoopBGMAudioClip(audioClip, volume, name);
        else
            PlayOnceBGMAudioClip(audioClip, volume, name);
    }

    const string kOnceSoundName = "BGMSound";
    /// <summary>
    /// Only replays BGMAudioSource; the clip, volume and name arguments are not read here.
    /// </summary>
    private void PlayOnceBGMAudioClip(AudioClip audioClip, float volume = 1f, string name = kOnceSoundName)
    {
        if (isPlayBGM)
            BGMAudioSource.Play();
    }

    const string kLoopSoundName = "LoopSound";

    /// <summary>
    /// Same as the once variant; looping comes from the loop flag set in PlayBGMAudioClip.
    /// </summary>
    private void PlayLoopBGMAudioClip(AudioClip audioClip, float volume = 1f, string name = kLoopSoundName)
    {
        if (isPlayBGM)
            BGMAudioSource.Play();
    }


    /// <summary>
    /// 播放特效音
    /// </summary>
    /// <param name="audioClip">音频片段</param>
    /// <param name="volume">音量</param>
    public void PlayClipByShot(AudioClip audioClip, float volume, float delayTime = 0)
    {
        // delayTime is not read; the clip plays at once and the volume stays on the shared source
        // for later one-shots.
        ShotAudioSource2D.volume = volume;
        ShotAudioSource2D.PlayOneShot(audioClip);
    }

    public void SetShotVolume(float volume) => ShotAudioSource2D.volume = volume;

    /// <summary>
    /// 添加音频片段
    /// </summary>
    /// <param name="clip"></param>
    public void AddClip(AudioClip clip)
    {
        // Whatever clip is passed is stored under the click-sound key, and only by the first call
        // that finds that key empty.
        if (_audioClipDic.ContainsKey("Clip_Click") == true)
        {
            return;
        }

        _audioClipDic.Add("Clip_Click", clip);
    }

    /// <summary>
    /// 停止广告播放配音
    /// </summary>
    public void StopVoiceForADS()
    {
        BGMAudioSource.Stop();
        // Turns the music setting off as well, so other music calls stay silent until ReplayForADS
        // or BGMReplay sets it back to 1.
        PlayerPrefs.SetInt(IsPlayBGMKey, 0);

    }

    /// <summary>
    /// 重新播放配音
    /// </summary>
    public void ReplayForADS()
    {
        BGMAudioSource.Play();
        PlayerPrefs.SetInt(IsPlayBGMKey, 1);

    }

    public void PauseClip(string name)
    {

        // Pauses the whole shared one-shot source, not just copies of this clip, then pauses every
        // scene source whose clip name matches.
        ShotAudioSource2D.Pause();
        foreach (var item in GameObject.FindObjectsOfType<AudioSource>())
        {
            if (item.clip != null && item.clip.name == name) item.Pause();
        }
    }

    public void SoundStopClips(string name)
    {


        // Matches are gathered first and stopped in a second loop; inactive objects are not
        // returned by FindObjectsOfType and so are not stopped.
        var list = new List<AudioSource>();
        foreach (var item in GameObject.FindObjectsOfType<AudioSource>())
        {
            if (item.clip != null && item.clip.name == name) list.Add(item);
        }
        foreach (var item in list)
        {
            item.Stop();
        }

    }

    /// <summary>
    /// Chooses how SoundPlayShot treats a name that PlaySound has counted as active.
    /// </summary>
    public enum PlayType
    {
        Normal = 0,
        Single = 1,
        Unique = 2,
    }

    /// <summary>
    /// PlaySound casts these values straight to the source's spatialBlend.
    /// </summary>
    public enum SoundType
    {
        Sound2D = 1,
        Sound3D = 2,
    }
}
