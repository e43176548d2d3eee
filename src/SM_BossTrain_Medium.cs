using System.Collections.Generic;

public class SM_BossTrain_Medium : SpawnManager {

    public SM_BossTrain_Medium(GameData pGameData) : base(pGameData, getSpawnList(pGameData)) { }
	
    /// <summary>
    /// Builds the spawn list for this level. All requests fire at tick 0.
    /// </summary>
    static List<SpawnRequest> getSpawnList(GameData gd) {
        List<SpawnRequest> a = new List<SpawnRequest>();

            // The fixed seed must be set before any random request is made, so that enemy
            // placement repeats identically on every machine.
            modConst.Randomize( 1 ); // cette ligne synchronise le placement des ennemis entre les pc (en le liant au début du niveau)

            a.Add( modSpawn.musique( gd.dataMusic.MSC_Autumnfd_lofi, 0, 60 ) );
            a.Add( modSpawn.plasma( gd, 0 ) );

            // héro
            a.Add( new HeroPositionSpawnRequest( 0, 13, 12 ) );

            // ennemis
            a.Add( new RandomPositionEnnemySpawnRequest(0, EnnemiDescriptionFactory.CreerEnnDescTrain_Medium( gd ) ) );
           
            return a;
    }
}
