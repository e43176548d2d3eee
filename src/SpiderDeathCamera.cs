/// <summary>
/// Camera for the spider's death sequence. Over the first 40 ticks it glides in a straight line
/// from the hero, with the start clamped above the bottom sand band, to a point over the spider
/// just inside the top band, and then holds still. Each tick it also dismantles the spider held by
/// the SpiderAI, removing balls from both the AI's lists and the game's ball list and spawning
/// death effects. m_boulesCou shrinks from its tail, antenna balls go alongside it, and once
/// m_boulesCou is empty all leg balls are removed in one pass.
/// </summary>
internal class SpiderDeathCamera : Camera
    {
        /// <summary>
        /// Period in ticks between removal steps. With a value of 1, every tick passes the modulo
        /// test in Think.
        /// </summary>
        private const float TIME_BETWEEN_POWPOW = 1f;
        /// <summary>
        /// Number of ticks the glide lasts. It is also the divisor that turns the total offset into
        /// a per-tick step.
        /// </summary>
        private const float TRAVEL_TIME = 40f;
        private SpiderAI m_spiderAI;
        /// <summary>
        /// Ticks elapsed since construction. Think increments it before use, so the first call
        /// works with 1.
        /// </summary>
        private int time = 0;
        private float m_lastX;    //position initiale
        private float m_lastY;
        /// <summary>
        /// Per-tick steps chosen so that after TRAVEL_TIME ticks the camera lands exactly on
        /// m_nextX, m_nextY.
        /// </summary>
        private float m_dx;
        private float m_dy;
        private float m_nextX;    //position finale
        private float m_nextY;

        public SpiderDeathCamera(GameData pGameData, SpiderAI pSnakeAI) : base(pGameData)
        {
            m_spiderAI = pSnakeAI;

            m_lastX = m_gameData.getHero.centreX;
            m_lastY = m_gameData.getHero.centreY;

            // Clamps the start to at most 7.5 units above the map's bottom edge: on a map 30 units
            // high, m_lastY is capped at 22.5.
            if (m_lastY > m_gameData.getCurrentMap.Height - modConst.SAND_POSITION_FROM_EDGE_FOR_POWERUP_SPAWN - 2.5f)
            {
                m_lastY = m_gameData.getCurrentMap.Height - modConst.SAND_POSITION_FROM_EDGE_FOR_POWERUP_SPAWN - 2.5f;
            }
            
            m_nextX = m_spiderAI.m_spider.centreX;
            // The target Y sits 2.5 units inside the top sand band, at 6 + 2.5 = 8.5.
            m_nextY = modConst.SAND_POSITION_FROM_EDGE + 2.5f;

            // With a start Y of 22.5 and a target of 8.5, m_dy is -14 / 40 = -0.35 per tick.
            m_dx = (m_nextX - m_lastX) / TRAVEL_TIME;
            m_dy = (m_nextY - m_lastY) / TRAVEL_TIME;
        }

        public override void Think()
        {
            this.time++;

            // The position is recomputed from the start point rather than accumulated, so rounding
            // does not drift. After tick 40 the centre is left where it ended.
            if (this.time <= TRAVEL_TIME)
            {
                m_centreX = m_lastX + m_dx * this.time;
                m_centreY = m_lastY + m_dy * this.time;
            }

            // Two passes per tick, so up to two balls from m_boulesCou and two antenna balls are
            // removed each tick.
            for (int i = 0; i < 2; i++)
            {
                if (this.time % TIME_BETWEEN_POWPOW == 0)
                {
                    // Once m_boulesCou is empty, antenna balls keep being removed and the legs are
                    // cleared in a single pass.
                    if (m_spiderAI.m_boulesCou.Count == 0)
                    {
                        Boule boulEnlevee = null;
                        if (m_spiderAI.m_boulesAntenne[0].Count > 0 || m_spiderAI.m_boulesAntenne[1].Count > 0)
                        {
                            // Takes the last ball of the longer antenna list, antenna 0 on ties,
                            // so both antennas shrink evenly.
                            if (m_spiderAI.m_boulesAntenne[0].Count >= m_spiderAI.m_boulesAntenne[1].Count)
                            {
                                boulEnlevee = m_spiderAI.m_boulesAntenne[0][m_spiderAI.m_boulesAntenne[0].Count - 1];
                                m_spiderAI.m_boulesAntenne[0].Remove(boulEnlevee);
                                m_gameData.getBoules.Remove(boulEnlevee);
                            }
                            else
                            {
                                boulEnlevee = m_spiderAI.m_boulesAntenne[1][m_spiderAI.m_boulesAntenne[1].Count - 1];
                                m_spiderAI.m_boulesAntenne[1].Remove(boulEnlevee);
                                m_gameData.getBoules.Remove(boulEnlevee);
                            }
                        }

                        // Null marks the legs as already removed, so this block runs only once.
                        if(m_spiderAI.m_boulesLeftLeg1 != null)
                        {
                            foreach (Boule b in m_spiderAI.m_boulesLeftLeg1)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            foreach (Boule b in m_spiderAI.m_boulesLeftLeg2)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            foreach (Boule b in m_spiderAI.m_boulesLeftLeg3)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            foreach (Boule b in m_spiderAI.m_boulesRightLeg1)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            foreach (Boule b in m_spiderAI.m_boulesRightLeg2)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            foreach (Boule b in m_spiderAI.m_boulesRightLeg3)
                            {
                                m_gameData.getBoules.Remove(b);
                            }
                            // Effects are placed on the first three balls of m_boulesLeftLeg1 and
                            // m_boulesRightLeg1, so each of those lists needs at least three
                            // items. Removing the balls from getBoules leaves the AI's lists
                            // intact, which is why they can still be read here.
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderLeftLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesLeftLeg1[0].m_x_centre, m_spiderAI.m_boulesLeftLeg1[0].m_y_centre, 128, 1f));
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderLeftLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesLeftLeg1[1].m_x_centre, m_spiderAI.m_boulesLeftLeg1[1].m_y_centre, 128, 1f));
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderLeftLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesLeftLeg1[2].m_x_centre, m_spiderAI.m_boulesLeftLeg1[2].m_y_centre, 128, 1f));
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderRightLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesRightLeg1[0].m_x_centre, m_spiderAI.m_boulesRightLeg1[0].m_y_centre, 128, 1f));
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderRightLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesRightLeg1[1].m_x_centre, m_spiderAI.m_boulesRightLeg1[1].m_y_centre, 128, 1f));
                            m_gameData.getSFXs.Add(m_gameData.dataSfxs.getSpiderRightLegDeathSFXDesc.createSFX(m_gameData, m_spiderAI.m_boulesRightLeg1[2].m_x_centre, m_spiderAI.m_boulesRightLeg1[2].m_y_centre, 128, 1f));
                            
                            m_spiderAI.m_boulesLeftLeg1 = null;
                            m_spiderAI.m_boulesLeftLeg2 = null;
                            m_spiderAI.m_boulesLeftLeg3 = null;
                            m_spiderAI.m_boulesRightLeg1 = null;
                            m_spiderAI.m_boulesRightLeg2 = null;
                            m_spiderAI.m_boulesRightLeg3 = null;
                        }
                    }
                    else
                    {
                        // Removes the tail ball of m_boulesCou from both the AI's list and the
                        // game's ball list.
                        Boule b = m_spiderAI.m_boulesCou[m_spiderAI.m_boulesCou.Count - 1];
                        m_spiderAI.m_boulesCou.Remove(b);
                        m_gameData.getBoules.Remove(b);

                        Boule boulEnlevee = null;
                        if (m_spiderAI.m_boulesAntenne[0].Count > 0 || m_spiderAI.m_boulesAntenne[1].Count > 0)
                        {
                            if (m_spiderAI.m_boulesAntenne[0].Count >= m_spiderAI.m_boulesAntenne[1].Count)
                            {
                                boulEnlevee = m_spiderAI.m_boulesAntenne[0][m_spiderAI.m_boulesAntenne[0].Count - 1];
                                m_spiderAI.m_boulesAntenne[0].Remove(boulEnlevee);
                                m_gameData.getBoules.Remove(boulEnlevee);
                            }
                            else
                            {
                                boulEnlevee = m_spiderAI.m_boulesAntenne[1][m_spiderAI.m_boulesAntenne[1].Count - 1];
                                m_spiderAI.m_boulesAntenne[1].Remove(boulEnlevee);
                                m_gameData.getBoules.Remove(boulEnlevee);
                            }
                        }

                        // Random duration factor in the range 0.7 to 1.3, drawn separately for
                        // each effect.
                        float rndTempsSort = 0.7f + modConst.Rnd() * 0.6f;
                        // The cast needs the description to produce a BloodySFX. The effect takes
                        // the removed ball's blueAndGreen value and rotation so that it matches
                        // the ball.
                        BloodySFX sfxCou = (BloodySFX)m_gameData.dataSfxs.getSpiderCouDeathSFXDesc.createSFX(m_gameData, b.m_x_centre, b.m_y_centre, b.blueAndGreen, rndTempsSort);
                        sfxCou.rotationRad = b.RotationRad;
                        m_gameData.getSFXs.Add(sfxCou);

                        // Runs only when an antenna ball was removed in this pass.
                        if (boulEnlevee != null)
                        {
                            rndTempsSort = 0.7f + modConst.Rnd() * 0.6f;
                            BloodySFX sfxCou2 = (BloodySFX)m_gameData.dataSfxs.getSpiderAntenneDeathSFXDesc.createSFX(m_gameData, boulEnlevee.m_x_centre, boulEnlevee.m_y_centre, boulEnlevee.blueAndGreen, rndTempsSort);
                            sfxCou2.rotationRad = boulEnlevee.RotationRad;
                            m_gameData.getSFXs.Add(sfxCou2);
                        }

                    }
                }
            }
        }

    }
