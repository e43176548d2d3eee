/*
 * Wraps one playing SoundEffectInstance together with its SNDDesc. Tick, called once per tick,
 * ages the sound and uses up a play either when the description's positive m_timeout is passed or,
 * when the timeout is 0, when the instance has stopped playing. A used-up play stops this instance
 * through ForceStop; if plays remain, the description is asked to play again with the lowered
 * count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

/// <summary>
/// Summary description for SND
/// </summary>
public class SND
{

    public SoundEffectInstance m_sndInst = null;
    private GameData m_gamedata;
    public SNDDesc m_sndDesc = null;


    /// <summary>
    /// Starts at -1 so the first Tick brings it to 0.
    /// </summary>
    public int m_lifeTime = -1;
    public int m_playsRemaining = 1;

    bool m_IsDone = false;

    public SND(GameData pGameData, SNDDesc pSndDesc, SoundEffectInstance pCue, int pPlaysRemaining)
    {
        m_gamedata = pGameData;
        m_sndDesc = pSndDesc;
        m_sndInst = pCue;
        m_playsRemaining = pPlaysRemaining;
    }

    public bool IsDone
    {
        get
        {
            return m_IsDone;
        }
    }

    public void Tick()
    {
        m_lifeTime++;

        int prevRemaining = m_playsRemaining;

        // A negative timeout matches neither branch, so such a sound never counts down here.
        if (m_sndDesc.m_timeout > 0 && m_lifeTime > m_sndDesc.m_timeout)
        {
            m_playsRemaining--;
        }
        else if (m_sndDesc.m_timeout == 0 && m_sndInst.State != SoundState.Playing)
        {
            m_playsRemaining--;
        }
        
        if (m_playsRemaining != prevRemaining)
        {
            ForceStop();
            if (m_playsRemaining > 0)
                m_sndDesc.PlaySound(m_playsRemaining, 0.0f);
        }
    }

    public void ForceStop()
    {
        m_IsDone = true;
        m_sndInst.Stop(true);
        // Clearing the description's m_uniqueSND releases its link to this instance before any
        // replay starts.
        m_sndDesc.m_uniqueSND = null;
    }

    public void Stop()
    {
        m_sndInst.Stop();
    }

    public void Pause()
    {
        m_sndInst.Pause();
    }

    public void UnPause()
    {
        m_sndInst.Resume();
    }
}
