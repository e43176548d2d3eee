/*
 * Spawn request that places one enemy from its description on a fixed row near the top. It picks a
 * random X outside the edge sand bands and at least 5 units from the hero, then adds the enemy
 * and, when the description has one, its pop-up effect, and plays the description's pop sound.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

    public class ForTutorialEnnemySpawnRequest : SpawnRequest
    {
        private EnnemyDescription ennDesc;

        public ForTutorialEnnemySpawnRequest(long pSpawnTick, EnnemyDescription pEnnDesc)
            : base(pSpawnTick)
        {
            this.ennDesc = pEnnDesc;
        }


        public override void Spawn(GameData pGameData)
        {
            bool validSpot = false;
            float X = 0;
            float Y = 0;
            bool immobile = ennDesc.isImmobile;

            do
            {
                validSpot = true;
                // X is uniform between the two sand bands: on a map 40 units wide it falls in 6 to
                // 34. Y is fixed at 10.
                X = modConst.SAND_POSITION_FROM_EDGE + modConst.Rnd() * (pGameData.getCurrentMap.Width - 2 * modConst.SAND_POSITION_FROM_EDGE);
                Y = 10;

                //ON VOUDRAIT PAS SPAWN TROP PRES DU JOUEUR
                float dx = X - pGameData.getHero.centreX;
                float dy = Y - pGameData.getHero.centreY;

                double distance = Math.Sqrt(dx * dx + dy * dy);
                // Candidates closer than 5 units to the hero's centre are drawn again.
                if (distance < 5)
                {
                    validSpot = false;
                }
            }
            while (!validSpot);

            // Both orientation arguments face Up.
            Ennemy e = ennDesc.createEnnemi(X, Y, new clsOrientation(Orientation.Up), new clsOrientation(Orientation.Up), pGameData);

            if (ennDesc.popUpSFXDesc == null)
                pGameData.getLivingEnnemies.Add(e);
            else
            {
                // The effect is created at the spawn point with the default colour and attached to
                // the enemy before both are added.
                SFX popUpSfx = ennDesc.popUpSFXDesc.createSFX(pGameData, X, Y, modConst.DEFAULT_COLOR, 1);
                e.popUpSFX = popUpSfx;
                pGameData.getSFXs.Add(popUpSfx);
                pGameData.getLivingEnnemies.Add(e);
            }


            // The sound plays in both branches.
            ennDesc.m_popSnd.PlaySound(1, 0f);
        }




    }
