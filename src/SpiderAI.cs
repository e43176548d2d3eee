/*
 * Drives a boss enemy made of many linked balls: three jointed legs per side, two antennae, and a
 * neck that ends in a head. The constructor creates every ball, adds them to the game's ball list
 * and installs a boss health bar. Each Think runs the base behaviour and then three steps in
 * order. The first is the walk/wait state machine, which shifts and bobs the body and swings the
 * legs. The second is the neck state machine, which shoots, spawns small spiders, and extends,
 * whirls and retracts the head. The third sweeps the antennae. Kill tears the fight down once, and
 * Draw layers the legs and antennae under the body and the neck over it.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

/// <summary>
/// Both state machines read m_gameData.Tick directly, so every timing here is in game ticks. Walk
/// and bob poses follow the global counter's phase, not the time since a state was entered.
/// </summary>
public class SpiderAI : BonomeAI
{
    /// <summary>
    /// HP step between neck extensions. Each extension lowers the next trigger threshold by this
    /// amount: starting at 5000 HP, the head first extends below 4000, then below 3000 once it has
    /// retracted.
    /// </summary>
    private const int INTERVAL_HP_ALLONGE = 1000;

    /// <summary>
    /// Full turn in radians, used to convert the degree-valued stride angles below.
    /// </summary>
    private const double PI2 = 2d * Math.PI;

    private const int LEGLEFT_WL_PHASE1_LEN = 15;

    /// <summary>
    /// Peak stride angles per leg segment, given in degrees and converted to radians (35° ≈ 0.611
    /// rad). This set drives the left legs while walking left and the right legs while walking
    /// right; a triangle wave brings each limb to this angle mid-window and back to zero.
    /// </summary>
    private const float LEGLEFT_WL_DEG_PHASE1_LEG1 = 35.0f / 360.0f * (float)PI2;
    private const float LEGLEFT_WL_DEG_PHASE1_LEG2 = 15f / 360.0f * (float)PI2;
    private const float LEGLEFT_WL_DEG_PHASE1_LEG3 = -25f / 360.0f * (float)PI2;

    private const int LEGLEFT_WR_PHASE1_LEN = 15;

    /// <summary>
    /// Second stride set, also in degrees. It drives the right legs while walking left and the left
    /// legs while walking right.
    /// </summary>
    private const float LEGLEFT_WR_DEG_PHASE1_LEG1 = 40f / 360.0f * (float)PI2;
    private const float LEGLEFT_WR_DEG_PHASE1_LEG2 = 20f / 360.0f * (float)PI2;
    private const float LEGLEFT_WR_DEG_PHASE1_LEG3 = -32f / 360.0f * (float)PI2;

    private const int LEGRIGHT_WR_PHASE1_LEN = 15;

    private const float LEGRIGHT_WR_DEG_PHASE1_LEG1 = -35.0f / 360.0f * (float)PI2;
    private const float LEGRIGHT_WR_DEG_PHASE1_LEG2 = -15f / 360.0f * (float)PI2;
    private const float LEGRIGHT_WR_DEG_PHASE1_LEG3 = 25f / 360.0f * (float)PI2;

    private const int LEGRIGHT_WL_PHASE1_LEN = 15;

    private const float LEGRIGHT_WL_DEG_PHASE1_LEG1 = -40f / 360.0f * (float)PI2;
    private const float LEGRIGHT_WL_DEG_PHASE1_LEG2 = -20f / 360.0f * (float)PI2;
    private const float LEGRIGHT_WL_DEG_PHASE1_LEG3 = 32f / 360.0f * (float)PI2;

    /// <summary>
    /// Length in ticks of one walking window. Walking alternates a moving window and a standing
    /// window of this length, so a full stride cycle takes 60 ticks.
    /// </summary>
    private const int LONGSTANDSTILL_LEN = 30;
    /// <summary>
    /// Ticks needed to ramp from zero to the peak pose. In a 30-tick window the pose rises over
    /// remainders 0–15 and falls over 16–29, and both formulas agree at 15.
    /// </summary>
    private const int STANDSTILL_PHASE1_LEN = 15;

    /// <summary>
    /// Vertical body offset at the peak of a standing or waiting bob, added to m_baseCentreY. It
    /// follows the same triangle wave as the leg angles.
    /// </summary>
    private const float STANDSTILL_PHASE1_DEFORM_Y = -.2f;
    /// <summary>
    /// Standing leg angles, already in radians; the right legs use their negation for a mirrored
    /// pose. LEG1's value is also the amount gererCou adds to the neck length each tick while
    /// extending.
    /// </summary>
    private const float STANDSTILL_DEG_PHASE1_LEG1 = .15f;
    private const float STANDSTILL_DEG_PHASE1_LEG2 = -.5f;
    private const float STANDSTILL_DEG_PHASE1_LEG3 = .1f;

    /// <summary>
    /// Walking states move the body horizontally until x passes a fixed limit. Waiting then holds
    /// for about 300 ticks and chooses the next direction from the current x.
    /// </summary>
    private enum EtatSpider
    {
        Waiting = 0,
        WalkingLeft = 1,
        WalkingRight = 2
    }

    /// <summary>
    /// Neck cycle: retracted (antenna shots, HP watch), extending, whirling, then retracting back
    /// to retracted. Every state except TeteRentree also fires the rotating head volley.
    /// </summary>
    private enum EtatCou
    {
        TeteRentree = 1,
        TeteAllonge = 2,
        TeteBalance = 3,
        TeteRetourne = 4
    }

    /// <summary>
    /// Supplies the antenna-shot, head-shot and spider-spawn intervals, all in ticks.
    /// </summary>
    private SpiderEnnemiAIDescription m_aiDesc;
    /// <summary>
    /// Extra ball created with the body as owner and added to the game's ball list; Kill removes it
    /// again.
    /// </summary>
    private Boule m_hitZone;
    /// <summary>
    /// Starts walking right, so x increases through moving windows until a standing window finds it
    /// past 17.
    /// </summary>
    private SpiderAI.EtatSpider m_etatSpider = SpiderAI.EtatSpider.WalkingRight;
    private SpiderAI.EtatCou m_etatCou = SpiderAI.EtatCou.TeteRentree;

    /// <summary>
    /// Sweep angle of each antenna in radians. It grows by .05 per tick without wrapping, sets
    /// where the antenna balls lie, and gives the direction of the antenna shots.
    /// </summary>
    private double[] m_radiantAntenne = new double[2];

    /// <summary>
    /// Offset of each antenna's base from the body centre; the constructor sets the two antennae to
    /// mirror each other in x.
    /// </summary>
    private float[] m_AntenneSourceX = new float[2];
    private float[] m_AntenneSourceY = new float[2];

    public Ennemy m_spider;

    /// <summary>
    /// Neck balls, with the head appended as the last element. All of them are placed every tick
    /// along a curve starting at m_CouSourceX/Y.
    /// </summary>
    public List<Boule> m_boulesCou = new List<Boule>();

    /// <summary>
    /// Neck swing angle. It is reset to π/2 when an extension starts and grows during TeteBalance
    /// until it exceeds 6.5π.
    /// </summary>
    private double m_radiantCou;
    private double m_radiantBallesAntennes;
    /// <summary>
    /// Head volley phase. It accumulates .05 per tick while the neck is out, and its fractional
    /// part sweeps the volley direction.
    /// </summary>
    private double m_radiantBallesTete;

    /// <summary>
    /// One ball list per antenna, both built from the same description. gererAntennes walks both
    /// lists using antenna 0's count.
    /// </summary>
    public List<Boule>[] m_boulesAntenne = new List<Boule>[2];

    /// <summary>
    /// Scale applied to the neck curve. At 0 every neck ball collapses onto the source point; full
    /// extension is just over 9.
    /// </summary>
    private float m_longueurCou;
    /// <summary>
    /// HP threshold. When the owner's HP drops below it while the neck is retracted, the next
    /// extension starts.
    /// </summary>
    private int m_nextHPToAllonge;
    private long m_timeOfNextStep;
    private long m_timeOfStepEnd;
    /// <summary>
    /// Tick after which Waiting ends; set 300 ticks ahead whenever Waiting is entered.
    /// </summary>
    private long m_timeToEndWaiting;
    /// <summary>
    /// Earliest ticks at which antenna and head shots may fire. Both start at zero, so the first
    /// shot goes out on the first eligible tick.
    /// </summary>
    private long m_timeOfNextNormalShoot;
    private long m_timeOfNextFuryShoot;

    /// <summary>
    /// Neck base offset from the body centre, in the same units as centreX and centreY.
    /// </summary>
    private float m_CouSourceX;
    private float m_CouSourceY;

    public Boule m_bouleTete;

    /// <summary>
    /// Each leg list holds one segment per leg. Index k of Leg1, Leg2 and Leg3 forms the first,
    /// second and third segment of leg k on that side.
    /// </summary>
    public List<Boule> m_boulesLeftLeg1 = new List<Boule>();

    public List<Boule> m_boulesLeftLeg2 = new List<Boule>();

    public List<Boule> m_boulesLeftLeg3 = new List<Boule>();

    public List<Boule> m_boulesRightLeg1 = new List<Boule>();

    public List<Boule> m_boulesRightLeg2 = new List<Boule>();

    public List<Boule> m_boulesRightLeg3 = new List<Boule>();

    /// <summary>
    /// Body y captured at construction. Every bob writes centreY as this value plus an offset, so
    /// repeated bobs never drift.
    /// </summary>
    private float m_baseCentreY;

    /// <summary>
    /// Makes Kill run its teardown only once.
    /// </summary>
    private bool m_alreadyDead;

    /// <summary>
    /// Builds and registers every ball of the boss and sets the first extension threshold. It
    /// replaces the boss health bar held by game data; Kill sets that bar back to null.
    /// </summary>
    public SpiderAI(GameData pGameData, Ennemy pOwner, SpiderEnnemiAIDescription pAIDesc)
        : base(pGameData, pOwner)
        {
            m_spider = pOwner;
            m_baseCentreY = m_spider.centreY;
            m_aiDesc = pAIDesc;
            m_gameData.m_BossHealthBar = new RedBlueStyleHealthBar(m_gameData, pOwner, false, 0.75f, true, m_gameData.dataMenus.getBlueSurface.tex, m_gameData.dataMenus.getRedSurface.tex,
                RenderObject.GameXNA.getPreferredBackBufferWidth() - 118, 100, 18, 250);
            // The hit zone is owned by the body. On death Kill removes only this ball and the head
            // from the world list; the legs, antennae and remaining neck balls stay registered.
            m_hitZone = pGameData.dataBoules.getBouleAutoPosInvincibleSolDesc.createBoules(m_spider, null, 199, 152, 140)[0];
            m_boulesCou = pGameData.dataBoules.getBouleSpiderCouDesc.createBoules();
            // The head is appended to the neck list so that the neck loop positions it as the
            // final point of the curve.
            m_bouleTete = pGameData.dataBoules.getBouleSpiderTeteDesc.createBoules()[0];
            m_boulesCou.Add(m_bouleTete);
            m_boulesAntenne[0] = pGameData.dataBoules.getBouleSpiderAntenneDesc.createBoules();
            m_boulesAntenne[1] = pGameData.dataBoules.getBouleSpiderAntenneDesc.createBoules();
            // Each leg is a chain. The first segment is created with the body as owner at its own
            // offset, and the second and third segments are each created against the segment
            // before them.
            m_boulesLeftLeg1.Add(pGameData.dataBoules.getBouleSpiderLeftLeg1Desc.createBoules(m_spider, null, 117, 277, 1)[0]);
            m_boulesLeftLeg2.Add(pGameData.dataBoules.getBouleSpiderLeftLeg2Desc.createBoules(null, m_boulesLeftLeg1[0], 7, 5, 1)[0]);
            m_boulesLeftLeg3.Add(pGameData.dataBoules.getBouleSpiderLeftLeg3Desc.createBoules(null, m_boulesLeftLeg2[0], 6, 9, 1)[0]);
            m_boulesLeftLeg1.Add(pGameData.dataBoules.getBouleSpiderLeftLeg1Desc.createBoules(m_spider, null, 90, 202, 1)[0]);
            m_boulesLeftLeg2.Add(pGameData.dataBoules.getBouleSpiderLeftLeg2Desc.createBoules(null, m_boulesLeftLeg1[1], 7, 5, 1)[0]);
            m_boulesLeftLeg3.Add(pGameData.dataBoules.getBouleSpiderLeftLeg3Desc.createBoules(null, m_boulesLeftLeg2[1], 6, 9, 1)[0]);
            m_boulesLeftLeg1.Add(pGameData.dataBoules.getBouleSpiderLeftLeg1Desc.createBoules(m_spider, null, 80, 117, 1)[0]);
            m_boulesLeftLeg2.Add(pGameData.dataBoules.getBouleSpiderLeftLeg2Desc.createBoules(null, m_boulesLeftLeg1[2], 7, 5, 1)[0]);
            m_boulesLeftLeg3.Add(pGameData.dataBoules.getBouleSpiderLeftLeg3Desc.createBoules(null, m_boulesLeftLeg2[2], 6, 9, 1)[0]);
            m_boulesRightLeg1.Add(pGameData.dataBoules.getBouleSpiderRightLeg1Desc.createBoules(m_spider, null, 271, 277, 1)[0]);
            m_boulesRightLeg2.Add(pGameData.dataBoules.getBouleSpiderRightLeg2Desc.createBoules(null, m_boulesRightLeg1[0], 42, 5, 1)[0]);
            m_boulesRightLeg3.Add(pGameData.dataBoules.getBouleSpiderRightLeg3Desc.createBoules(null, m_boulesRightLeg2[0], 28, 9, 1)[0]);
            m_boulesRightLeg1.Add(pGameData.dataBoules.getBouleSpiderRightLeg1Desc.createBoules(m_spider, null, 299, 206, 1)[0]);
            m_boulesRightLeg2.Add(pGameData.dataBoules.getBouleSpiderRightLeg2Desc.createBoules(null, m_boulesRightLeg1[1], 42, 5, 1)[0]);
            m_boulesRightLeg3.Add(pGameData.dataBoules.getBouleSpiderRightLeg3Desc.createBoules(null, m_boulesRightLeg2[1], 28, 9, 1)[0]);
            m_boulesRightLeg1.Add(pGameData.dataBoules.getBouleSpiderRightLeg1Desc.createBoules(m_spider, null, 318, 113, 1)[0]);
            m_boulesRightLeg2.Add(pGameData.dataBoules.getBouleSpiderRightLeg2Desc.createBoules(null, m_boulesRightLeg1[2], 42, 5, 1)[0]);
            m_boulesRightLeg3.Add(pGameData.dataBoules.getBouleSpiderRightLeg3Desc.createBoules(null, m_boulesRightLeg2[2], 28, 9, 1)[0]);
            // The hit zone and all leg segments go into the world ball list here. Neck, head and
            // antenna balls are added after their source offsets are set.
            m_gameData.getBoules.Add(m_hitZone);

            foreach (Boule b in m_boulesLeftLeg1)
                m_gameData.getBoules.Add(b);
            foreach (Boule b in m_boulesLeftLeg2)
                m_gameData.getBoules.Add(b);
            foreach (Boule b in m_boulesLeftLeg3)
                m_gameData.getBoules.Add(b);
            foreach (Boule b in m_boulesRightLeg1)
                m_gameData.getBoules.Add(b);
            foreach (Boule b in m_boulesRightLeg2)
                m_gameData.getBoules.Add(b);
            foreach (Boule b in m_boulesRightLeg3)
                m_gameData.getBoules.Add(b);

            // The first extension triggers one interval below the owner's starting HP.
            m_nextHPToAllonge = pOwner.getHP - INTERVAL_HP_ALLONGE;

            // Start points of the neck curve and the two antenna curves, relative to the body
            // centre. The antennae sit at x = ±1.5625.
            m_CouSourceX = 1.0f / 16.0f;
            m_CouSourceY = 350f / 96f;

            m_AntenneSourceX[0] = -25f / 16f;
            m_AntenneSourceY[0] = 2f + 3f / 16f;

            m_AntenneSourceX[1] = 25f / 16f;
            m_AntenneSourceY[1] = 2f + 3f / 16f;
            // The head is registered here through m_boulesCou, along with the neck and both
            // antennae.
            foreach (Boule b in m_boulesCou)
                pGameData.getBoules.Add(b);
            foreach (Boule b in m_boulesAntenne[0])
                pGameData.getBoules.Add(b);
            foreach (Boule b in m_boulesAntenne[1])
                pGameData.getBoules.Add(b);
        }

    /// <summary>
    /// Order matters here. gererCou fires antenna shots using tip positions and angles left by the
    /// previous tick's gererAntennes, and its closing Frame = 0 overwrites the frame chosen by
    /// gererMouvement.
    /// </summary>
    public override void Think()
        {
            base.Think();
            this.gererMouvement();
            this.gererCou();
            this.gererAntennes();
        }

    public override void Hurt(DamageStrike pDamageStrike)
        {
            base.Hurt(pDamageStrike);
        }

    protected override void Kill()
        {
            // A second call returns here, so the effect, the bullet purge and the mass damage
            // below happen only once.
            if (m_alreadyDead)
                return;

            m_alreadyDead = true;
            m_gameData.getBulletManager.cleanUpRequested = true;

            base.Kill();

            m_gameData.getBoules.Remove(m_hitZone);

            m_gameData.m_BossHealthBar = null;

            // The hero becomes invincible and the camera switches to a death camera that is given
            // this AI.
            m_gameData.getHero.invincible = true;

            m_gameData.setCamera(new SpiderDeathCamera(m_gameData, this));

            // Clears the manual-draw flag on every leg, antenna and neck ball.
            foreach (Boule b in m_boulesLeftLeg1)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesLeftLeg2)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesLeftLeg3)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesRightLeg1)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesRightLeg2)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesRightLeg3)
            {
                b.listenToBoulDescForManualDraw = false;
            }
            foreach (Boule b in m_boulesAntenne[0])
                b.listenToBoulDescForManualDraw = false;
            foreach (Boule b in m_boulesAntenne[1])
                b.listenToBoulDescForManualDraw = false;
            foreach (Boule b in this.m_boulesCou)
                b.listenToBoulDescForManualDraw = false;

            // The head leaves both the world list and the neck list before the effect is built.
            // The effect still reads its centre, colour and rotation from the removed head ball.
            m_gameData.getBoules.Remove(m_bouleTete);
            this.m_boulesCou.Remove(m_bouleTete);

            BloodySFX sfx = (BloodySFX)m_gameData.dataSfxs.getSpiderHeadDeathSFXDesc.createSFX(
                m_gameData, m_bouleTete.m_x_centre, m_bouleTete.m_y_centre, m_bouleTete.blueAndGreen, 1f);
            sfx.rotationRad = m_bouleTete.RotationRad;
            m_gameData.getSFXs.Add(sfx);
            // Runs from the end so the index stays valid if destroy() removes the bullet from the
            // list. Only bullets whose gun description has hurtFriendly set are destroyed.
            for (int iHero = m_gameData.Bullets.Count - 1; iHero >= 0; iHero--)
            {
                if (m_gameData.Bullets[iHero].gunDesc.hurtFriendly)
                    m_gameData.Bullets[iHero].destroy();
            }
            // Deals 5000 damage to every living enemy whose AI is not a SpiderAI, this one
            // included in the skip. The strike circle sits at the enemy's own centre scaled by 48.
            // Iterating backwards keeps indices valid if a hurt enemy leaves the list.
            for (int iEnnemi = m_gameData.getLivingEnnemies.Count - 1; iEnnemi >= 0; iEnnemi--)
            {
                Ennemy e = m_gameData.getLivingEnnemies[iEnnemi];
                if (!(e.ai is SpiderAI))
                {
                    e.ai.Hurt(new DamageStrike(new Cercle(
                        (int)(e.centreX * 48), (int)(e.centreY * 48), 1, 1),
                        0f, 0f, 0, 5000, false));
                }
            }
        }

    /// <summary>
    /// Per-tick body motion and leg pose. While walking, Tick / 30 % 2 splits time into 30-tick
    /// windows: even windows move x by .05 per tick (1.5 per window) with stride poses, and odd
    /// windows stand still, bob and check the x limit. Waiting bobs on a slower 60-tick cycle until
    /// its deadline passes.
    /// </summary>
    private void gererMouvement()
        {
            switch (m_etatSpider)
            {
                case EtatSpider.WalkingLeft:

                    // Zeroes the first segment of every leg. The loops below overwrite these on
                    // every path except the early return into Waiting, which leaves them at zero.
                    m_boulesLeftLeg1[0].RotationRad = 0f;
                    m_boulesLeftLeg2[0].RotationRad = 0f;
                    m_boulesLeftLeg3[0].RotationRad = 0f;
                    m_boulesRightLeg1[0].RotationRad = 0f;
                    m_boulesRightLeg2[0].RotationRad = 0f;
                    m_boulesRightLeg3[0].RotationRad = 0f;

                    // Example: Tick 45 gives 45 / 30 = 1, which is odd, so a standing window; Tick
                    // 75 gives 2, which is even, so a moving window.
                    if ((m_gameData.Tick / LONGSTANDSTILL_LEN % 2) == 0)
                    {
                        m_spider.Frame = 2;
                        m_spider.centreX -= .05f;

                        // Triangle wave: remainder 10 gives 10 × 0.611 / 15 ≈ 0.407 rad on the
                        // first segment, and remainder 20 gives (30 − 20) × 0.611 / 15, the same
                        // value on the way back.
                        long remainder = m_gameData.Tick % LONGSTANDSTILL_LEN;

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }

                        // While walking left, the right legs take the second stride set.
                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                    }
                    else
                    {
                        // The limit is only checked in standing windows, so the preceding moving
                        // window can carry x up to about 1.5 below 6 before the switch to Waiting.
                        if (m_owner.centreX < 6f)
                        {
                            m_etatSpider = EtatSpider.Waiting;
                            // Waiting runs for 300 ticks from here. Returning skips the rest of
                            // this tick's pose.
                            m_timeToEndWaiting = m_gameData.Tick + 300;
                            return;
                        }

                        m_spider.Frame = 0;

                        long remainder = m_gameData.Tick % LONGSTANDSTILL_LEN;

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            // The body dips to m_baseCentreY − 0.2 at remainder 15 and returns by
                            // the window's end. For example, remainder 5 gives base − 0.0667.
                            m_spider.centreY = m_baseCentreY + remainder * STANDSTILL_PHASE1_DEFORM_Y / STANDSTILL_PHASE1_LEN;
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            m_spider.centreY = m_baseCentreY + (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_PHASE1_DEFORM_Y / STANDSTILL_PHASE1_LEN;
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                // The right legs take the negated standing angles, so their pose
                                // mirrors the left side.
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                    }

                    break;

                case EtatSpider.WalkingRight:

                    // Only the left legs' first segments are zeroed here. The right legs are
                    // rewritten by the loops below on every path except the early return.
                    m_boulesLeftLeg1[0].RotationRad = 0f;
                    m_boulesLeftLeg2[0].RotationRad = 0f;
                    m_boulesLeftLeg3[0].RotationRad = 0f;

                    if ((m_gameData.Tick / LONGSTANDSTILL_LEN % 2) == 0)
                    {
                        // Frame is 1 while moving right, 2 while moving left and 0 otherwise;
                        // gererCou sets it to 0 later in the same Think.
                        m_spider.Frame = 1;
                        m_spider.centreX += .05f;

                        long remainder = m_gameData.Tick % LONGSTANDSTILL_LEN;

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            // Walking right swaps the stride sets: the left legs take the second
                            // set and the right legs the first, the reverse of walking left.
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = remainder * LEGLEFT_WR_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WR_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = remainder * LEGLEFT_WL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * LEGLEFT_WL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                    }
                    else
                    {
                        // Right limit, checked the same way, so x can overshoot 17 by up to about
                        // 1.5.
                        if (m_owner.centreX > 17f)
                        {
                            m_etatSpider = EtatSpider.Waiting;
                            m_timeToEndWaiting = m_gameData.Tick + 300;
                            return;
                        }

                        m_spider.Frame = 0;

                        long remainder = m_gameData.Tick % LONGSTANDSTILL_LEN;

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            m_spider.centreY = m_baseCentreY + remainder * STANDSTILL_PHASE1_DEFORM_Y / STANDSTILL_PHASE1_LEN;
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = remainder * STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            m_spider.centreY = m_baseCentreY + (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_PHASE1_DEFORM_Y / STANDSTILL_PHASE1_LEN;
                            foreach (Boule b in m_boulesLeftLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesLeftLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }

                        if (remainder <= STANDSTILL_PHASE1_LEN)
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = remainder * -STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                        else
                        {
                            foreach (Boule b in m_boulesRightLeg1)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG1 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg2)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG2 / STANDSTILL_PHASE1_LEN;
                            }
                            foreach (Boule b in m_boulesRightLeg3)
                            {
                                b.RotationRad = (LONGSTANDSTILL_LEN - remainder) * -STANDSTILL_DEG_PHASE1_LEG3 / STANDSTILL_PHASE1_LEN;
                            }
                        }
                    }
                    break;

                case EtatSpider.Waiting:
                    m_spider.Frame = 0;

                    // The comparison is strict, so waiting ends on the first tick after
                    // m_timeToEndWaiting, which is 301 ticks after entry.
                    if (m_timeToEndWaiting < m_gameData.Tick)
                    {

                        // The direction comes from the current x. Waiting at 17.8 heads left;
                        // waiting at 5.2 heads right.
                        if (m_spider.centreX > 14f)
                        {
                            m_etatSpider = EtatSpider.WalkingLeft;
                            return;
                        }
                        else
                        {
                            m_etatSpider = EtatSpider.WalkingRight;
                            return;
                        }
                    }

                    // The waiting bob uses a 60-tick cycle split at 30, so the same peak offset
                    // and angles are reached half as fast as when walking. Remainder 30 satisfies
                    // both formulas.
                    const long LenPhase1 = 30;

                    long remainderb = m_gameData.Tick % 60;

                    if (remainderb <= LenPhase1)
                    {
                        m_spider.centreY = m_baseCentreY + remainderb * STANDSTILL_PHASE1_DEFORM_Y / LenPhase1;
                        foreach (Boule b in m_boulesLeftLeg1)
                        {
                            b.RotationRad = remainderb * STANDSTILL_DEG_PHASE1_LEG1 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesLeftLeg2)
                        {
                            b.RotationRad = remainderb * STANDSTILL_DEG_PHASE1_LEG2 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesLeftLeg3)
                        {
                            b.RotationRad = remainderb * STANDSTILL_DEG_PHASE1_LEG3 / LenPhase1;
                        }
                    }
                    else
                    {
                        // Example: remainderb 45 gives (60 − 45) × −0.2 / 30 = −0.1 from base.
                        m_spider.centreY = m_baseCentreY + (LenPhase1 * 2 - remainderb) * STANDSTILL_PHASE1_DEFORM_Y / LenPhase1;
                        foreach (Boule b in m_boulesLeftLeg1)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * STANDSTILL_DEG_PHASE1_LEG1 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesLeftLeg2)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * STANDSTILL_DEG_PHASE1_LEG2 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesLeftLeg3)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * STANDSTILL_DEG_PHASE1_LEG3 / LenPhase1;
                        }
                    }

                    if (remainderb <= LenPhase1)
                    {
                        foreach (Boule b in m_boulesRightLeg1)
                        {
                            b.RotationRad = remainderb * -STANDSTILL_DEG_PHASE1_LEG1 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesRightLeg2)
                        {
                            b.RotationRad = remainderb * -STANDSTILL_DEG_PHASE1_LEG2 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesRightLeg3)
                        {
                            b.RotationRad = remainderb * -STANDSTILL_DEG_PHASE1_LEG3 / LenPhase1;
                        }
                    }
                    else
                    {
                        foreach (Boule b in m_boulesRightLeg1)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * -STANDSTILL_DEG_PHASE1_LEG1 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesRightLeg2)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * -STANDSTILL_DEG_PHASE1_LEG2 / LenPhase1;
                        }
                        foreach (Boule b in m_boulesRightLeg3)
                        {
                            b.RotationRad = (LenPhase1 * 2 - remainderb) * -STANDSTILL_DEG_PHASE1_LEG3 / LenPhase1;
                        }
                    }
                    break;
            }
        }

    /// <summary>
    /// Runs the neck state machine, then lays out the neck balls. While retracted it watches HP to
    /// trigger an extension, fires from the antenna tips while walking and spawns small spiders
    /// while waiting. Once the neck is out, the head fires a rotating two-way volley. The neck
    /// extends by 0.15 per tick to just over 9, whirls until its angle passes 6.5π, then shrinks by
    /// 1 per tick back to zero, spawning small spiders throughout.
    /// </summary>
    private void gererCou()
        {
            if (m_etatCou == EtatCou.TeteRentree)
            {
                // Only one interval is subtracted per trigger. If a large hit skipped several
                // thresholds, the neck re-extends right after each retraction until the threshold
                // drops below HP again.
                if (m_owner.getHP < m_nextHPToAllonge)
                {
                    m_nextHPToAllonge -= INTERVAL_HP_ALLONGE;
                    m_etatCou = EtatCou.TeteAllonge;
                    // At π/2 the cosine is zero, so the neck starts out with no x offset,
                    // extending straight along y.
                    m_radiantCou = (Math.PI / 2);
                    m_radiantBallesTete = 0;
                }

                // A state change above does not leave this branch, so the tick that triggers an
                // extension can still shoot or spawn here.
                if (m_etatSpider != EtatSpider.Waiting)
                {
                    if (m_gameData.Tick >= m_timeOfNextNormalShoot)
                    {
                        // Both antennae fire in the same tick, once per tickBetweenAntenneShoot.
                        m_timeOfNextNormalShoot = m_gameData.Tick + m_aiDesc.tickBetweenAntenneShoot;

                        // Each bullet's velocity is the gun's speed along that antenna's current
                        // angle, and it starts from the centre of the antenna's last ball.
                        m_owner.Gun.Shoot((float)Math.Cos(m_radiantAntenne[0]) * m_owner.Gun.gunDesc.velocity, (float)Math.Sin(m_radiantAntenne[0]) * m_owner.Gun.gunDesc.velocity, m_boulesAntenne[0][m_boulesAntenne[0].Count - 1].getCercleSingle().x, m_boulesAntenne[0][m_boulesAntenne[0].Count - 1].getCercleSingle().y);
                        m_owner.Gun.Shoot((float)Math.Cos(m_radiantAntenne[1]) * m_owner.Gun.gunDesc.velocity, (float)Math.Sin(m_radiantAntenne[1]) * m_owner.Gun.gunDesc.velocity, m_boulesAntenne[1][m_boulesAntenne[1].Count - 1].getCercleSingle().x, m_boulesAntenne[1][m_boulesAntenne[1].Count - 1].getCercleSingle().y);
                    }
                }
                else if (m_gameData.Tick % m_aiDesc.tickBetweenSpiderSpawn == 0)
                {
                    // Spawns happen only on ticks that are exact multiples of
                    // tickBetweenSpiderSpawn, at the body centre. The retracted state builds the
                    // description fresh from the factory, while the extended states reuse the one
                    // stored in dataEnns.
                    PrecisePositionEnnemySpawnRequest esr = new PrecisePositionEnnemySpawnRequest(0,
                        EnnemiDescriptionFactory.CreerEnnDescLittleSpider(m_gameData),
                        m_owner.centreX, m_owner.centreY, Orientation.Up);
                    esr.Spawn(m_gameData);
                }

            }
            else
            {
                //On tourne toujours
                m_radiantBallesTete += .05;
                
                if (m_gameData.Tick >= m_timeOfNextFuryShoot)
                {
                    // The offset is the fractional part of the phase minus 0.5, a ramp over [−0.5,
                    // 0.5) rad that restarts about every 20 ticks. For example, phase 1.3 gives
                    // −0.2, so the two shots leave at −0.2 rad and π − 0.2 rad from the head
                    // centre.
                    float radiantOffset = (float)(-.5d + m_radiantBallesTete % 1);
                    m_timeOfNextFuryShoot = m_gameData.Tick + m_aiDesc.tickBetweenHeadShoot;
                    m_owner.Gun.Shoot((float)Math.Cos(radiantOffset + Math.PI) * m_owner.Gun.gunDesc.velocity, (float)Math.Sin(radiantOffset + Math.PI) * m_owner.Gun.gunDesc.velocity, m_bouleTete.m_x_centre, m_bouleTete.m_y_centre);
                    m_owner.Gun.Shoot((float)Math.Cos(radiantOffset) * m_owner.Gun.gunDesc.velocity, (float)Math.Sin(radiantOffset) * m_owner.Gun.gunDesc.velocity, m_bouleTete.m_x_centre, m_bouleTete.m_y_centre);
                }
                switch (m_etatCou)
                {
                    case EtatCou.TeteAllonge:
                        if (m_gameData.Tick % m_aiDesc.tickBetweenSpiderSpawn == 0)
                        {
                            PrecisePositionEnnemySpawnRequest esr2 = new PrecisePositionEnnemySpawnRequest(0,
                                m_gameData.dataEnns.getEnnDescLittleSpider_PourSpiderBoss, m_owner.centreX, m_owner.centreY, Orientation.Up);
                            esr2.Spawn(m_gameData);
                        }

                        // The neck grows by 0.15 per tick and the check is strict. It therefore
                        // switches to whirling after about 61 ticks, at a length just over 9.
                        if (m_longueurCou > 9f)
                        {
                            m_etatCou = EtatCou.TeteBalance;
                        }
                        else
                        {
                            m_longueurCou += STANDSTILL_DEG_PHASE1_LEG1;
                        }

                        break;

                    case EtatCou.TeteBalance:
                        if (m_gameData.Tick % m_aiDesc.tickBetweenSpiderSpawn == 0)
                        {
                            PrecisePositionEnnemySpawnRequest esr2 = new PrecisePositionEnnemySpawnRequest(0,
                                m_gameData.dataEnns.getEnnDescLittleSpider_PourSpiderBoss, m_owner.centreX, m_owner.centreY, Orientation.Up);
                            esr2.Spawn(m_gameData);
                        }

                        // Starting from π/2 at .16 per tick, the angle passes 6.5π (≈ 20.42) after
                        // about 118 ticks, roughly three full turns.
                        if (m_radiantCou > 6.5 * Math.PI)
                        {
                            m_etatCou = EtatCou.TeteRetourne;
                        }
                        else
                        {
                            m_radiantCou += .16d;
                        }
                        break;

                    case EtatCou.TeteRetourne:
                        if (m_gameData.Tick % m_aiDesc.tickBetweenSpiderSpawn == 0)
                        {
                            PrecisePositionEnnemySpawnRequest esr2 = new PrecisePositionEnnemySpawnRequest(0,
                                m_gameData.dataEnns.getEnnDescLittleSpider_PourSpiderBoss, m_owner.centreX, m_owner.centreY, Orientation.Up);
                            esr2.Spawn(m_gameData);
                        }

                        // From just over 9 this takes about 10 ticks. The undershoot below zero is
                        // clamped to 0, so the retracted neck collapses exactly onto its source.
                        if (m_longueurCou < 0)
                        {
                            m_longueurCou = 0;
                            m_etatCou = EtatCou.TeteRentree;
                        }
                        else
                        {
                            m_longueurCou -= 1;
                        }
                        break;
                }
            }

            // Each neck ball is advanced, given the owner's colour and positioned. From index 2
            // on, the ball between i − 2 and i is rotated along the line joining those two
            // neighbours.
            for (int i = 0; i <= this.m_boulesCou.Count - 1; i++)
            {
                m_boulesCou[i].TickInAdvance();
                m_boulesCou[i].blueAndGreen = m_owner.BlueAndGreen;
                PositionnerBouleCou(i, m_longueurCou);
                if (i >= 2)
                {
                    Boule boule = (Boule)this.m_boulesCou[i - 2];
                    Boule boule2 = (Boule)this.m_boulesCou[i];
                    float xdiff = boule2.m_x_centre - boule.m_x_centre;
                    float ydiff = boule2.m_y_centre - boule.m_y_centre;
                    m_boulesCou[i - 1].RotationRad = modGame.DistanceToRadiant(xdiff, ydiff) - ((float)Math.PI / 2f);
                }
            }
            // The head, which is the last ball, stays at rotation 0 except while whirling, when it
            // copies the last neck ball's rotation. This requires at least two balls in the list.
            if (m_etatCou == EtatCou.TeteRentree || m_etatCou == EtatCou.TeteAllonge || m_etatCou == EtatCou.TeteRetourne)
            {
                this.m_boulesCou[m_boulesCou.Count - 1].RotationRad = 0f;
            }
            else
            {
                m_boulesCou[m_boulesCou.Count - 1].RotationRad = m_boulesCou[m_boulesCou.Count - 2].RotationRad;
            }
            // Overrides the Frame that gererMouvement set earlier in this tick.
            m_spider.Frame = 0;
        }

    /// <summary>
    /// Sweeps both antennae by .05 rad per tick and lays out their balls the same way as the neck,
    /// with a fixed curve length of 8.
    /// </summary>
    private void gererAntennes()
        {
            for (int iAntenne = 0; iAntenne <= 1; iAntenne++)
            {
                m_radiantAntenne[iAntenne] += .05;

                // The bound uses antenna 0's count for both antennae, so both lists must have the
                // same length.
                for (int i = 0; i <= this.m_boulesAntenne[0].Count - 1; i++)
                {
                    m_boulesAntenne[iAntenne][i].TickInAdvance();
                    m_boulesAntenne[iAntenne][i].blueAndGreen = m_owner.BlueAndGreen;
                    PositionnerBoulesAntennes(iAntenne, i, 8f);
                    if (i >= 2)
                    {
                        Boule boule = (Boule)this.m_boulesAntenne[iAntenne][i - 2];
                        Boule boule2 = (Boule)this.m_boulesAntenne[iAntenne][i];
                        float xdiff = boule2.m_x_centre - boule.m_x_centre;
                        float ydiff = boule2.m_y_centre - boule.m_y_centre;
                        m_boulesAntenne[iAntenne][i - 1].RotationRad = modGame.DistanceToRadiant(xdiff, ydiff) - ((float)Math.PI / 2f);
                    }
                }
                // The tip ball copies its neighbour's rotation, so each antenna needs at least two
                // balls.
                m_boulesAntenne[iAntenne][m_boulesAntenne[iAntenne].Count - 1].RotationRad = m_boulesAntenne[iAntenne][m_boulesAntenne[iAntenne].Count - 2].RotationRad;
            }
        }

    /// <summary>
    /// Places neck ball iBoule on a curve from the neck source. t grows linearly with the index and
    /// i = t², giving an offset of (L·i·cosθ, L·√(i − i²cos²θ)); ball 0 sits on the source. Since t
    /// &lt; 1/1.2, i stays below about 0.7, so the root's argument i(1 − i·cos²θ) stays positive
    /// and the y offset is never negative.
    /// </summary>
    private void PositionnerBouleCou(int iBoule, float LineLength)
        {
            double t = 0d;
            double i = 0d;

            if (iBoule != 0)
            {
                // Example with five balls: ball 4 gives t = 4 / 5.15 / 1.2 ≈ 0.647 and i ≈ 0.419.
                // With L = 9 the offset is about (3.77, 4.44) at θ = 0 and (0, 5.83) at θ = π/2.
                t = iBoule / (double)(m_boulesCou.Count + 0.15) / 1.2d;
                i = t * t;
            }
            m_boulesCou[iBoule].m_x_centre = (float)(this.m_owner.centreX + m_CouSourceX + LineLength * (i * Math.Cos(m_radiantCou)));
            m_boulesCou[iBoule].m_y_centre = (float)(this.m_owner.centreY + m_CouSourceY + LineLength * Math.Sqrt(i - i * Math.Cos(m_radiantCou) * (i * Math.Cos(m_radiantCou))));
        }
    /// <summary>
    /// Same curve as the neck, but t is halved instead of divided by 1.2. This keeps i below 0.25,
    /// so the x offset is at most a quarter of LineLength. Here t·t equals i, so the y term matches
    /// the neck's.
    /// </summary>
    private void PositionnerBoulesAntennes(int iAntenne, int iBoule, float LineLength)
        {
            double t = 0d;
            double i = 0d;

            if (iBoule != 0)
            {
                // Example with four balls: ball 3 gives t = 3 / 4.15 / 2 ≈ 0.361 and i ≈ 0.131. At
                // θ = 0 with L = 8, the tip lies about (1.04, 2.70) from the antenna source.
                t = iBoule / (double)(this.m_boulesAntenne[0].Count + 0.15) / 2d;
                i = t * t;
            }
            m_boulesAntenne[iAntenne][iBoule].m_x_centre = (float)(this.m_owner.centreX + m_AntenneSourceX[iAntenne] + LineLength * (i * Math.Cos(m_radiantAntenne[iAntenne])));
            m_boulesAntenne[iAntenne][iBoule].m_y_centre = (float)(this.m_owner.centreY + m_AntenneSourceY[iAntenne] + LineLength * Math.Sqrt(i - t * t * Math.Cos(m_radiantAntenne[iAntenne]) * (i * Math.Cos(m_radiantAntenne[iAntenne]))));
        }

    /// <summary>
    /// Draws legs first, then antennae, then the body through base.Draw, then the neck and head. In
    /// painter's order this puts the neck and head over the body and the limbs under it.
    /// </summary>
    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
        {
            foreach (Boule b in this.m_boulesLeftLeg1)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesLeftLeg2)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesLeftLeg3)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesRightLeg1)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesRightLeg2)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesRightLeg3)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);

            foreach (Boule b in this.m_boulesAntenne[0])
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
            foreach (Boule b in this.m_boulesAntenne[1])
                b.DrawManual(pDestSrf, pMapRect, pDestRect);

            base.Draw(pDestSrf, pMapRect, pDestRect);

            foreach (Boule b in this.m_boulesCou)
                b.DrawManual(pDestSrf, pMapRect, pDestRect);
        }
}
