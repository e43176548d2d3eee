/*
 * Controls a sun enemy driven by m_pissOMeter, which Think raises each tick the hero is in sand
 * and lowers otherwise. At 0 the sun is parked off the map. While not yet m_pissed it rises from a
 * camera edge. From 120 it is m_pissed and only Compute moves it around the hero, and from 240 it
 * spins, grows and fires on a shrinking cooldown. Hurt pushes it away and slows it through
 * m_MoveHandicap. Draw queues the light and eye layers and pans the burn sound. A SunRageBar built
 * in the constructor reads getBarPos and getBarMaxPos.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;


public class SunAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new SunAI(pGameData, pEnn);
    }
}

public class SunAI : BonomeAI, IHealthBarAble
{
    private const int PISS_THRESHOLD = 120;
    private const int PISS_EXTREME_THRESHOLD = 240;
    /// <summary>
    /// Added to m_rotRad each tick while in frame 1, giving a full turn in about 105 ticks.
    /// </summary>
    private const float ROT_RAD_SPEED = 6.0f / 100;

    private const int BASE_TICK_BETWEEN_SHOOTS = 60;//60 ticks / s
    /// <summary>
    /// Meter span above PISS_EXTREME_THRESHOLD over which the shot cooldown shrinks from 60 ticks
    /// to 0 and the bar fills its last third.
    /// </summary>
    private const int FASTER_SHOOTING_AMORTIZATION = 1000;
    
    //A fournir pour la sun bar
    public bool m_pissed = false;
    public int m_pissOMeter = 0;

    //variables d'état
    public bool m_pissedOnLeft = true;

    private bool m_IsEndingPiss;
    private Ennemy m_enn;
    /// <summary>
    /// Scales the orbit step and the inward pull in Compute. Hurt divides it by 1.5, down to 0.1,
    /// and Think restores it by 0.008 per tick, up to 1.
    /// </summary>
    private double m_MoveHandicap = 1;
    /// <summary>
    /// Knock-back added by Hurt, applied to the centre each tick and divided by 1.25 until it drops
    /// under 0.005.
    /// </summary>
    private double m_ForcedVelocityX = 0;
    private double m_ForcedVelocityY = 0;
    /// <summary>
    /// -1 means no hero position has been recorded yet; Think then fills in the hero's current
    /// centre.
    /// </summary>
    private float m_lastCentreX = -1;
    private float m_lastCentreY = -1;
    /// <summary>
    /// Last per-tick displacement, reused to let the sun drift off the map when the meter empties.
    /// </summary>
    private float m_lastVelocityX = 0;
    private float m_lastvelocityY = 0;

    private Vector2 sunLiteRotCenter = new Vector2(256, 256);

    private bool m_PrayToYourMommy = false;
    /// <summary>
    /// Tick at which the pray sound is stopped, set 155 ticks after it starts.
    /// </summary>
    private Int64 m_StopPrayingTick;
    private SoundEffectInstance m_praySndInstance;
    private bool m_YoureToast = false;
    private Int64 m_StopYourToastTick;
    private SoundEffectInstance m_toastSndInstance;
    private SoundEffectInstance m_burnSndInstance;

    private float m_rotRad;
    private Int64 m_tickOfLastShoot;
   
    private float sunLiteRotRad;

    public SunAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData,pEnn)
    {
        m_enn = pEnn;
        // The collision radius and its square are kept in step: 32 and 1024 here, 40 and 1600
        // while in frame 1.
        m_enn.m_rayon = 32;
        m_enn.m_rayonExp2 = 1024;
        m_gameData.m_SunRageBar = new SunRageBar(m_gameData, this, false, 0.75f, true, m_gameData.dataMenus.getRedSurface.tex, 100, 100, 18, 250);
    }

    public int getBarPos
    {
        get
        {
            // Maps the meter onto 0..1000 in pieces. The first 120 points fill 0..333, the next
            // 120 fill 333..666, and the following 1000 fill 666..1000, capped at the top. Meter
            // 60 gives 166, 180 gives 499 and 740 gives 833.
            if (m_pissOMeter <= PISS_THRESHOLD)
            {
                return (int)(333f * (m_pissOMeter / 120f));
            }
            else if(m_pissOMeter <= PISS_EXTREME_THRESHOLD)
            {
                return 333 + (int)(333f * ((m_pissOMeter - PISS_THRESHOLD) / 120.0f));
            }
            else
            {
                int retVal = 666 + (int)(334f * ((m_pissOMeter - PISS_EXTREME_THRESHOLD) / (float)FASTER_SHOOTING_AMORTIZATION));
                if (retVal > 1000)
                    return 1000;
                return retVal;
            }
        }
    }

    public int getBarMaxPos
    {
        get
        {
            return 1000;
        }
    }

    public int getBlinkedBlueAndGreen()
    {
        return 128;
    }

    /// <summary>
    /// Stops the pray sound only while the flag says it plays, so repeated calls have no further
    /// effect.
    /// </summary>
    private void DontPrayToYourMommy()
    {
        if (m_PrayToYourMommy)
        {
            m_praySndInstance.Stop();
            m_PrayToYourMommy = false;
        }
    }

    /// <summary>
    /// Restarts rather than overlapping: a playing pray sound is stopped before a new instance
    /// starts, and the stop tick moves 155 ticks ahead.
    /// </summary>
    private void PrayToYourMommy()
    {
        if(m_PrayToYourMommy)
            m_praySndInstance.Stop();

        m_praySndInstance = m_gameData.dataSnd.SND_Sun_Pray.ManualPlaySnd();
        m_StopPrayingTick = m_gameData.Tick+155;
        m_PrayToYourMommy = true;
    }
    private void DontYoureToast()
    {
        if (m_YoureToast)
        {
            m_toastSndInstance.Stop();
            m_YoureToast = false;
        }
    }

    /// <summary>
    /// Same restart pattern as PrayToYourMommy, applied to the toast sound with its own flag and
    /// stop tick.
    /// </summary>
    private void YourToast()
    {
        if (m_YoureToast)
            m_toastSndInstance.Stop();
        m_toastSndInstance = m_gameData.dataSnd.SND_Sun_Toast.ManualPlaySnd();
        m_StopYourToastTick = m_gameData.Tick + 155;
        m_YoureToast = true;
    }


    public override void Think()
    {
        base.Think();

        // Previous value, used at the end to detect the tick on which the meter crosses 120 or 240
        // upward.
        int lastPissOMeter = m_pissOMeter;
        // A new random light rotation each tick, used by Draw for the light layer.
        sunLiteRotRad = (float)(modConst.Rnd() * Math.PI*2);

        float heroTempX = m_gameData.getHero.centreX;
        float heroTempY = m_gameData.getHero.centreY;
        if (m_gameData.getHero.isInSand)
        {
            m_pissOMeter++;

            // The side is chosen on the first tick of a sand episode. A hero in the right half of
            // the map sets m_pissedOnLeft, so the sun comes in at the camera's left edge.
            if (m_pissOMeter == 1)//informations de début de piss
            {
                if (heroTempX > m_gameData.getCurrentMap.Width / 2f)
                    m_pissedOnLeft = true;
                else
                    m_pissedOnLeft = false;
            }
        }
        else
        {
            if (m_pissOMeter > 0)
			{
				m_pissOMeter--;

                // Reaching 0 while m_pissed ends the episode: the orientation is reset, and
                // m_IsEndingPiss makes the sun drift away instead of jumping off the map.
                if (m_pissOMeter == 0 && m_pissed)
                {
                    m_pissed = false;
                    m_IsEndingPiss = true;
                    m_enn.m_Orientation.Radial = 0;
                }
			}
        }

        // m_pissed latches above 120 and clears only when the meter drains to 0, so a meter
        // falling from 200 to 100 keeps the sun orbiting.
        if (!m_pissed && m_pissOMeter > PISS_THRESHOLD)
        {
            m_pissed = true;
        }

        if (!m_pissed)
        {
            if (m_pissOMeter == 0)
            {
                // With an empty meter and no exit in progress, the sun is parked 20 units past the
                // map's right edge and skips all movement, shooting and sounds.
                if (!m_IsEndingPiss)
                {
                    m_enn.centreX = m_gameData.getCurrentMap.Width + 20;
                    return;
                }
                else
                {
                    // The drift ends once the sun's box leaves the map on any side. Until then the
                    // sun keeps its last velocity, which grows 5% per tick while the two
                    // components sum below 0.1.
                    if (m_enn.centreX + m_enn.m_width < 0 || m_enn.centreY + m_enn.m_height < 0 || m_enn.centreX > m_gameData.getCurrentMap.Width || m_enn.centreY > m_gameData.getCurrentMap.Height)
                    {
                        m_IsEndingPiss = false;
                        return;
                    }
                    m_enn.centreX += m_lastVelocityX;
                    m_enn.centreY += m_lastvelocityY;
                    if (m_lastVelocityX + m_lastvelocityY < 0.1)
                    {
                        m_lastVelocityX *= 1.05f;
                        m_lastvelocityY *= 1.05f;
                    }

                    return;
                }
            }
            m_lastCentreX = heroTempX;
            m_lastCentreY = heroTempY;
            
            Rectangle rect;
            // The camera rectangle is in pixels, and dividing by 48 converts it to the map units
            // used for centres, matching Draw's multiply by 48.
            rect = m_gameData.getCameraForReplayAI.getRectangleCamera(m_gameData.ScreenWidthForReplayAI, m_gameData.ScreenHeightForReplayAI);

            if (m_pissedOnLeft)
            {
                m_enn.centreX = (rect.Left + 50) / 48.0f;
            }
            else
            {
                m_enn.centreX = (rect.Right - 50 - m_enn.m_tileset.TilesWidth) / 48.0f;
            }
            // Each meter point lifts the sun one pixel above its start just below the camera's
            // bottom edge, so 48 points raise it one map unit.
            m_enn.centreY = (rect.Bottom+m_enn.m_demiHeightInPixel - m_pissOMeter) / 48.0f;
        }
        //update des valeurs
        float newRealCenterX = 0, newRealCenterY = 0, newRayon = 0;
        if (m_lastCentreX == -1)
            m_lastCentreX = heroTempX;
        if (m_lastCentreY == -1)
            m_lastCentreY = heroTempY;

        // Compute moves the sun along its orbit around the hero, and the change from the old
        // centre is kept as the last velocity for the exit drift.
        Compute(heroTempX, heroTempY, ref newRealCenterX, ref newRealCenterY, ref newRayon);
        m_lastVelocityX = newRealCenterX - m_enn.centreX;
        m_lastvelocityY = newRealCenterY - m_enn.centreY;
        m_enn.centreX = newRealCenterX;
        m_enn.centreY = newRealCenterY;
        
        // After a hit drops the handicap from 1 to about 0.667, the 0.008 steps bring it back in
        // about 42 ticks.
        if (m_MoveHandicap < 1)
        {
            m_MoveHandicap += 0.008;
        }
        else
        {
            m_MoveHandicap = 1;
        }
        // A push of 1 unit moves the sun 1, then 0.8, then 0.64 and so on, and stops once below
        // 0.005, after about 24 ticks.
        if (Math.Abs(m_ForcedVelocityX) < 0.005)//energie trop faible pour actualiser les positions
        {
            m_ForcedVelocityX = 0;
        }
        else
        {
            m_enn.centreX += (float)m_ForcedVelocityX;
            m_ForcedVelocityX /= 1.25;
        }
        if (Math.Abs(m_ForcedVelocityY) < 0.005)//energie trop faible pour actualiser les positions
        {
            m_ForcedVelocityY = 0;
        }
        else
        {
            m_enn.centreY += (float)m_ForcedVelocityY;
            m_ForcedVelocityY /= 1.25;
        }

        //Animations
        //rotation
        if (m_enn.Frame == 0)
        {
            // Frame 1 is the extreme state. It is entered at meter 240 with rotation and the
            // larger radius, and left below 240 with rotation and radius reset; frame 0 holds
            // m_rotRad at 0.
            if (m_pissOMeter >= PISS_EXTREME_THRESHOLD)
            {
                m_rotRad += ROT_RAD_SPEED;
                m_enn.Frame = 1;
                m_enn.m_rayon = 40;
                m_enn.m_rayonExp2 = 1600;
            }
            else
            {
                m_rotRad = 0;
            }
        }
        else if(m_enn.Frame == 1)
        {
            if (m_pissOMeter < PISS_EXTREME_THRESHOLD)
            {
                m_rotRad = 0;
                m_enn.Frame = 0;
                m_enn.m_rayon = 32;
                m_enn.m_rayonExp2 = 1024;
            }
            else
            {
                m_rotRad += ROT_RAD_SPEED;
            }
        }
        //freeze / shoot
        if (m_enn.Frame == 1)
        {
            int cooldown = BASE_TICK_BETWEEN_SHOOTS;
            // Meter 240 waits 60 ticks between shots, 740 waits 30, and from 1240 upward the sun
            // fires every tick.
            if (m_pissOMeter - FASTER_SHOOTING_AMORTIZATION >= PISS_EXTREME_THRESHOLD)//si on tire tres vite
            {
                cooldown = 1;
            }
            else if (m_pissOMeter > PISS_EXTREME_THRESHOLD)//la probabilité de tirer augmente
            {
                cooldown = (int)(60 * ((FASTER_SHOOTING_AMORTIZATION - (m_pissOMeter - PISS_EXTREME_THRESHOLD)) / (float)FASTER_SHOOTING_AMORTIZATION));
            }

            if (m_tickOfLastShoot + cooldown <= m_gameData.Tick)//shoot
            {
                m_tickOfLastShoot = m_gameData.Tick;

                // Aims straight at the hero's current centre through a radial gun orientation,
                // then shoots.
                float diffX = m_gameData.getHero.centreX - m_enn.centreX;
                float diffY = m_gameData.getHero.centreY - m_enn.centreY;

                m_enn.m_GunOrientation.Cardinal = Orientation.Radial;
                m_enn.m_GunOrientation.Radial = modGame.DistanceToRadiant(diffX, diffY);
                m_enn.Gun.Shoot();
            }
        }
        if (m_pissOMeter > 0)
        {
            // The burn sound plays on every tick the meter is above 0. Its volume is meter/200,
            // capped at 0.75 and scaled by the power sound volume, so meter 100 gives 0.5 before
            // scaling.
            m_burnSndInstance = m_gameData.dataSnd.SND_Sun_Burn.PlaySound(1, 0.0f);
            float tmpVol = ((float)m_pissOMeter) / 200;
            if (tmpVol > 0.75f)
                tmpVol = 0.75f;
            tmpVol *= SNDDesc.getPowerSoundVolume();
            m_burnSndInstance.Volume = tmpVol;
        }

        // The toast sound starts when the meter first reaches 120 and stops when it falls below
        // 120 or after 155 ticks. The pray sound follows the same rules at 240.
        if (m_pissOMeter >= 120 && lastPissOMeter < 120)
        {
            YourToast();
        }
        if (m_pissOMeter < 120 && m_YoureToast)
        {
            DontYoureToast();
        }
        if (m_YoureToast && m_gameData.Tick >= m_StopYourToastTick)
        {
            DontYoureToast();
        }

        if (m_pissOMeter >= 240 && lastPissOMeter < 240)
        {
            PrayToYourMommy();
        }
        if (m_pissOMeter < 240 && m_PrayToYourMommy)
        {
            DontPrayToYourMommy();
        }
        if (m_PrayToYourMommy && m_gameData.Tick >= m_StopPrayingTick)
        {
            DontPrayToYourMommy();
        }
    }

    /// <summary>
    /// calcule le centre du soleil, qui tourne autour du hero. 
    /// </summary>
    /// <param name="pCentreX">hero.centreX</param>
    /// <param name="pCentreY">hero.centreY</param>
    /// <param name="newCentreX">centreX du soleil</param>
    /// <param name="newCentreY">centreY du soleil</param>
    /// <param name="newRayon">distance entre le soleil et le hero</param>
    public void Compute(float pCentreX, float pCentreY, ref float newCentreX, ref float newCentreY, ref float newRayon)
    {
        double distX = m_enn.centreX - pCentreX;
        double distY = m_enn.centreY - pCentreY;
        double distance = Math.Sqrt(distX * distX + distY * distY);

        // The inward pull is 1% of the distance, at least 0.08, then scaled by m_MoveHandicap:
        // distance 5 gives 0.08 and distance 20 gives 0.2.
        double antiCardAccel = distance / 100; 
        //A un antiCardAccel de minimum.
        if (antiCardAccel < 0.08)
        {
            antiCardAccel = 0.08;
        }
        antiCardAccel *= m_MoveHandicap;


        double angleRentrant = 0;

        // Rebuilds the sun's angle around the hero in 0..2π from one asin per quadrant, so its
        // cosine and sine give back distX and distY over the distance. For distX -3 and distY 4,
        // the second branch gives π/2 + asin(0.6), about 2.214 rad, whose cosine is -0.6 and sine
        // 0.8.
        if (distX > 0 && distY > 0)
        {
            angleRentrant = Math.Asin(distY / distance);
        } 
        else if (distY > 0)
        {
            angleRentrant = Math.PI / 2 + Math.Asin((-distX) / distance);
        } 
        else if (distX < 0)
        {
            angleRentrant = Math.PI + Math.Asin((-distY) / distance);
        } 
        else 
        {
            angleRentrant = Math.PI * 3 / 2 + Math.Asin(distX / distance);
        }

        //Plus le soleil est loin, moins il doit tourner vite. 
        double warpVitesse = m_enn.m_Speed;
        // Caps the angle step so the arc moved per tick, distance times step, is at most 0.3. A
        // speed of 0.1 at distance 5 would move 0.5, so the step becomes 0.06 rad.
        if (distance * warpVitesse > 0.3)
        {
            warpVitesse = 0.3 / distance;
        }

        // The turning direction flips with the side chosen when the meter started, so the sun
        // turns one way when it starts on the left and the other way from the right.
        if (!m_pissedOnLeft)
        {
            warpVitesse = -warpVitesse;
        }

        newCentreX = pCentreX + (float)(distance * Math.Cos(angleRentrant + warpVitesse * m_MoveHandicap));
        newCentreY = pCentreY + (float)(distance * Math.Sin(angleRentrant + warpVitesse * m_MoveHandicap));

        // Pulls the rotated point toward the hero along the old direction by antiCardAccel, so the
        // orbit tightens each tick.
        newCentreX = newCentreX - (float)(antiCardAccel * (distX / distance));
        newCentreY = newCentreY - (float)(antiCardAccel * (distY / distance));

        // newRayon is measured from the hero's centre in the game data, not from the pCentre
        // arguments.
        double newDistX = newCentreX - m_gameData.getHero.centreX;
        double newDistY = newCentreY - m_gameData.getHero.centreY;
        newRayon = (float)(Math.Sqrt(newDistX * newDistX + newDistY * newDistY));
    }

    public override void Hurt(DamageStrike pDamageStrike)
    {

        // Strike velocity adds to the knock-back, and each hit divides the handicap by 1.5 with a
        // floor of 0.1. Two hits take it from 1 to about 0.444, and six reach the floor.
        m_ForcedVelocityX += pDamageStrike.velocityX;
        m_ForcedVelocityY += pDamageStrike.velocityY;
        
        m_MoveHandicap /= 1.5;
        if (m_MoveHandicap < 0.1)
        {
            m_MoveHandicap = 0.1;
        }
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // These locals hold the map rectangle's left edge and width in map units, not hero
        // coordinates.
        float heroTempX = pMapRect.Left / 48.0f;
        float heroTempY = pMapRect.Width / 48.0f;

        //pan
        if (m_burnSndInstance != null)
        {
            // Maps the sun's x across the visible width to -1..1: the left edge gives -1, the
            // middle 0 and the right edge 1, with values beyond clamped.
            float pan = (2 * (m_enn.centreX - heroTempX) / heroTempY) - 1;
            if (pan < -1)
                pan = -1;
            if (pan > 1)
                pan = 1;
            m_burnSndInstance.Pan = pan;
        }

        int DrawnalphaValue = 255;
        if (!m_pissed)
        {
            // While not m_pissed, the light fades in with the meter and is fully opaque from meter
            // 60: meter 30 gives alpha 127.
            DrawnalphaValue = (int)(((float)m_pissOMeter) / 120 * 510);
        }
        if (DrawnalphaValue > 255)
            DrawnalphaValue = 255;

        //CALQUE: LUMIERE
        Tile tuile;
        tuile = m_gameData.TileSets["SoleilLight256"].GetTile(0, 0);
        // Centres are converted to screen pixels by multiplying by 48 and subtracting the map
        // rectangle's origin.
        int xO = (int)(m_owner.centreX * 48.0f - pMapRect.X);
        int yO = (int)(m_owner.centreY * 48.0f - pMapRect.Y);
        Rectangle source = tuile.getPixelRectangle;

        // The light keeps full red and takes BlueAndGreen for green and blue, with alpha from the
        // meter and the random rotation from Think.
        m_gameData.getDeferredLightningDrawManager.registerDraw(xO, yO, source, 1, 1, 255, (byte)m_enn.BlueAndGreen, (byte)(m_enn.BlueAndGreen) , (byte)DrawnalphaValue, sunLiteRotRad, sunLiteRotCenter);

        //CALQUE YEUX
        tuile = m_owner.m_tileset.GetTile(0, 0);
        xO = (int)(m_owner.centreX * 48.0f - pMapRect.X);
        yO = (int)(m_owner.centreY * 48.0f - pMapRect.Y);
        source = tuile.getPixelRectangle;

        m_gameData.getDeferredNormalDrawManager.registerDraw(xO,yO, source,
            1, 1, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, 255, m_rotRad, m_rotationCenter);

        // In frame 1 a second tile is drawn over the eyes without rotation, while the base tile
        // turns by m_rotRad.
        if (m_enn.Frame == 1)
        {
            tuile = m_owner.m_tileset.GetTile(1, 0);
        
            xO = (int)(m_owner.centreX * 48.0f - pMapRect.X);
            yO = (int)(m_owner.centreY * 48.0f - pMapRect.Y);
            source = tuile.getPixelRectangle;
        
            m_gameData.getDeferredNormalDrawManager.registerDraw(xO,yO, source,
                1, 1, (byte)redDrawValue, (byte)m_enn.BlueAndGreen, (byte)m_enn.BlueAndGreen, 255, 0, m_rotationCenter);
        }
    }


}
