/// <summary>
/// Spawn request that stores a sound description, a volume and a loop flag; spawning it plays the
/// description's song.
/// </summary>
public class ModMusicSpawnRequest : SpawnRequest
{
    private SNDDesc m_snddesc;
    private int m_volume;
    private bool m_loop;

    public ModMusicSpawnRequest(long pSpawnTick, SNDDesc pSndDesc, int pVolume, bool pLoop)
        : base(pSpawnTick)
    {
        m_snddesc = pSndDesc;
        m_volume = pVolume;
        m_loop = pLoop;
    }

    public override void Spawn(GameData pGameData)
    {
        m_snddesc.PlaySong();
    }
}
