/*
 * Spawns one power-up at a random map position, then either adds it to the game's power-up list or
 * wraps it in a pop-up effect. A do/while loop draws candidate positions and rejects those within
 * 5 tiles of the hero or overlapping an immobile enemy or an existing power-up. Overlap rejections
 * are counted, and the count both loosens the spacing rule and caps how long overlaps are refused.
 */
using GameInstanceNameSpace;
using Microsoft.Xna.Framework;

    /// <summary>
    /// Defines the randomn power up request.
    /// </summary>
    public class RandomPositionPowerUpSpawnRequest : SpawnRequest
    {
        /// <summary>
        /// The power up description
        /// </summary>
        private PowerUpDescription powDesc;
        /// <summary>
        /// Initializes a new instance of the <see cref="RandomPositionPowerUpSpawnRequest"/> class.
        /// </summary>
        /// <param name="pSpawnTick">The spawn tick.</param>
        /// <param name="pPowDesc">The power description.</param>
        public RandomPositionPowerUpSpawnRequest(long pSpawnTick, PowerUpDescription pPowDesc)
            : base(pSpawnTick)
        {
            powDesc = pPowDesc;
        }

        /// <summary>
        /// Spawns the specified p game data.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        public override void Spawn(GameData pGameData)
        {
            // joue le son
            powDesc.m_spawnSNDDesc.PlaySound(1, 0);
            // trouve un emplacement
            bool endloop = false;
            float tmpXcoordFloat = 0.0f;
            float tmpYcoordFloat = 0.0f;
            // The half tile width is squared, giving a squared radius in pixels that is compared
            // below against squared pixel distances.
            float rayonSq = powDesc.m_tileSet.TilesWidth / 2;
            rayonSq *= rayonSq;
            bool radiuskotest;
            float coef;
            int nbLoop = 0;
            do
            {
                // Each pass starts out accepted, and the checks below can turn that back off.
                endloop = true;
                radiuskotest = false;
                // The first 10 counted overlaps require three times the squared-radius spacing.
                // After that only the plain sum is required, so a crowded map still finds a spot.
                if (nbLoop < 10)
                    coef = 3f;
                else
                    coef = 1f;                
                // If Rnd yields 0..1, this lands between 2.5 and Width - 2.5 tiles. For a 40-tile
                // map that is 2.5 to 37.5.
                tmpXcoordFloat = 2.5f + modConst.Rnd() * (pGameData.getCurrentMap.Width - 5);
                tmpYcoordFloat = 2.5f + modConst.Rnd() * (pGameData.getCurrentMap.Height - 5);
                //pas trop pres du joueur!
                float dx = tmpXcoordFloat - pGameData.getHero.centreX;
                float dy = tmpYcoordFloat - pGameData.getHero.centreY;
                double dis = dx * dx + dy * dy;
                const double forbiddenDisSq = 5 * 5;
                // Being too close to the hero never increments nbLoop, so this rejection repeats
                // until a far enough spot is drawn.
                if (dis < forbiddenDisSq)
                    endloop = false;
                foreach (Ennemy tmpE in pGameData.getLivingEnnemies)
                {
                    // Only immobile enemies block a spot.
                    if (tmpE.EnnDesc.isImmobile)
                    {
                        dx = tmpXcoordFloat - tmpE.centreX;
                        dy = tmpYcoordFloat - tmpE.centreY;
                        // Tile offsets are scaled to pixels so they match the pixel radii in
                        // rayonSq and m_rayonExp2.
                        dx *= 48;
                        dy *= 48;
                        dis = dx * dx + dy * dy;
                        if (dis < coef * (rayonSq + tmpE.m_rayonExp2))
                            radiuskotest = true;
                    }
                }
                foreach (PowerUp tmpPowUp in pGameData.getPowerUps)
                {
                    dx = tmpXcoordFloat - tmpPowUp.m_x;
                    dy = tmpYcoordFloat - tmpPowUp.m_y;
                    dx *= 48;
                    dy *= 48;
                    dis = dx * dx + dy * dy;
                    // Power-ups are spaced against twice this power-up's squared radius, divided
                    // by 48.
                    if (dis < coef * (rayonSq + rayonSq) / 48)
                        radiuskotest = true;
                }
                if (radiuskotest)
                {
                    nbLoop++;
                    // After 20 counted overlaps the position is kept even though it overlaps.
                    if (nbLoop < 20)
                        endloop = false;
                }
            } while (!endloop);
            //creation du powerup
            PowerUp tmpPowUp2 = powDesc.getPowerUp(tmpXcoordFloat, tmpYcoordFloat);

            // With no pop-up effect the power-up appears at once. Otherwise the PowerUpPopUpSFX is
            // what gets added, to the effect list.
            if (powDesc.m_popUpSFXDesc == null)
                pGameData.getPowerUps.Add(tmpPowUp2);
            else
                pGameData.getSFXs.Add((SFX)new PowerUpPopUpSFX(pGameData, tmpPowUp2));
        }
    }
