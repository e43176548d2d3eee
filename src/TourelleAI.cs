/*
 * Turret enemy AI: the constructor builds a cannon Boule from the turret cannon description and
 * registers it in the game's boule list at the turret's centre. Each Think rotates that cannon
 * toward the hero. When the hero is within range, Think also aims the gun radially at the hero and
 * fires whenever the gun allows. Kill runs once: it removes the cannon from the boule list and
 * spawns a large explosion of light and fire effects at the turret.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using System;

    /// <summary>
    /// Defines the turret artificial intelligence
    /// </summary>
    public class TourelleAI : BonomeAI
    {
        /// <summary>
        /// The owner of the AI
        /// </summary>
        private Ennemy m_enn;
        /// <summary>
        /// The bullet of the turret
        /// </summary>
        private Boule m_bouleTourelle;
        /// <summary>
        /// The rotation of the center
        /// </summary>
        private Vector2 m_VecteurRotationPourCentreBalle = new Vector2(1.0f, 0.0f);
        /// <summary>
        /// rotation radius for center
        /// </summary>
        private float m_rayonRotationPourCentreBalle;
        /// <summary>
        /// Whether this turret is already dead
        /// </summary>
        private bool m_alreadyDead;
        /// <summary>
        /// Initializes a new instance of the <see cref="TourelleAI"/> class.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pEnn">The ennemy.</param>
        public TourelleAI(GameData pGameData, Ennemy pEnn)
            : base(pGameData, pEnn)
        {
            m_enn = pEnn;

            // Only the first Boule created by the description is used as the cannon.
            m_bouleTourelle = m_gameData.dataBoules.getBouleTourelleCanonDesc.createBoules()[0];
            // The cannon is drawn and updated through the shared boule list, so Kill must remove
            // it from there.
            m_gameData.getBoules.Add(m_bouleTourelle);

            // The cannon's pixel rotation centre is converted to tiles.
            float xTileOffset = m_bouleTourelle.rotationCenter.X / 48f;
            float yTileOffset = m_bouleTourelle.rotationCenter.Y / 48f;
            m_bouleTourelle.m_x_centre = m_enn.centreX;
            m_bouleTourelle.m_y_centre = m_enn.centreY;

            // The unit vector (1, 0) is shifted by that offset. A rotation centre of (24, 24)
            // pixels gives (0.5, -0.5), and the radius below becomes about 0.707 tiles.
            m_VecteurRotationPourCentreBalle.X -= xTileOffset;
            m_VecteurRotationPourCentreBalle.Y -= yTileOffset;

            m_rayonRotationPourCentreBalle = (float)Math.Sqrt(m_VecteurRotationPourCentreBalle.X * m_VecteurRotationPourCentreBalle.X + m_VecteurRotationPourCentreBalle.Y * m_VecteurRotationPourCentreBalle.Y);
        }

        /// <summary>
        /// Gets the big explosion.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pExpX">The exp x.</param>
        /// <param name="pExpY">The exp y.</param>
        /// <param name="pRndRayonPixel">The rnd rayon pixel.</param>
        public static void GROSSE_EXPLOSION(GameData pGameData, float pExpX, float pExpY,
            int pRndRayonPixel)
        {
            float x;
            float y;
            float vx;
            float vy;
            // The blast point is jittered within ±pRndRayonPixel pixels, converted to tiles. A
            // radius of 32 gives ±0.667 tiles around the centre.
            x = pExpX - pRndRayonPixel / 48f + (float)modConst.Rnd() * (pRndRayonPixel * 2f / 48f);
            y = pExpY - pRndRayonPixel / 48f + (float)modConst.Rnd() * (pRndRayonPixel * 2f / 48f);
            vx = (float)modConst.Rnd() / 10f;
            vy = (float)modConst.Rnd() / 10f;
            BloodySFX tmpSfx;
            // le flash lumineux
            tmpSfx = pGameData.dataSfxs.getExplosionLumiereSFXDesc.createSFXWithVelocity(pGameData, x, y, 0, 4f, vx, vx);
            // Two flashes of scale 4 and 3 use a random rotation, a low master alpha of 12 and
            // full colour tones.
            tmpSfx.rotationRad = (float)(modConst.Rnd() * Math.PI * 2f);
            tmpSfx.masterAlpha = 12;
            tmpSfx.BlueAndGreen = 255;
            tmpSfx.m_redTone = 255;
            pGameData.getSFXs.Add(tmpSfx);
            // le flash lumineux
            tmpSfx = pGameData.dataSfxs.getExplosionLumiereSFXDesc.createSFXWithVelocity(pGameData, x, y, 0, 3f, vx, vx);
            tmpSfx.rotationRad = (float)(modConst.Rnd() * Math.PI * 2f);
            tmpSfx.masterAlpha = 12;
            tmpSfx.BlueAndGreen = 255;
            tmpSfx.m_redTone = 255;
            pGameData.getSFXs.Add(tmpSfx);
            // les explosions qui s'eteignent
            byte alpha = 120;
            // Each explosion created by this loop is 20 fainter and 20 redder-toned than the one
            // before. The third gets alpha 80 and tone 168.
            byte redTone = 128;
            // One fire sprite is created per entry in the explosion description's scalings, each
            // at its own random point.
            foreach (float scale in pGameData.dataSfxs.getExplosionSFXDesc.scalings)
            {
                float tmpScaling = scale;
                x = pExpX - pRndRayonPixel / 48f + (float)modConst.Rnd() * (pRndRayonPixel * 2f / 48f);
                y = pExpY - pRndRayonPixel / 48f + (float)modConst.Rnd() * (pRndRayonPixel * 2f / 48f);
                vx = (float)modConst.Rnd() / 10f;
                vy = (float)modConst.Rnd() / 10f;
                tmpSfx = pGameData.dataSfxs.getExplosionSFXDesc.createSFXWithVelocity(pGameData, x, y, 0, tmpScaling, vx, vx);
                tmpSfx.rotationRad = (float)(modConst.Rnd() * Math.PI * 2f);
                tmpSfx.masterAlpha = alpha;
                tmpSfx.BlueAndGreen = redTone;
                tmpSfx.m_redTone = redTone;
                alpha -= 20;
                redTone += 20;
                pGameData.getSFXs.Add(tmpSfx);
            }

        }



        /// <summary>
        /// Kills this turret
        /// </summary>
        protected override void Kill()
        {
            // Hurt calls Kill after every hit that leaves the owner dead, so this flag keeps the
            // removal and the explosion from happening more than once.
            if (m_alreadyDead)
                return;
            m_alreadyDead = true;
            base.Kill();
            m_gameData.getBoules.Remove(m_bouleTourelle);
            GROSSE_EXPLOSION(m_gameData, m_owner.centreX, m_owner.centreY, 32);

        }
        /// <summary>
        /// Thinks this instance.
        /// </summary>
        public override void Think()
        {
            base.Think();
            float dx = 0;
            float dy = 0;
            float chX, chY;
            chX = m_gameData.getHero.centreX;
            chY = m_gameData.getHero.centreY;
            // Range is measured as the sum of absolute tile offsets, so the effective zone is
            // diamond-shaped.
            dx = Math.Abs(chX - m_enn.centreX);
            dy = Math.Abs(chY - m_enn.centreY);
            float rdx = m_enn.centreX - chX;
            float rdy = m_enn.centreY - chY;
            // Adding π reverses the direction of the turret-minus-hero offset, so the angle faces
            // the hero.
            float radAngle = modGame.DistanceToRadiant(rdx, rdy) + (float)Math.PI;
            // The cannon turns even when the hero is out of range.
            m_bouleTourelle.RotationRad = radAngle;
            // The flags are cleared each tick, so an out-of-range turret stays idle.
            m_enn.m_Is_Moving = false;
            m_enn.m_Is_Shooting = false;
            if ((dx + dy) > 25)
                return;
            // The body keeps a fixed orientation while only the gun follows the hero's angle.
            m_enn.m_Orientation.Cardinal = Orientation.Right;
            m_enn.m_GunOrientation.Cardinal = Orientation.Radial;
            m_enn.m_GunOrientation.Radial = radAngle;

            // Shooting is gated by the gun's own canShoot, which sets the fire rate.
            if (m_enn.Gun.canShoot())
                m_enn.Gun.Shoot();
        }
    }
