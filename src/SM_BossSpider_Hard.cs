/*
 * Builds the spawn list handed to the SpawnManager base constructor: music, a weapon pickup, the
 * hero's position and one hard big spider at a fixed position and orientation. Each entry is
 * created with a 0 in place of the i * delta value the other spawn lists pass.
 */
using ZombieGame;
using System.Collections.Generic;

public class SM_BossSpider_Hard:SpawnManager
{
    public SM_BossSpider_Hard(GameData pGameData) : base(pGameData, getSpawnList(pGameData)){ }

    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> l = new List<SpawnRequest>();

        modConst.Randomize(1);

        l.Add(modSpawn.musique(gd.dataMusic.MSC_Odyssey, 0, 100));
        l.Add(modSpawn.totoGun(gd, 0));

        l.Add(new HeroPositionSpawnRequest(0, 9, 18));

        EnnemyDescription ennd = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Hard(gd);

        l.Add(new PrecisePositionEnnemySpawnRequest(0, ennd, 7, 8, Orientation.Up, 0));

        return l;
    }
}
