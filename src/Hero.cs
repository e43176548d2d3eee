using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using static RenderObject;

    /// <summary>
    /// The Hero
    /// </summary>
    public class Hero : Bonome
    {
        /// <summary>
        /// The maximum amount of rage a hero can accumulate.
        /// </summary>
        public const int MAX_RAGE = 5000;
        /// <summary>
        /// A multiplication value applied on the speed when getting the frame order every tick.
        /// </summary>
        private const float SPEED_MULTIPLIER_FOR_PARTIAL_FRAME = 2;

        /// <summary>
        /// The maximum hp of the hero.
        /// </summary>
        public static int MAX_HP = 500;

        /// <summary>
        /// The current rage amount.
        /// </summary>
        public int currentRage;
        /// <summary>
        /// Allows the hero to be invincible.
        /// </summary>
        public bool invincible = false;
        /// <summary>
        /// The current horizontal frame number.
        /// </summary>
        public int m_Frame;
        /// <summary>
        /// The current vertical frame number.
        /// </summary>
        public int m_Sub_Frame;
        /// <summary>
        /// A pseudo counter used for Kamehameha.
        /// </summary>
        public int m_ShootingCounter;
        /// <summary>
        /// A radian value used to override the draw rotation of the hero.
        /// </summary>
        public float radForDraw;
        /// <summary>
        /// A fraction of horizontal frame, used to play animation at a variable speed.
        /// </summary>
        private float m_partialFrame;
        /// <summary>
        /// The cash of the hero.
        /// </summary>
        public long m_Cash;
        /// <summary>
        /// The solidity mask of the hero.
        /// </summary>
        private bool[,] m_SolidityMask;
        /// <summary>
        /// A multiplicator applied on the heros walking speed.
        /// </summary>
        public float moveSpeedPercentage;
        /// <summary>
        /// The boomerang
        /// </summary>
        private Gun m_Boomerang;
        /// <summary>
        /// A flag allowing the hero to have a super boomerang aka boombarang.
        /// </summary>
        public bool m_boomBaRangActive = false;
        /// <summary>
        /// The boomBaRang end time.
        /// </summary>
        private long m_boomBaRangEndTime;
        /// <summary>
        /// The frame counter.
        /// </summary>
        private int theFrame = 0;
        /// <summary>
        /// A counter summing all lost hp for the hero.
        /// </summary>
        public int m_totalHPLost;

        /// <summary>
        /// Flag allowing hero movements when set
        /// </summary>
        public bool canMove = true;
        /// <summary>
        /// The rotation center of the hero
        /// </summary>
        private Vector2 rotCenter = new Vector2(29, 35);
        /// <summary>
        /// Defines the forced velocity.
        /// </summary>
        public Vector2 m_ForcedVelocity;
        /// <summary>
        /// The walk oscillation.
        /// </summary>
        private List<int> walkFrameOrder = new List<int>();
        /// <summary>
        /// The run oscillation.
        /// </summary>
        private List<int> runFrameOrder = new List<int>();
        /// <summary>
        /// The walk to run convert.
        /// </summary>
        private List<int> walkToRunConvert = new List<int>();
        /// <summary>
        /// The run to walk convert.
        /// </summary>
        private List<int> RunToWalkConvert = new List<int>();
        /// <summary>
        /// A flag determining that the current mode of movement is walking
        /// </summary>
        private bool isWalkFrame = true;


        /// <summary>
        /// Initializes a new instance of the <see cref="Hero"/> class.
        /// </summary>
        /// <param name="pTileSet">The tileset.</param>
        /// <param name="pLayer">The layer.</param>
        /// <param name="px">The x position.</param>
        /// <param name="py">The y position.</param>
        /// <param name="pOrientation">The orientation.</param>
        /// <param name="pGunOrientation">The gun orientation.</param>
        /// <param name="pGunPositionDescriptor">The gun position descriptor.</param>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pisFriendly">if set to <c>true</c> [pis friendly].</param>
        /// <param name="pSpeed">The speed.</param>
        /// <param name="pIs_Moving">if set to <c>true</c> [pis moving].</param>
        /// <param name="pHp">The hp.</param>
        /// <param name="pGun">The gun.</param>
        public Hero(TileSet pTileSet, int pLayer, float px, float py, clsOrientation pOrientation, clsOrientation pGunOrientation, GunPositionDescriptor pGunPositionDescriptor, GameData pGameData, bool pisFriendly, float pSpeed, bool pIs_Moving, int pHp, Gun pGun)
            : base(pTileSet, pLayer, px, py, pOrientation, pGunOrientation, pGunPositionDescriptor, pGameData, true, pSpeed, false, false, pHp, pGun, pGameData.dataSfxs.getSangSFXDescription)
        {
            // Max HP and current HP are both set from the static MAX_HP, so a change to MAX_HP
            // before construction applies to every new hero.
            setMaxHP(MAX_HP);
            setHP(MAX_HP);

            // Walk cycle of 8 steps that swings through sprite columns 0-2 and back, then 3-4 and
            // back. Run cycle of 12 steps does the same with 0-3 and 4-6.
            walkFrameOrder.AddRange(new int[] { 0, 1, 2, 1, 0, 3, 4, 3 });
            // Maps a walk step index (0..7) to the matching run step index, so the stride phase is
            // kept when the hero starts running. Must have exactly walkFrameOrder.Count entries,
            // each below runFrameOrder.Count.
            walkToRunConvert.AddRange(new int[] { 0, 1, 2, 5, 6, 7, 8, 11 });
            runFrameOrder.AddRange(new int[] { 0, 1, 2, 3, 2, 1, 0, 4, 5, 6, 5, 4 });
            // Maps a run step index (0..11) to a walk step index. It must have runFrameOrder.Count
            // entries, each below walkFrameOrder.Count, or Tick indexes out of range.
            RunToWalkConvert.AddRange(new int[] { 0, 1, 2, 3, 3, 3, 4, 5, 6, 6, 6, 7 });


            // The mask is built from m_rayon and m_rayonExp2 as they stand before they are set to
            // 20 below, so its size follows the base class values, not 20.
            m_SolidityMask = new bool[m_rayon * 2 + 1, m_rayon * 2 + 1];
            for (int i = -m_rayon; i <= m_rayon; i++)
                for (int j = -m_rayon; j <= m_rayon; j++)
                {
                    // A cell is solid when strictly inside the circle. With radius 2, offset (2,0)
                    // gives 4, which is not below 4, so the rim is left out.
                    if (i * i + j * j < m_rayonExp2)
                        m_SolidityMask[m_rayon + i, m_rayon + j] = true;
                    else
                        m_SolidityMask[m_rayon + i, m_rayon + j] = false;
                }

            // From here on the hero's radius is 20 pixels (squared 400). getSolidityMask uses this
            // radius to place the mask it built above.
            m_rayon = 20;
            m_rayonExp2 = m_rayon * m_rayon;


            m_Frame = 0;
            m_ShootingCounter = 0;

            m_Cash = 0;

            // The boomerang is a second gun kept apart from the one passed to the base class.
            m_Boomerang = m_gameData.dataGuns.getGunDescBoomerang.createGun(m_gameData, this);
        }

        /// <summary>
        /// Tries the shooting boomerang.
        /// </summary>
        /// <returns>True if the boomerang was shot</returns>
        public bool TryShootBoomerang()
        {
            // Rage is spent only when the throw really happens. A refused throw keeps the rage.
            if (m_Boomerang.TryShoot())
            {
                currentRage = 0;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Hurts the specified damage strike
        /// </summary>
        /// <param name="pDamageStrike">The damageStrike.</param>
        public override void hurt(DamageStrike pDamageStrike)
        {
            // While invincible, no damage, rage loss, rumble, knockback or tint is applied.
            if (invincible)
                return;
            if (pDamageStrike.damage > 0)
            {
                m_totalHPLost += pDamageStrike.damage;
                m_gameData.dataSnd.SND_Hero_Hurt.PlaySound(1, 0);
            }
            base.hurt(pDamageStrike);
            if (pDamageStrike.damage > 0)
                currentRage -= pDamageStrike.damage * 100; // 2 levels of hit allows to loose the rage
            if (currentRage < 0)
                currentRage = 0;
            if (m_gameData.getControlScheme.useXBox)
            {
                // Rumble grows with each hit. At motor speed 0, a 15 damage hit gives 0.5, which
                // is 32500. The value is clamped to 0..1 before the cast, so the ushort cannot
                // overflow.
                float mS = Controller.GP1.MotorSpeed / 65000f + pDamageStrike.damage / 30f;
                if (mS > 1f)
                    mS = 1f;
                if (mS < 0f)
                    mS = 0f;
                // During a replay the rumble is not changed, but rage and HP are still updated.
                if (!m_gameData.IsReplaying)
                    Controller.GP1.MotorSpeed = (ushort)(mS * 65000f);
            }
            // Knockback pushes away from the strike's position. If the strike sits exactly on the
            // hero's centre, no push is applied.
            if (typeof(DamageStrikeForcesHeroMove).IsInstanceOfType(pDamageStrike))
            {
                DamageStrikeForcesHeroMove dS = (DamageStrikeForcesHeroMove)pDamageStrike;
                Cercle heroCercle = getCercle();
                float dstX = heroCercle.x - dS.position.x;
                float dstY = heroCercle.y - dS.position.y;
                Vector2 vct = new Vector2(dstX, dstY);
                if (vct.Length() > 0f)
                    vct.Normalize();
                m_ForcedVelocity.X += vct.X * dS.moveFactor;
                m_ForcedVelocity.Y += vct.Y * dS.moveFactor;
                // The sum of pushes is capped at a length of 0.6 tiles per tick, so several hits
                // in one tick cannot throw the hero farther than that.
                if (m_ForcedVelocity.Length() > 0.6f)
                {
                    m_ForcedVelocity.Normalize();
                    m_ForcedVelocity = Vector2.Multiply(m_ForcedVelocity, 0.6f);
                }

            }
            // The blue/green tint is raised by 15 per damage point, kept within one byte, and
            // fades back in Tick.
            BlueAndGreen = BlueAndGreen + pDamageStrike.damage * 15;
            if (BlueAndGreen < 0)
                BlueAndGreen = 0;
            if (BlueAndGreen > 255)
                BlueAndGreen = 255;
        }
        /// <summary>
        /// Determines whether this instance is running.
        /// </summary>
        /// <returns></returns>
        public bool isRunning()
        {
            // Running means not shooting and a speed percentage of at least 0.9.
            return !m_Is_Shooting && !(moveSpeedPercentage < 0.9f);
        }

        /// <summary>
        /// Gets the hero speed
        /// </summary>
        /// <returns></returns>
        public override float getSpeed()
        {
            if (!isRunning())
                return base.getSpeed() * moveSpeedPercentage;
            else
                return base.getSpeed() * moveSpeedPercentage * 1.33f;
        }

        /// <summary>
        /// Gets the diag speed.
        /// </summary>
        /// <returns></returns>
        public override float getDiagSpeed()
        {
            return base.getDiagSpeed() * moveSpeedPercentage;
        }

        /// <summary>
        /// Kills this Hero
        /// </summary>
        protected override void kill()
        {
        }

        /// <summary>
        /// Moves from forced velocity.
        /// </summary>
        public void moveFromForcedVelocity()
        {
            float x = centreX;
            float y = centreY;

            if (m_ForcedVelocity.X != 0)
            {
                x += m_ForcedVelocity.X;
                m_ForcedVelocity.X *= 0.9f;
                if (Math.Abs(m_ForcedVelocity.X) < 0.01f)
                    m_ForcedVelocity.X = 0;
            }
            if (m_ForcedVelocity.Y != 0)
            {
                y += m_ForcedVelocity.Y;
                m_ForcedVelocity.Y *= 0.9f;
                if (Math.Abs(m_ForcedVelocity.Y) < 0.01f)
                    m_ForcedVelocity.Y = 0;
            }

            // Knockback goes through TryMove, so the map border clamp still applies.
            if (x != centreX || y != centreY)
                TryMove(x, y);
        }

        /// <summary>
        /// BoomBaRangs the specified p duration.
        /// </summary>
        /// <param name="pDuration">The p duration.</param>
        public void BoomBaRang(long pDuration)
        {
            // Picking up another one while active adds the duration to the end time, so the
            // durations stack.
            if (m_boomBaRangActive)
                m_boomBaRangEndTime += pDuration;
            else
            {
                m_boomBaRangActive = true;
                m_boomBaRangEndTime = m_gameData.Tick + pDuration;
            }
        }

        /// <summary>
        /// Tick hero
        /// </summary>
        public override void Tick()
        {
            base.Tick();
            // The end time is exclusive: the effect stays on through the end tick itself.
            if (m_boomBaRangActive && m_gameData.Tick > m_boomBaRangEndTime)
                m_boomBaRangActive = false;
            // When switching between walk and run, the index into the current list is turned into
            // the matching index in the other list before that list is chosen.
            if (isWalkFrame && isRunning())
            {
                isWalkFrame = false;
                m_partialFrame = walkToRunConvert[(int)Math.Floor(m_partialFrame)];
            }
            else if (!isWalkFrame && !isRunning())
            {
                isWalkFrame = true;
                m_partialFrame = RunToWalkConvert[(int)Math.Floor(m_partialFrame)];
            }
            List<int> tmpFrameList = null;
            if (isWalkFrame)
                tmpFrameList = walkFrameOrder;
            else
                tmpFrameList = runFrameOrder;
            int nbFrame = 0;
            nbFrame = tmpFrameList.Count;
            //regen!
            if (BlueAndGreen != 0)
                BlueAndGreen -= 2;
            // The tint falls by 2 per tick but never below 128, its resting value.
            if (BlueAndGreen < 128)
                BlueAndGreen = 128;
            //moving...
            if (m_Is_Moving)
            {
                // A walk starts at step 1, not 0, so the first moving tick already shows a stride
                // frame.
                if (m_partialFrame == 0)
                {
                    m_partialFrame = 1;
                }
                else
                {
                    float amount = getSpeed() * SPEED_MULTIPLIER_FOR_PARTIAL_FRAME;
                    // The minimum step of 0.1 keeps the animation going even when the speed is
                    // close to 0.
                    if (amount < 0.1f)
                        amount = 0.1f;
                    m_partialFrame += amount;
                    // On wrap-around, nbFrame - 1 is subtracted, so step 0 is skipped while
                    // moving. For walking (8 steps), 8.3 becomes 1.3.
                    if (m_partialFrame >= nbFrame)
                        m_partialFrame -= (nbFrame - 1);
                }
            }
            else
                m_partialFrame = 0;
            m_Frame = tmpFrameList[(int)Math.Floor(m_partialFrame)];
            if (isRunning())
                m_Sub_Frame = 1;
            else
                m_Sub_Frame = 0;
            // trace
            if (isRunning() || m_ForcedVelocity.Length() > 0.15f)
            {
                SFX tmpSfx = null;
                if (isRunning())
                    tmpSfx = m_gameData.dataSfxs.getHeroShortRunTrailSFXDesc.createSFX(m_gameData, centreX, centreY, 255, 1);
                else
                    tmpSfx = m_gameData.dataSfxs.getHerolongRunTrailSFXDesc.createSFX(m_gameData, centreX, centreY, 255, 1);
                tmpSfx.tileGetter = new HeroRunTrailSFXTileGetter(m_gameData, m_Frame, m_Sub_Frame);
                tmpSfx.rotationCenter = (rotCenter);
                tmpSfx.rotationRad = (getRotRad);
                m_gameData.getSFXs.Add(tmpSfx);
            }
        }
        /// <summary>
        /// Add rage.
        /// </summary>
        /// <param name="pRage">The p rage.</param>
        public void incrementRage(int pRage)
        {
            currentRage += pRage;
            if (currentRage > MAX_RAGE)
                currentRage = MAX_RAGE;
        }

        /// <summary>
        /// Draw on a specific layer
        /// </summary>
        /// <param name="pLayer">The layer to draw</param>
        /// <param name="pDestSrf">The destination ZombieSurface.</param>
        /// <param name="pMapRect">The map rect.</param>
        /// <param name="pDestRect">The dest rect.</param>
        public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
        {
            if (pLayer == this.layer)
            {
                // The sub-frame is recomputed here so drawing matches the current running state
                // even if Tick has not run.
                m_Sub_Frame = 0;
                if (isRunning())
                    m_Sub_Frame = 1;
                Tile tmpTile;
                tmpTile = m_tileset.GetTile(m_Sub_Frame, m_Frame);
                float tmprotangle = getRotRad;
                // Positions are in tiles and a tile is 48 pixels wide. The position is made
                // relative to the visible map area.
                int x = (int)(centreX * 48 - pMapRect.X);
                int y = (int)(centreY * 48 - pMapRect.Y);
                Rectangle rect = tmpTile.getPixelRectangle;
                int tmpColor = getBlinkedBlueAndGreen();
                RenderObj.DrawSpriteFixed(x, y, rect, 1, 1, 128, (byte)tmpColor, (byte)tmpColor, 255, tmprotangle, rotCenter);
            }
        }
        /// <summary>
        /// Gets the rotation rad.
        /// </summary>
        /// <value>
        /// The rotation rad.
        /// </value>
        private float getRotRad
        {
            get
            {
                float retvalue = radForDraw;
                // A radForDraw of 0 means "no override". The angle then comes from the gun while
                // shooting, else from the movement direction, plus a quarter turn.
                if (radForDraw == 0)
                {
                    if (m_Is_Shooting)
                        retvalue = m_GunOrientation.Radial + (float)Math.PI / 2;
                    else
                        retvalue = m_Orientation.Radial + (float)Math.PI / 2;
                }
                return retvalue;

            }
        }

        /// <summary>
        /// Tries the move.
        /// </summary>
        /// <param name="pX">The p.</param>
        /// <param name="pY">The p_2.</param>
        public void TryMove(float pX, float pY)
        {
            float xc = pX;
            float yc = pY;

            //Ajoutons certains trucs pour de simuler un mur
            float tmpminx1 = 1.6f;
            // The hero is kept 1.6 tiles away from every map edge. This only clamps, with no other
            // collision check.
            float tmpmaxx1 = m_gameData.getCurrentMap.Width - 1.6f;
            float tmpminy1 = 1.6f;
            float tmpmaxy1 = m_gameData.getCurrentMap.Height - 1.6f;
            if (xc < tmpminx1) xc = tmpminx1;
            if (xc > tmpmaxx1) xc = tmpmaxx1;
            if (yc < tmpminy1) yc = tmpminy1;
            if (yc > tmpmaxy1) yc = tmpmaxy1;

            centreX = xc;
            centreY = yc;
        }
        /// <summary>
        /// Gets the solidity mask.
        /// </summary>
        /// <param name="pPosition">The position.</param>
        /// <returns></returns>
        public SolidityMask getSolidityMask(SinglePosition pPosition)
        {
            // The mask's top-left corner is placed at the position in pixels minus the radius.
            return new SolidityMask(m_SolidityMask, (int)(pPosition.x * 48 - m_rayon), (int)(pPosition.y * 48 - m_rayon), m_rayon * 2, m_rayon * 2);
        }
    }
