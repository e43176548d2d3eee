/// <summary>
/// Base of scheduled events: holds the tick at which SpawnManager fires it, and each subclass
/// implements Spawn to act on the game data.
/// </summary>
public abstract class SpawnRequest
{
    public long spawnTick;
    public abstract void Spawn(GameData pGameData);
    public SpawnRequest(long pSpawnTick)
    {
        spawnTick = pSpawnTick;
    }
}
