/*
 * Loads audio clips as Unity AudioSources and moves each one through a small state machine of
 * stop, delayed start, play, fade-out and pause. JAudioManager builds one template GameObject in
 * Create, and every JAudioSource clones it in its own Create, so Create must run before any clip
 * is added. Sounds and music sit in separate lists, addressed by the indices AddSound and AddMusic
 * return, with dictionaries mapping file names to those indices. The manager's Update must be
 * called each frame because it forwards deltaTime to every source, which starts delayed clips,
 * advances fades and notices finished clips.
 */
using System.Collections.Generic;
using UnityEngine;

public class JAudioSource
{
    private enum STATE
	{
        STOP,           //停止

		PLAY_WAIT,		//（播放待機中）
		PLAY,			//再生中

		FADEOUT,		//徐々にうすくする
		PAUSE,			//一時停止中
	};

    public enum TYPE
    {
        NONE,
        SOUND,
        MUSIC,
    };

    private JAudioManager m_audioManagerRef = null;

    private GameObject m_audioObject = null;
    private AudioSource m_audioSource = null;
    private TYPE m_type = TYPE.NONE;

    private STATE m_state = STATE.STOP;
    /// <summary>
    /// Time spent in the current state; reset on each state change and compared against
    /// m_waitDuration and m_fadeOutDuration.
    /// </summary>
    private float m_stateTime = 0;
    private float m_waitDuration = 0;
    private float m_fadeOutDuration = 0;
    /// <summary>
    /// Pause saves the interrupted state and its elapsed time here, so unpausing resumes a delay or
    /// fade where it left off.
    /// </summary>
    private STATE m_stateBeforePause = STATE.STOP;
    private float m_stateTimeBeforePause = 0;

    /// <summary>
    /// Base volume restored on each play; fades change only the AudioSource volume, so a faded clip
    /// plays at full volume again next time.
    /// </summary>
    private float m_volume = 1.0f;

    public JAudioSource( JAudioManager audioManager )
	{
        m_audioManagerRef = audioManager;
	}

    public TYPE Type
    {
        get { return m_type; }
    }

    public bool Create(TYPE type, string audioFile, bool bLoop)
	{
        // A resource that does not load as an AudioClip returns false and leaves no AudioSource,
        // so the playback calls on this object do nothing.
        AudioClip audioClip = Resources.Load(audioFile) as AudioClip;
        if (audioClip)
        {
            // Clones the manager's template, so the new source takes its settings and the
            // template's starting volume becomes m_volume.
            m_audioObject = (GameObject)MonoBehaviour.Instantiate(m_audioManagerRef.GetAudioSourcePrefab());
            m_audioSource = m_audioObject.GetComponent<AudioSource>();
            m_audioSource.clip = audioClip;
            m_audioSource.loop = bLoop;
            m_volume = m_audioSource.volume;
            m_type = type;
            m_state = STATE.STOP;
            m_stateTime = 0.0f;

            return true;
        }
        return false;
	}

	public void Destroy()
	{
        if (m_audioObject)
		{
            MonoBehaviour.Destroy(m_audioObject);
            m_audioObject = null;
		}
	}

	public void Update( float deltaTime )
	{
        m_stateTime += deltaTime;
        if (m_state == STATE.PLAY_WAIT)
        {
            if (m_stateTime >= m_waitDuration)
            {
                DoPlay();
            }
        }
        else if (m_state == STATE.PLAY)
        {
            // Leaves PLAY once the AudioSource stops on its own, as a non-looping clip does at its
            // end.
            if (m_audioSource.isPlaying == false)
            {
                m_state = STATE.STOP;
                m_stateTime = 0;
            }
        }
        else if( m_state == STATE.FADEOUT )
		{
            // norm runs from 0 at the fade start to 1 at its duration; after 0.25 of a 0.5 fade it
            // is 0.5, and Stop runs once it reaches 1.
            float norm = m_stateTime / m_fadeOutDuration;
            m_audioSource.volume = JTools.InterpolateLinear(m_volume, 0f, norm);
            if (norm >= 1f)
			{
				Stop();
			}
		}
	}

    public void Play(bool bForceRestart, float waitDuration = 0)
    {
        if (m_audioSource)
        {
            // IsPlaying ignores FADEOUT, so a fading clip restarts even without bForceRestart,
            // while a playing or waiting one is left alone.
            if (bForceRestart || this.IsPlaying() == false)
            {
                if (waitDuration <= 0)
                {
                    DoPlay();
                }
                else
                {
                    // The delayed path silences any current playback now and lets Update call
                    // DoPlay after waitDuration.
                    m_audioSource.Stop();
                    m_waitDuration = waitDuration;
                    m_state = STATE.PLAY_WAIT;
                    m_stateTime = 0;
                }
            }
        }
    }

