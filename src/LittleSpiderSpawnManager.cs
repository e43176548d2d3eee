/*
 * Builds a fixed spawn schedule and hands it to SpawnManager. The schedule starts from a seeded
 * random source, gives the plasma gun at tick 0, then queues one little spider every 10 ticks.
 * Small static helpers each wrap a description from GameData or EnnemiDescriptionFactory in the
 * matching spawn request type.
 */
using System;
using System.Collections.Generic;

    public class LittleSpiderSpawnManager : SpawnManager
    {
        private static List<SpawnRequest> getSpawnList(GameData gd)
        {
            List<SpawnRequest> spawnList = new List<SpawnRequest>();

            // Seeding with a constant makes every later Rnd call repeat the same values from run
            // to run.
            modConst.Randomize(1);

            spawnList.Add(plasma(gd, 0));

            EnnemiDescriptionFactory.CreerEnnDescAtomic(gd);

            // i runs from 0 to 400 inclusive, giving 401 spiders at ticks 0, 10, ..., 4000.
            int lastTick = 400;
            for(int i=0; i<=lastTick; i++)
            {
                spawnList.Add(littleSpider(gd, i*10));
            }

            return spawnList;
        }

        private static SpawnRequest rndPOW(GameData pGameData, long pTick)
        {
            // Rnd is always below 1, so this is 0 or 1 and the default case does not occur.
            int rndToInt = (int)Math.Floor(modConst.Rnd() * 2);
            switch (rndToInt)
            {
                case 0: return coeur(pGameData, pTick);
                case 1: return superShield(pGameData, pTick);
                default: return null;
            }
        }

        

        private static SpawnRequest bazooka(GameData pgameData, long pTick)
        {
            return new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescBazooka);
        }

        private static SpawnRequest laser(GameData pgameData, long pTick)
        {
            return new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescLaser);
        }

        private static SpawnRequest plasma(GameData pgameData, long pTick)
        {
            return new HeroGunSpawnRequest(pTick, pgameData.dataGuns.getGunDescPlasma);
        }




        private static SpawnRequest coeur(GameData pGameData, long pTick)
        {
            return new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescHeart);
        }
        
        private static SpawnRequest superShield(GameData pGameData, long pTick)
        {
            return new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescSuperShield);
        }       
        
        private static SpawnRequest shield(GameData pGameData, long pTick)
        {
            return new RandomPositionPowerUpSpawnRequest(pTick, pGameData.dataPows.getPowDescShield);
        }


        private static SpawnRequest canon(GameData pGameData, long pTick)
        {
            return new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescTourelle);
        }
        
        private static SpawnRequest oeil(GameData pGameData, long pTick)
        {
            return new RandomPositionEnnemySpawnRequest(pTick, pGameData.dataEnns.getEnnDescOeil);
        }

        private static SpawnRequest littleSpider(GameData pGameData, long pTick)
        {
            // A new little spider description is created for each request.
            return new RandomPositionEnnemySpawnRequest(pTick, EnnemiDescriptionFactory.CreerEnnDescLittleSpider(pGameData));
        }

        public LittleSpiderSpawnManager(GameData pGameData)
            : base(pGameData, getSpawnList(pGameData))
        {

        }
    }
