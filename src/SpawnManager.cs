/*
 * Holds a level's pending spawn requests and fires each one once the game's Tick reaches it. The
 * constructor records the highest spawn tick; GererSpawns spawns due requests and then removes
 * them, so the list shrinks as the level goes on and the enemy count falls with it.
 */
using System.Collections.Generic;

public class SpawnManager
{
    private List<SpawnRequest> spawnList;
    public GameData gameData;
    /// <summary>
    /// Starts at 1, so a list whose ticks are all 0 or less reports 1.
    /// </summary>
    private long m_highestTick = 1;

    public SpawnManager(GameData pGameData, List<SpawnRequest> pSpawnList)
    {
        gameData = pGameData;
        spawnList = pSpawnList;

        foreach (SpawnRequest sr in pSpawnList)
        {
            if (sr.spawnTick > m_highestTick)
                m_highestTick = sr.spawnTick;
        }
    }

    /// <summary>
    /// Counts only requests still in the list, so spawned enemies no longer count.
    /// </summary>
    public int getEnnemyCount()
    {
        int ret;

        ret = 0;
        foreach (SpawnRequest sr in spawnList)
        {
            if (sr is RandomPositionEnnemySpawnRequest || sr is PrecisePositionEnnemySpawnRequest ||
                sr is OutsidePlayAreaSpawnRequest || sr is ForTutorialEnnemySpawnRequest)
            {
                ret++;
            }
        }
        return ret;
    }

    /// <summary>
    /// Set only in the constructor, so it keeps reporting the last tick after requests are removed.
    /// </summary>
    public long getHighestTick()
    {
        // utilitaire pour reperer quand le niveau est fini
        return m_highestTick;
    }

    public void GererSpawns()
    {
        List<SpawnRequest> toBeDeleted;

        toBeDeleted = new List<SpawnRequest>();

        for (int i = 0; i <= (this.spawnList.Count - 1); i++)
        {
            SpawnRequest sr = this.spawnList[i];

            // Every request at or before the current tick fires, in list order, so several can
            // spawn in one call; removal afterwards makes each fire once.
            if (sr.spawnTick <= this.gameData.Tick)
            {
                sr.Spawn(this.gameData);
                toBeDeleted.Add(sr); // Yield - On efface pas pendant la boucle sinon RuntimeException
            }
        }

        // Removal runs after the loop because removing inside it would shift indexes and skip
        // requests.
        foreach (SpawnRequest sr in toBeDeleted)
        {
            spawnList.Remove(sr);
        }
    }
}