    public void Stop()
	{
        if (m_audioSource)
		{
            m_audioSource.Stop();
            m_state = STATE.STOP;
            m_stateTime = 0;
		}
	}

	public void Pause( bool bPause )
	{
        if (m_audioSource == null)
        {
            return;
        }

        if (bPause)
        {
            // Pausing from STOP or PAUSE does nothing, so a second pause cannot overwrite the
            // saved state.
            if (m_state == STATE.PLAY || m_state == STATE.PLAY_WAIT || m_state == STATE.FADEOUT )
            {
                // A waiting clip has not started its AudioSource, so only its saved state is kept.
                if (m_state != STATE.PLAY_WAIT)
                {
                    m_audioSource.Pause();
                }
                m_stateBeforePause = m_state;
                m_stateTimeBeforePause = m_stateTime;
                m_state = STATE.PAUSE;
                m_stateTime = 0;
            }
        }
        else
		{
            if (m_state == STATE.PAUSE)
			{
                if (m_stateBeforePause != STATE.PLAY_WAIT)
                {
                    m_audioSource.Play();
                }
                m_state = m_stateBeforePause;
                m_stateTime = m_stateTimeBeforePause;
            }
		}
	}

    public void SetVolume(float volume)
    {
        if (m_audioSource)
        {
            // Clamped to 0..1 and stored as the base volume; during a fade the next Update
            // recomputes the audible volume from it.
            m_volume = JTools.ClampF(volume, 0f, 1f);
            m_audioSource.volume = m_volume;
        }
    }

    public void SetPitch(float pitch)
    {
        if (m_audioSource)
        {
            m_audioSource.pitch = pitch;
        }
    }

    public void StartFadeOut(float duration)
    {
        if (m_audioSource)
        {
            // Only a playing clip fades; a waiting one stops at once, and other states are left as
            // they are.
            if (m_state == STATE.PLAY)
            {
                m_fadeOutDuration = duration;
                m_state = STATE.FADEOUT;
                m_stateTime = 0;
            }
            else if (m_state == STATE.PLAY_WAIT)
            {
                Stop();
            }
        }
    }
	
	public bool IsPlaying()
	{
		// Fading and paused clips count as not playing.
		return (m_state == STATE.PLAY || m_state == STATE.PLAY_WAIT);
	}

	public bool IsStopped()
	{
		return (m_state == STATE.STOP);
	}

    private void DoPlay()
    {
        if (m_audioSource)
        {
            // Stopping before Play restarts the clip from its beginning, and the volume reset
            // undoes any earlier fade.
            m_audioSource.Stop();
            m_audioSource.volume = m_volume;
            m_audioSource.Play();
            m_state = STATE.PLAY;
            m_stateTime = 0;
        }
    }
}

public class JAudioManager
{
    private const float DEFAULT_FADEOUT_DURATION = 0.5f;

    private GameObject m_audioSourcePrefab = null;

    protected JSceneManager m_sceneManagerRef = null;

    private bool m_bMuteSound = false;
    private bool m_bMuteMusic = false;

    private List<JAudioSource> m_soundSourceList = new List<JAudioSource>();
    private List<JAudioSource> m_musicSourceList = new List<JAudioSource>();

    private Dictionary<string, int> m_soundClipNameDict = new Dictionary<string, int>();
    private Dictionary<string, int> m_musicClipNameDict = new Dictionary<string, int>();

    /// <summary>
    /// Index of the music track last started by PlayMusic, or -1; FadeOutMusic and StopMusic reset
    /// it.
    /// </summary>
    private int m_currentMusicIndex = -1;


    public JAudioManager(JSceneManager sceneManager)
    {
        m_sceneManagerRef = sceneManager;
    }
    ~JAudioManager() { }

    public void Create()
	{
        // Template object cloned for every clip, placed at the main camera, so Camera.main must
        // exist when Create runs; playOnAwake is off so clips sound only when Play is called.
        m_audioSourcePrefab = new GameObject("AudioSource");
        m_audioSourcePrefab.transform.position = Camera.main.transform.position;
        m_audioSourcePrefab.AddComponent<AudioSource>();
        m_audioSourcePrefab.GetComponent<AudioSource>().playOnAwake = false;
        m_audioSourcePrefab.GetComponent<AudioSource>().loop = false;
        m_audioSourcePrefab.GetComponent<AudioSource>().volume = 1;
	}

