using ZombieGame;
using System;
using Microsoft.Xna.Framework;
using static RenderObject;

    /// <summary>
    /// Bonome Artificial Intelligence
    /// </summary>
    public abstract class BonomeAI
    {
        /// <summary>
        /// The game data
        /// </summary>
        protected GameData m_gameData;
        /// <summary>
        /// The owner of AI
        /// </summary>
        protected Bonome m_owner;
        /// <summary>
        /// The ennemy type
        /// </summary>
        protected Ennemy m_theEnn;
        /// <summary>
        /// Draw angle offset
        /// </summary>
        public float m_drawAngleOffSet = 0;
        /// <summary>
        /// The scaling
        /// </summary>
        public float m_scaling = 1;
        /// <summary>
        /// The rotation center
        /// </summary>
        public Vector2 m_rotationCenter = new Vector2();
        /// <summary>
        /// Red tone drawing value
        /// </summary>
        protected int redDrawValue = 128;

        /// <summary>
        /// Initializes a new instance of the <see cref="BonomeAI"/> class.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pOwner">The owner.</param>
        protected BonomeAI(GameData pGameData, Bonome pOwner)
        {
            m_gameData = pGameData;
            m_owner = pOwner;
            // The cast means every owner must be an Ennemy, or construction throws.
            m_theEnn = (Ennemy)pOwner;
            // By default the rotation happens around the sprite's centre.
            m_rotationCenter = new Vector2(pOwner.m_demiWidthInPixel, pOwner.m_demiHeightInPixel);
        }

        /// <summary>
        /// Tick and do stuff
        /// </summary>
        public virtual void Think()
        {
            m_owner.Tick();
        }

        /// <summary>
        /// Deliverses the damage strike
        /// </summary>
        /// <param name="pDamageStrike">The p damage strike.</param>
        public virtual void DeliversAttack(DamageStrike pDamageStrike)
        {
        }

        /// <summary>
        /// Hurts the specified p damage strike.
        /// </summary>
        /// <param name="pDamageStrike">The p damage strike.</param>
        public virtual void Hurt(DamageStrike pDamageStrike)
        {
            m_owner.hurt(pDamageStrike);
            // Kill is called after each hit that leaves the owner dead, so it can run more than
            // once. Subclasses must guard against that.
            if (!m_owner.isAlive)
                Kill();
        }

        /// <summary>
        /// Hurts the bypass invincible.
        /// </summary>
        /// <param name="pDamageStrike">The p damage strike.</param>
        public void HurtBypassInvincible(DamageStrike pDamageStrike)
        {
            ((Ennemy)m_owner).hurtBypassInvincible(pDamageStrike);
            
            if (!m_owner.isAlive)
                Kill();
        }

        /// <summary>
        /// Draws the specified l ayer.
        /// </summary>
        /// <param name="pDestSrf">The destination ZombieSurface>.</param>
        /// <param name="pMapRect">The map rect.</param>
        /// <param name="pDestRect">The dest rect.</param>
        public virtual void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
        {
            if (m_theEnn.invisible)
                return;
            float angle = 0;
            int iSubFrame = 0;
            int iFrame = 0;
            if (m_theEnn.m_Is_Shooting)
            {
                // With a radial orientation, the animation frame picks the column. With a cardinal
                // one, the direction's enum value picks the column.
                if (m_theEnn.m_GunOrientation.Cardinal == Orientation.Radial)
                    iSubFrame = m_theEnn.Frame;
                else
                    iSubFrame = (int)m_theEnn.m_GunOrientation.Cardinal;
            }
            else
            {
                if (((Ennemy)m_owner).m_GunOrientation.Cardinal == Orientation.Radial)
                {
                    iSubFrame = m_theEnn.Frame;
                }
                else
                {
                    if (m_theEnn.m_Orientation.Cardinal == Orientation.Radial)
                    {
                        angle = (float)(m_theEnn.m_Orientation.Radial - (Math.PI / 2));
                        iSubFrame = m_theEnn.Frame;
                    }
                    else
                    {
                        iSubFrame = (int)m_theEnn.m_Orientation.Cardinal;
                        iFrame = m_theEnn.Frame;
                    }
                }
            }
            // An index past the tileset's size falls back to 0 instead of reading outside the
            // sheet.
            if (iSubFrame >= m_owner.m_tileset.xTileCount)
                iSubFrame = 0;
            if (iFrame >= m_owner.m_tileset.yTileCount)
                iFrame = 0;
            modConst.tileTravail = m_owner.m_tileset.GetTile(iSubFrame, iFrame);
            // Tile coordinates times 48 give pixels, made relative to the visible map area.
            int x = (int)(m_owner.centreX * 48 - pMapRect.X);
            int y = (int)(m_owner.centreY * 48 - pMapRect.Y);
            modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

            RenderObj.DrawSpriteFixed(x, y, modConst.srcRectTravail, m_scaling, m_scaling, (byte)redDrawValue, (byte)m_theEnn.BlueAndGreen, (byte)m_theEnn.BlueAndGreen, 255, angle + m_drawAngleOffSet, m_rotationCenter);
        }

        /// <summary>
        /// Kills this ai
        /// </summary>
        protected virtual void Kill()
        {
        }
    }
