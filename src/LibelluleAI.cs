using ZombieGame;
using Microsoft.Xna.Framework;
using System;
using static RenderObject;

    /// <summary>
    /// Defines the artificial inteligence of the libellule
    /// </summary>
    public class LibelluleAI : BonomeAI
    {
        /// <summary>
        /// The ennemy 
        /// </summary>
        private Ennemy m_enn;
        /// <summary>
        /// The frame
        /// </summary>
        private int theFrame;
        /// <summary>
        /// Ennemy frame printing order
        /// </summary>
        private static int[] flyFrameOrder = new int[] { 0, 0, 1, 1, 2, 2, 1, 1, 0, 0, 3, 3, 4, 4, 3, 3 };
        /// <summary>
        /// Ennemy speed modifier
        /// </summary>
        private static float[] speedModifier = new float[] { 1.0f, 1.05f, 1.1f, 1.15f, 1.2f, 1.25f, 1.2f, 1.15f, 1.1f, 1.05f, 1.0f, 0.95f, 0.9f, 0.85f, 0.9f, 0.95f, }; // tweening hack
        /// <summary>
        /// The tick at which the ennemy was born
        /// </summary>
        private long m_bornTick;

        /// <summary>
        /// Initializes a new instance of the <see cref="LibelluleAI"/> class.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pEnn">The p enn.</param>
        public LibelluleAI(GameData pGameData, Ennemy pEnn)
            : base(pGameData, pEnn)
        {
            m_enn = pEnn;
            m_bornTick = pGameData.Tick;

            // The pivot is fixed in pixels for the dragonfly sprite, replacing the half-size
            // default set in the base class.
            m_rotationCenter.X = 54f;
            m_rotationCenter.Y = 27f;

            m_enn.m_rayon = 39;
            // 1521 is 39 squared, and it must stay equal to the square of m_rayon.
            m_enn.m_rayonExp2 = 1521;
        }

        /// <summary>
        /// Draws the specified dest SRF.
        /// </summary>
        /// <param name="pDestSrf">The dest SRF.</param>
        /// <param name="pMapRect">The map rect.</param>
        /// <param name="pDestRect">The dest rect.</param>
        public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
        {
            // apparition
            float alphaRatio;
            // Fade-in: the sprite goes from transparent to opaque over its first 8 ticks.
            if (m_gameData.Tick - m_bornTick < 8)
            {
                alphaRatio = (m_gameData.Tick - m_bornTick) / 8f;
                if (alphaRatio > 1f)
                    alphaRatio = 1f;
            }
            else
                alphaRatio = 1f;
            float angle = 0;
            angle = (float)(m_theEnn.m_Orientation.Radial - (Math.PI / 2));
            int iFrame;
            iFrame = iFrame = m_theEnn.Frame;
            int iSubFrame = 0;
            int x = (int)(m_owner.centreX * 48 - pMapRect.X);
            int y = (int)(m_owner.centreY * 48 - pMapRect.Y);
            modConst.tileTravail = m_owner.m_tileset.GetTile(iFrame, iSubFrame);
            modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
            RenderObj.DrawSpriteFixed(x, y, modConst.srcRectTravail, m_scaling, m_scaling,
                (byte)redDrawValue, (byte)m_theEnn.BlueAndGreen, (byte)m_theEnn.BlueAndGreen, (byte)(255 * alphaRatio), angle + m_drawAngleOffSet, m_rotationCenter);
            iFrame = m_enn.Frame;
            iSubFrame = 0;
            angle = (float)(m_enn.m_Orientation.Radial - (Math.PI / 2));
            // The wings use the "dragonfly Wings" tileset and are drawn on top at alpha 160 ×
            // fade, with the same frame as the body.
            modConst.tileTravail = m_gameData.TileSets["dragonflyWings"].GetTile(iFrame, iSubFrame);
            x = (int)(m_enn.centreX * 48 - pMapRect.X);
            y = (int)(m_enn.centreY * 48 - pMapRect.Y);
            modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
            try
            {
                RenderObj.DrawSpriteFixed(x, y, modConst.srcRectTravail, 1, 1,
                    (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, (byte)(160 * alphaRatio), angle + m_drawAngleOffSet, m_rotationCenter);
            }
            catch (Exception)
            {
                modGame.MsgBox("POROUT");
            }
        }

        /// <summary>
        /// Think this instance.
        /// </summary>
        public override void Think()
        {
            base.Think();
            float dx = 0;
            float dy = 0;
            float chX, chY;
            chX = m_gameData.getHero.centreX;
            chY = m_gameData.getHero.centreY;
            dx = chX - m_enn.centreX;
            dy = chY - m_enn.centreY;
            // The frame counter steps once per Think. Each frame is shown for two ticks across a
            // 16-step cycle.
            theFrame++;
            if (theFrame >= flyFrameOrder.Length)
                theFrame = 0;
            m_enn.Frame = flyFrameOrder[theFrame];
            m_enn.m_Is_Moving = false;
            m_enn.m_Is_Shooting = false;
            // The check uses the sum of absolute offsets, so the hero being far in any
            // direction stops the chase.
            if ((Math.Abs(dx) + Math.Abs(dy)) > 25)
                return;
            float alphaRatio = 1;
            if (m_gameData.Tick - m_bornTick < 8)
                alphaRatio = (m_gameData.Tick - m_bornTick) / 8f;
            if (alphaRatio > 1)
                alphaRatio = 1;
            // The speed rises and falls with the wing cycle, between 0.85 and 1.25 times the base
            // speed, and is scaled down during the fade-in.
            m_enn.m_Speed = m_enn.EnnDesc.Speed * speedModifier[theFrame] * alphaRatio;
            m_enn.m_Is_Moving = true;
            m_enn.m_Orientation.Cardinal = Orientation.Radial;
            m_enn.m_Orientation.Radial = modGame.DistanceToRadiant(dx, dy);
        }
    }