	public void Destroy()
	{
        if (m_audioSourcePrefab)
        {
            MonoBehaviour.Destroy(m_audioSourcePrefab);
            m_audioSourcePrefab = null;
        }

		// Sources are destroyed and the lists and name tables cleared, so every index handed out
		// earlier becomes invalid.
		for (int i = 0; i < m_soundSourceList.Count; i++)
		{
            m_soundSourceList[i].Destroy();
            m_soundSourceList[i] = null;
		}
        m_soundSourceList.Clear();

		for (int i = 0; i < m_musicSourceList.Count; i++)
		{
            m_musicSourceList[i].Destroy();
            m_musicSourceList[i] = null;
		}
        m_musicSourceList.Clear();

        m_soundClipNameDict.Clear();
        m_musicClipNameDict.Clear();
    }

	public void Update( float deltaTime )
	{
		for (int i = 0; i < m_soundSourceList.Count; i++)
		{
            m_soundSourceList[i].Update(deltaTime);
		}

		for (int i = 0; i < m_musicSourceList.Count; i++)
		{
            m_musicSourceList[i].Update(deltaTime);
		}
	}

	public GameObject GetAudioSourcePrefab()
	{
        return m_audioSourcePrefab;
	}

    // Sound
    public int AddSound(string audioFile, bool bLoop = false)
	{
        JAudioSource audioSource = new JAudioSource(this);
        // The clip is loaded and cloned before the duplicate check, so a repeated file name
        // briefly creates a second source, destroys it and returns the first index; the repeat's
        // bLoop is ignored.
        if (audioSource.Create(JAudioSource.TYPE.SOUND, audioFile, bLoop))
        {
            int result;
            if (m_soundClipNameDict.TryGetValue(audioFile, out result))
            {
                audioSource.Destroy();
                return result;
            }
            // Indices are list positions and the list only grows until Destroy, so a returned
            // index stays valid.
            result = m_soundSourceList.Count;
            m_soundSourceList.Add(audioSource);
            m_soundClipNameDict.Add(audioFile, result);
            return result;
        }
        return -1;
	}

    public int FindSoundIndex( string audioFile )
	{
        int index;
        if (m_soundClipNameDict.TryGetValue(audioFile, out index))
        {
            return index;
        }
        return -1;
	}

    public void PlaySound( int audioIndex, bool bForceRestart = true, float waitDuration = 0 )
    {
        // Muting only blocks new playback; sounds already playing keep going.
        if (m_bMuteSound)
        {
            return;
        }
        if (audioIndex >= 0 && audioIndex < m_soundSourceList.Count)
        {
            m_soundSourceList[audioIndex].Play(bForceRestart, waitDuration);
        }
    }

    public void PlaySound(string audioFile, bool bForceRestart = true, float waitDuration = 0)
    {
        // An unknown name becomes -1, which the range check in PlaySound ignores.
        PlaySound(FindSoundIndex(audioFile), bForceRestart, waitDuration);
    }

    public void StopSound( int audioIndex )
    {
        if (audioIndex >= 0 && audioIndex < m_soundSourceList.Count)
        {
            m_soundSourceList[audioIndex].Stop();
        }
    }

    public void StopSound( string audioFile )
    {
        StopSound(FindSoundIndex(audioFile));
    }

    public void StopSoundAll()
    {
        for (int i = 0; i < m_soundSourceList.Count; i++)
        {
            m_soundSourceList[i].Stop();
        }
    }

    public void SetSoundPitch( int audioIndex, float pitch )
    {
        if (audioIndex >= 0 && audioIndex < m_soundSourceList.Count)
        {
            m_soundSourceList[audioIndex].SetPitch(pitch);
        }
    }

    public void SetSoundVolume( int audioIndex, float volume )
	{
        if (audioIndex >= 0 && audioIndex < m_soundSourceList.Count)
		{
            m_soundSourceList[audioIndex].SetVolume(volume);
		}
	}

    public void SetSoundVolume( string audioFile, float volume )
    {
        SetSoundVolume(FindSoundIndex(audioFile), volume);
    }

    public void SetSoundVolumeAll(float volume)
    {
        for (int i = 0; i < m_soundSourceList.Count; i++)
        {
            m_soundSourceList[i].SetVolume(volume);
        }
    }

