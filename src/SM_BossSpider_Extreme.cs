using ZombieGame;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

///<summary>
///SM_BossSpider_Extreme=SM_BossSpider_Extreme est un spawn
///         manager qui ne deroule le level Boss Spider mais en
///         plus douloureux. Les ennemis tirent alors beaucoup plus
///         vite et sur plusieurs axes.
///</summary>
public class SM_BossSpider_Extreme : SpawnManager
{
    /// <summary>
    /// The spawn list is built by a static helper because it must exist before the base constructor
    /// runs; instance fields are not yet usable at that point.
    /// </summary>
    public SM_BossSpider_Extreme(GameData pGameData) :
        base(pGameData, getSpawnList(pGameData))
    {
    }

    ///<summary>
    ///getSpawnList=Retourne la liste des spawns a effectuer pour
    ///             ce level
    ///</summary>
    private static List<SpawnRequest> getSpawnList(GameData gd)
    {
        List<SpawnRequest> spawnList = new List<SpawnRequest>();
        // Seeding with a fixed value makes every run of this level draw the same random sequence,
        // which keeps replays of it reproducible.
        modConst.Randomize(1);

        spawnList.Add(modSpawn.musique(gd.dataMusic.MSC_Odyssey, 0, 100));
        spawnList.Add(modSpawn.totoGun(gd, 0));

        // The hero is placed first at the same tick as the boss, so both exist when the level
        // begins.
        spawnList.Add(new HeroPositionSpawnRequest(0, 9, 18));

        EnnemyDescription bossSpiderDesc = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Extreme(gd);
        spawnList.Add(
            new PrecisePositionEnnemySpawnRequest(0,
            bossSpiderDesc, 7, 8, Orientation.Up, 0));

        return spawnList;
    }
}
