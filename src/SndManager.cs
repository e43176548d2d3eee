using System.Collections.Generic;

/// <summary>
/// Keeps the playing sounds of GameData.Snds going: each frame of play it ticks every sound and
/// drops the ones that are done.
/// </summary>
public class SndManager
{
    private GameData m_gameData;

    public SndManager(GameData pGameData)
    {
        m_gameData = pGameData;
    }

    /// <summary>
    /// Called once per frame of play, not while a menu freezes the game (a paused sound would
    /// read as finished). A sound that replays itself adds a new SND during its Tick; that one is
    /// first ticked on the next frame.
    /// </summary>
    public void Tick()
    {
        List<SND> snds = m_gameData.Snds;

        // A copy is walked, since SND.Tick can add to the list.
        foreach (SND snd in snds.ToArray())
        {
            if (!snd.IsDone)
            {
                snd.Tick();
            }
        }

        snds.RemoveAll(s => s.IsDone);
    }
}