    public void FadeOutSound( int audioIndex, float duration = DEFAULT_FADEOUT_DURATION )
    {
        if (audioIndex >= 0 && audioIndex < m_soundSourceList.Count)
        {
            m_soundSourceList[audioIndex].StartFadeOut(duration);
        }
    }

    public void FadeOutSound( string audioFile, float duration = DEFAULT_FADEOUT_DURATION )
    {
        FadeOutSound(FindSoundIndex(audioFile), duration);
    }

    public void FadeOutAllSounds(float duration = DEFAULT_FADEOUT_DURATION)
    {
        for (int i = 0; i < m_soundSourceList.Count; i++)
        {
            m_soundSourceList[i].StartFadeOut(duration);
        }
    }

    public void MuteSound( bool bMute )
    {
        m_bMuteSound = bMute;
    }

    public bool SoundStopped( int audioIndex )
    {
        // An out-of-range index counts as stopped.
        return (audioIndex < 0 || audioIndex >= m_soundSourceList.Count || m_soundSourceList[audioIndex].IsStopped());
    }

    public bool AllSoundStopped()
    {
        for (int i = 0; i < m_soundSourceList.Count; i++)
        {
            if (m_soundSourceList[i].IsStopped() == false)
            {
                return false;
            }
        }

        return true;
    }

    // Music
    public int AddMusic(string audioFile, bool bLoop = true)
    {
        JAudioSource audioSource = new JAudioSource(this);
        if (audioSource.Create(JAudioSource.TYPE.MUSIC, audioFile, bLoop))
        {
            int result;
            // Same duplicate handling as AddSound; music loops by default.
            if (m_musicClipNameDict.TryGetValue(audioFile, out result))
            {
                audioSource.Destroy();
                return result;
            }
            result = m_musicSourceList.Count;
            m_musicSourceList.Add(audioSource);
            m_musicClipNameDict.Add(audioFile, result);
            return result;
        }
        return -1;
    }

    public int FindMusicIndex( string audioFile )
	{
        int index;
        if (m_musicClipNameDict.TryGetValue(audioFile, out index))
        {
            return index;
        }
        return -1;
	}

    public void PlayMusic( int audioIndex )
    {
        JTools.Log("PlayMusic(" + audioIndex.ToString());
        if (m_bMuteMusic)
        {
            return;
        }
        // Asking for the current track does nothing, so it is not restarted; muting returns
        // earlier and leaves the current index unchanged.
        if (audioIndex == m_currentMusicIndex)
        {
            return;
        }

        float waitDuration = 0;
        // When a track is current, all music fades over 0.5 and the new track is delayed by the
        // same 0.5, so it starts as the old one falls silent.
        if (m_currentMusicIndex >= 0)
        {
            FadeOutMusic(DEFAULT_FADEOUT_DURATION);
            waitDuration = DEFAULT_FADEOUT_DURATION;
        }

        // FadeOutMusic has already cleared the current index, so an invalid index fades the old
        // track and leaves no track current.
        if (audioIndex >= 0 && audioIndex < m_musicSourceList.Count)
        {
            m_currentMusicIndex = audioIndex;
            m_musicSourceList[m_currentMusicIndex].Play(true, waitDuration);
        }
    }

    public void PlayMusic(string audioFile)
    {
        JTools.Log("PlayMusic(" + audioFile);
        PlayMusic(FindMusicIndex(audioFile));
    }

    public void StopMusic()
    {
        for (int i = 0; i < m_musicSourceList.Count; i++)
        {
            m_musicSourceList[i].Stop();
        }

        m_currentMusicIndex = -1;
    }

    public void SetMusicVolume( int audioIndex, float volume )
    {
        if (audioIndex >= 0 && audioIndex < m_musicSourceList.Count)
        {
            m_musicSourceList[audioIndex].SetVolume(volume);
        }
    }

    public void FadeOutMusic(float duration = DEFAULT_FADEOUT_DURATION)
    {
        for (int i = 0; i < m_musicSourceList.Count; i++)
        {
            // Only sources in PLAY fade; waiting ones stop at once.
            m_musicSourceList[i].StartFadeOut(duration);
        }

        m_currentMusicIndex = -1;
    }

    public void MuteMusic( bool bMute )
    {
        m_bMuteMusic = bMute;
    }

    public bool MusicStopped()
    {
        // A fading track still counts as not stopped until its fade ends.
        for (int i = 0; i < m_musicSourceList.Count; i++)
        {
            if (m_musicSourceList[i].IsStopped() == false)
            {
                return false;
            }
        }

        return true;
    }
}
