/*
 * Collects one-line factories that turn game descriptors into spawn requests for a given tick,
 * used to script level timelines such as SM_AtomicFish_Extreme. Most enemy helpers spawn at a
 * random position, and the tutorial helpers use ForTutorialEnnemySpawnRequest. The snake, ninja
 * and abeille helpers place an enemy at exact coordinates with Orientation.Radial. Each rndPOW
 * helper draws from modConst.Rnd every time it is called and returns one of the fixed power-up
 * requests. The pick is therefore made when the request is built, not when it spawns.
 */
using ZombieGame;
using System;

static class modSpawn
{
    public static SpawnRequest rndPOW2Coeur1Shield(GameData pGameData, long pTick)
    {

        // r is the floor of Rnd × 3, so 0 and 1 both give a heart and 2 gives a shield. That is
        // two chances in three for a heart while Rnd stays in [0, 1): Rnd 0.7 gives 2.1, which
        // floors to 2, a shield.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 3);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return coeur(pGameData, pTick);
            case 2: return shield(pGameData, pTick);
            // This is reached only if r falls outside 0..2, and then no request is returned.
            default:
                return null; 
        }
    }


    public static SpawnRequest rndPOW2Coeur1SuperShield(GameData pGameData, long pTick)
    {

        // The same two-to-one split as above, with a super shield in place of the shield.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 3);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return coeur(pGameData, pTick);
            case 2: return superShield(pGameData, pTick);
            default: 
                return null; 
        }
    }


    public static SpawnRequest rndPOWCoeurSuperShield(GameData pGameData, long pTick)
    {

        // There are two outcomes: Rnd below 0.5 floors to 0, a heart, and from 0.5 up it floors to
        // 1, a super shield. SM_AtomicFish_Extreme adds this pick in its later phases.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 2);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return superShield(pGameData, pTick);
            default: 
                return null; 
        }
    }

    public static SpawnRequest rndPOWCoeurShieldWave(GameData pGameData, long pTick)
    {

        // Three equal cases: heart, shield or wave.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 3);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return shield(pGameData, pTick);
            case 2: return wave(pGameData, pTick);
            default:
                return null; 
        }
    }

    public static SpawnRequest rndPOW2Coeur1Wave(GameData pGameData, long pTick)
    {

        // A heart is twice as likely as a wave.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 3);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return coeur(pGameData, pTick);
            case 2: return wave(pGameData, pTick);
            default:
                return null; 
        }
    }

    public static SpawnRequest rndPOWCoeurWave(GameData pGameData, long pTick)
    {

        // An even split between heart and wave.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 2);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return wave(pGameData, pTick);
            default:
                return null; 
        }
    }

    public static SpawnRequest rndPOWShieldWave(GameData pGameData, long pTick)
    {

        Int32 r = (int)Math.Floor(modConst.Rnd() * 2);//0 ou 1
        switch (r)
        {
            case 0: return shield(pGameData, pTick);//random*2=0 si il est compris entre 0 et 0,499
            case 1: return wave(pGameData, pTick);//1 si random*2 compris entre 0,5 et 0,999
            default:
                return null; 
        }
    }

    public static SpawnRequest rndPOWCoeurShield(GameData pGameData, long pTick)
    {

        // An even split between heart and shield, by the same floor-of-Rnd × 2 rule.
        Int32 r = (int)Math.Floor(modConst.Rnd() * 2);
        switch (r)
        {
            case 0: return coeur(pGameData, pTick);
            case 1: return shield(pGameData, pTick);
            default:
                return null; 
        }
    }

    public static SpawnRequest bazooka(GameData pgameData, long pTick)
    {
        // The gun helpers hand the hero a weapon at the given tick, taking the descriptor from
        // dataGuns.
        SpawnRequest sr = new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescBazooka);
        return sr;
    }

    public static SpawnRequest laser(GameData pgameData, long pTick)
    {
        SpawnRequest sr = new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescLaser);
        return sr;
    }

    public static SpawnRequest totoGun(GameData pgameData, long pTick)
    {
        SpawnRequest sr = new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescToto);
        return sr;
    }

    public static SpawnRequest plasma(GameData pgameData, long pTick)
    {
        // SM_AtomicFish_Extreme hands this gun over at tick 0.
        SpawnRequest sr = new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescPlasma);
        return sr;
    }

    public static SpawnRequest musique(SNDDesc pSndDesc, long pTick, Int32 pVolume)
    {
        // pVolume passes through as given, e.g. 50 from SM_AtomicFish_Extreme, and the last
        // argument is always true.
        SpawnRequest sr = new ModMusicSpawnRequest(pTick, pSndDesc, pVolume, true);
        return sr;
    }

    public static SpawnRequest coeur(GameData pGameData, long pTick)
    {
        // The heart uses RandomPositionNoSandPowerUpSpawnRequest, unlike the shield, super shield
        // and wave, which use RandomPositionPowerUpSpawnRequest.
        SpawnRequest sr = new RandomPositionNoSandPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescHeart);
        return sr;
    }

    public static SpawnRequest superShield(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescSuperShield);
        return sr;
    }

    public static SpawnRequest shield(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescShield);
        return sr;
    }

    public static SpawnRequest wave(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescWave);
        return sr;
    }

    public static SpawnRequest triC_EasyPourTutorial(GameData pGameData, long pTick)
    {
        // This uses the same descriptor as triC_Easy but places it through
        // ForTutorialEnnemySpawnRequest rather than at a random position.
        SpawnRequest sr = new ForTutorialEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTriceratops_Easy);
        return sr;
    }


    public static SpawnRequest triC_Easy(GameData pGameData, long pTick)
    {
        // A random-position spawn of the easy descriptor; triC_Hard differs only in its
        // descriptor.
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTriceratops_Easy);
        return sr;
    }

    public static SpawnRequest triC_Hard(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTriceratops_Hard);
        return sr;
    }

    public static SpawnRequest triC_HardPourTutorial(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new ForTutorialEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTriceratops_Hard);
        return sr;
    }

    public static SpawnRequest libelule_Easy(GameData pGameData, long pTick)
    {
        // The cast below is valid because sr was just built as a RandomPositionEnnemySpawnRequest.
        // It sets a minimum distance from the hero of 5.7, the same in all three libelule helpers.
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescLibelule_Easy);
        ((RandomPositionEnnemySpawnRequest)sr).m_minDistFromHero = 5.7f;
        return sr;
    }

    public static SpawnRequest libelule_Medium(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescLibelule_Medium);
        ((RandomPositionEnnemySpawnRequest)sr).m_minDistFromHero = 5.7f;
        return sr;
    }

    public static SpawnRequest libelule_Hard(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescLibelule_Hard);
        ((RandomPositionEnnemySpawnRequest)sr).m_minDistFromHero = 5.7f;
        return sr;
    }

    public static SpawnRequest poisson(GameData pGameData, long pTick)
    {
        // Each call returns a new request, so SM_AtomicFish_Extreme can call this eight times in
        // one tick for a fish burst.
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescPoisson);
        return sr;
    }

    public static SpawnRequest canon(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTourelle);
        return sr;
    }

    public static SpawnRequest oeil(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescOeil);
        return sr;
    }
    public static SpawnRequest oeilTutorial(GameData pGameData, long pTick)
    {
        // This uses the same dataEnns descriptor as oeil, placed through the tutorial request.
        SpawnRequest sr = new ForTutorialEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescOeil);
        return sr;
    }

    public static SpawnRequest littleSpider(GameData pGameData, long pTick)
    {
        // Unlike the other enemy helpers, this builds a fresh descriptor through
        // EnnemiDescriptionFactory on every call instead of reading one from dataEnns.
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, EnnemiDescriptionFactory.CreerEnnDescLittleSpider(pGameData));
        return sr;
    }

    public static SpawnRequest bigSnake_Hard(GameData pgameData, long pTick, float pX, float pY)
    {
        // Places the enemy exactly at pX, pY with Orientation.Radial and 0 as the last argument;
        // the two snake helpers differ only in their descriptor.
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(pTick,
                                                                    pgameData.dataEnns.getEnnDescBigSnake_Hard,
                                                                    pX,
                                                                    pY,
                                                                    Orientation.Radial,
                                                                    0);
        return sr;
    }

    public static SpawnRequest bigSnake_Extreme(GameData pgameData, long pTick, float pX, float pY)
    {
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(pTick,
                                                                    pgameData.dataEnns.getEnnDescBigSnake_Extreme,
                                                                    pX,
                                                                    pY,
                                                                    Orientation.Radial,
                                                                    0);
        return sr;
    }

    public static SpawnRequest atom(GameData pGameData, long pTick)
    {
        // This reads the shared dataEnns atomic descriptor, whereas SM_AtomicFish_Extreme builds
        // its own through EnnemiDescriptionFactory.
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescAtomic);
        return sr;
    }

    public static SpawnRequest planteur(GameData pGameData, long pTick)
    {
        SpawnRequest sr = new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescPlanteur);
        return sr;
    }

    public static SpawnRequest ninja1(GameData pGameData, float pX, float pY, float pRad)
    {
        // The ninja helpers take no tick: their requests are always for tick 0, at pX, pY, with
        // pRad passed alongside Orientation.Radial.
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(0, pGameData.dataEnns.getEnnDescNinja1, pX, pY, Orientation.Radial, pRad);
        return sr;
    }

    public static SpawnRequest ninja2(GameData pGameData, float pX, float pY, float pRad)
    {
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(0, pGameData.dataEnns.getEnnDescNinja2, pX, pY, Orientation.Radial, pRad);
        return sr;
    }

    public static SpawnRequest ninja3(GameData pGameData, float pX, float pY, float pRad)
    {
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(0, pGameData.dataEnns.getEnnDescNinja3, pX, pY, Orientation.Radial, pRad);
        return sr;
    }

    public static SpawnRequest ninja4(GameData pGameData, float pX, float pY, float pRad)
    {
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(0, pGameData.dataEnns.getEnnDescNinja4, pX, pY, Orientation.Radial, pRad);
        return sr;
    }

    public static SpawnRequest abeille(GameData pGameData, float pX, float pY, float pRad)
    {
        // This uses the same fixed tick 0 and radial placement as the ninja helpers, with the
        // abeille descriptor.
        SpawnRequest sr = new PrecisePositionEnnemySpawnRequest(0, pGameData.dataEnns.getEnnDescAbeille, pX, pY, Orientation.Radial, pRad);
        return sr;
    }
}
