/*
 * Describes one sound or music track and plays it through XNA audio, scaled by two static master
 * volumes. Effects load from Sounds\ when the descriptor is built, music from Music\ only when
 * PlaySong runs, and m_isCorrupted blocks PlaySound until a load has succeeded. Each played effect
 * is wrapped in an SND added to GameData.Snds, which the sound master setter walks to rescale live
 * volumes. A unique descriptor keeps one tracked SND and reuses it on later calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

public class SNDDesc {

    public List<String> m_fileNames = new List<String>();
    public String m_fileNameID;
    public Single m_volume = 1.0f;
    
    private GameData m_gameData;
    public SND m_uniqueSND = null;
    private static Single POWER_MUSIC_VOLUME = 0.8f;
    private static Single POWER_SOUND_VOLUME = 1.0f;
    public Boolean m_isLooping;
    public bool m_isMp3 = true;
    public int m_timeout;
    public Boolean m_isUnique;
    public Boolean m_isAdditive;
    public bool m_isVolumeRelativeToDistanceFromHero;
    public float m_VolumeRelativeToDistanceFromHeroDistanceFactor;
    int m_length;
    private bool m_isCorrupted = false;

    private SoundEffect m_cue;
    private List<SoundEffect> m_cues;
    private Song m_song;

    public SNDDesc(GameData pGameData, String pFileName, Single pVolume, Boolean pIsLooping, Boolean pIsMp3, Int32 pTimeout, 
        Boolean pIsUnique, Boolean pIsAdditive, bool pIsVolumeRelativeToDistanceFromHero, Single pVolumeRelativeToDistanceFromHeroDistanceFactor)
    {

        m_fileNameID = pFileName;
        m_gameData = pGameData;
        m_fileNames.Add(pFileName);
        m_volume = pVolume;
        m_isLooping = pIsLooping;
        m_isMp3 = pIsMp3;
        m_timeout = pTimeout;
        m_isUnique = pIsUnique;
        m_isAdditive = pIsAdditive;
        m_isVolumeRelativeToDistanceFromHero = pIsVolumeRelativeToDistanceFromHero;
        m_VolumeRelativeToDistanceFromHeroDistanceFactor = pVolumeRelativeToDistanceFromHeroDistanceFactor;
        // The descriptor starts blocked, and LoadInMemory clears the flag on success. An MP3
        // descriptor therefore stays blocked for PlaySound until something loads it.
        m_isCorrupted = true;
        if (!m_isMp3)
        {
            LoadInMemory();
        }
    }

    public SNDDesc(GameData pGameData, String pFileName, Single pVolume)
    {

        m_fileNameID = pFileName;
        m_gameData = pGameData;

        m_fileNames.Add(pFileName);
        m_volume = pVolume;
        // The check ignores case, so names ending in .mp3 and .MP3 both count as music.
        m_isMp3 = pFileName.ToUpper().EndsWith(".MP3");
        m_isCorrupted = true;
        if (!m_isMp3)
        {
            LoadInMemory();
        }
    }

    public static Single getPowerSoundVolume()
    {
        return POWER_SOUND_VOLUME;
    }

    public static Single getPowerMusicVolume()
    {
        return POWER_MUSIC_VOLUME;
    }

    public static void setPowerSoundVolume(GameData pGameData, Single pVolume)
    {
        // Runs only when the value changes: every live SND gets its descriptor volume times the
        // new master, e.g. 0.5 × 0.8 = 0.4.
        if (POWER_SOUND_VOLUME != pVolume)
        {
            POWER_SOUND_VOLUME
            = pVolume;
            foreach (SND s in pGameData.Snds)
            {
                s.m_sndInst.Volume = s.m_sndDesc.m_volume * POWER_SOUND_VOLUME;
            }
        }
    }

    public static void setPowerMusicVolume(Single pVolume)
    {
        if (POWER_MUSIC_VOLUME != pVolume)
        {
            POWER_MUSIC_VOLUME = pVolume;
            MediaPlayer.Volume = POWER_MUSIC_VOLUME;
        }
    }

    public void LoadInMemory()
    {
        // The flag is cleared first so that only a failed load below leaves the descriptor
        // blocked. Assets already loaded are kept and not loaded again.
        m_isCorrupted = false;
        try
        {
            if (m_isMp3)
            {
                if (m_song == null)
                {
                    // The last four characters, an extension with its dot, are dropped to form the
                    // content name. A name shorter than four characters throws here and marks the
                    // descriptor corrupted.
                    m_song = RenderObject.GameXNA.Content2().Load<Song>(@"Music\" + m_fileNameID.Substring(0, m_fileNameID.Length - 4));
                }
            }
            else
            {
                if (m_cue == null)
                {
                    m_cue = RenderObject.GameXNA.Content2().Load<SoundEffect>(@"Sounds\" + m_fileNameID.Substring(0, m_fileNameID.Length - 4));
                }

                // A variant list is built only when there are several file names. Its first entry
                // is the main cue, loaded from m_fileNameID.
                if (m_cues == null && m_fileNames.Count > 1)
                {
                    m_cues = new List<SoundEffect>();
                    m_cues.Add(m_cue);
                    for (int i = 1; i < m_fileNames.Count; i++)
                    {
                        string fileName = m_fileNames[i];
                        m_cues.Add(RenderObject.GameXNA.Content2().Load<SoundEffect>(@"Sounds\" + fileName.Substring(0, fileName.Length - 4)));
                    }
                }
            }
        }
        catch (Exception)
        {
            m_isCorrupted = true;
        }
    }

    private String getFileName()
    {
        if (m_fileNames.Count == 1)
        {
            return m_fileNames[0];
        }

        Int32 nval = (Int32)Math.Floor(modConst.Rnd() * m_fileNames.Count);
        // The random index is clamped into range: with three names, 0.5 × 3 floors to index 1.
        if (nval >= m_fileNames.Count - 1)
        {
            nval = m_fileNames.Count - 1;
        }
        return m_fileNames[nval];
    }

    public void PlaySong()
    {
        LoadInMemory();
        // The music loops until it is replaced and follows the music master volume.
        MediaPlayer.IsRepeating = true;
        MediaPlayer.Volume =
            POWER_MUSIC_VOLUME;
        MediaPlayer.Play(m_song);
    }

    public SoundEffectInstance ManualPlaySnd()
    {
        LoadInMemory();
        // The sound is played without an SND wrapper, so it is neither in Snds nor rescaled by
        // setPowerSoundVolume.
        return m_cue.Play((Single)(m_volume * POWER_SOUND_VOLUME));
    }

    public SoundEffectInstance PlaySound(Int32 pNumberOfPlays, Single pPan)
    {
        return PlaySound(pNumberOfPlays, pPan, m_volume);
    }

    public SoundEffectInstance PlaySound(Int32 pNumberOfPlays, Single pPan, Single pVolume)
    {
        // This is checked before any load, so the unique branch plays m_cue exactly as the
        // constructor loaded it.
        if (m_isCorrupted) return null;

        if(m_isUnique)
        {
            // On the first call, the one tracked SND is created with the requested number of plays
            // and registered in Snds.
            if (m_uniqueSND == null)
            {
                m_uniqueSND = new SND(m_gameData, this, m_cue.Play((Single)(pVolume * POWER_SOUND_VOLUME), 0f, pPan, m_isLooping), pNumberOfPlays);
                m_gameData.Snds.Add(m_uniqueSND);
                return m_uniqueSND.m_sndInst;
            }

            if (m_isAdditive)
            {
                // With no timeout, one more play is counted. Otherwise m_timeout is subtracted
                // from the SND's m_lifeTime, and pan and volume follow the latest call.
                if (m_timeout == 0)
                {
                    m_uniqueSND.m_playsRemaining++;
                }
                else
                {
                    m_uniqueSND.m_lifeTime -= m_timeout;
                }

                m_uniqueSND.m_sndInst.Pan = pPan;
                m_uniqueSND.m_sndInst.Volume = (Single)(pVolume * POWER_SOUND_VOLUME);
            }
            else
            {
                //pour l'instance de son unique, non additive.
                if (m_uniqueSND.m_sndInst.State == SoundState.Stopped)
                {
                    // A non-additive unique sound restarts only after its instance has stopped.
                    // While it is playing, the running instance is returned unchanged.
                    SoundEffectInstance snd = m_cue.Play((Single)(pVolume * POWER_SOUND_VOLUME), 0f, pPan, m_isLooping);
                    m_uniqueSND.m_sndInst = snd;
                    return snd;
                }
            }
            return m_uniqueSND.m_sndInst;
        }
        else
        {
            LoadInMemory();
            if(m_cues == null)
            {
                SoundEffectInstance snd = m_cue.Play((Single)(pVolume * POWER_SOUND_VOLUME), 0f, pPan, m_isLooping);
                m_gameData.Snds.Add(new SND(m_gameData, this, snd, 1));
                return snd;
            }

            // Each non-unique call picks one loaded variant at random and tracks it as a
            // single-play SND.
            Int32 nval = (Int32)Math.Floor(modConst.Rnd() * m_cues.Count);
            SoundEffectInstance snd2 = m_cues[nval].Play((Single)(pVolume * POWER_SOUND_VOLUME), 0f, pPan, m_isLooping);
            m_gameData.Snds.Add(new SND(m_gameData, this, snd2, 1));
            return snd2;
        }
    }
}
