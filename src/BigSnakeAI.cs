/*
 * Drives a boss serpent built from many boules. The constructor creates a head, 25 drawn body
 * boules each with two collision boules, a tail boule and two tail collision boules, and registers
 * them all in the shared boule list. Each Think tick advances several independent oscillators,
 * places the head on a wobbling circle around a drifting centre and turns it toward the hero.
 * positionnerCorp then chains every body boule from the previous one's radius and angle and lays
 * the collision boules on each side. NotifyBouleHit, wired to the head and the destructible tail
 * boule, raises the tail's rapprochement value; above its threshold the tail pulls outward,
 * changes colour and fires the gun on a fixed tick interval.
 */
using ZombieGame;
using world.Boule;
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

public class BigSnakeAI : BonomeAI, INotifiedByParentBoule {
    public BigSnakeAIDescription m_aiDesc;
    /// <summary>
    /// Distance from a body boule's centre to each of its two collision boules, which
    /// positionnerCorp places on opposite sides along the boule's rotation.
    /// </summary>
    private const float BOULE_COL_RADIUS_FROM_BOULE_DRAW = 49f / 48f;
    /// <summary>
    /// Used both as the π angular offset for the collision pair and as the π factor when the
    /// constructor derives BASE_CIRCONFERENCE.
    /// </summary>
    private const float BOULE_COL_NATURAL_RAD_FROM_BOULE_DRAW = (float)Math.PI;
    private const int BODY_BOULE_COUNT = 25;
    private const float HEAD_POS_X = 12.3f;
    private const float HEAD_POS_Y = 2.5f;
    private const float BASE_CENTRE_X = 12.3f;
    private const float BASE_CENTRE_Y = 12f;
    private const float CENTRE_X_AMPLITUDE = 0.6f;
    private const float CENTRE_X_TIME_PER_STEP = 100f;
    /// <summary>
    /// One full turn spread over 100 ticks, so the centre's X wobble repeats every 100 ticks. Y
    /// repeats every 178, so the two drift in and out of phase.
    /// </summary>
    private const float CENTRE_X_RAD_PER_TIMESTEP = ((float)(Math.PI * 2.0)) / CENTRE_X_TIME_PER_STEP;
    private const float CENTRE_Y_AMPLITUDE = 0.6f;
    private const float CENTRE_Y_TIME_PER_STEP = 178f;
    private const float CENTRE_Y_RAD_PER_TIMESTEP = ((float)(Math.PI * 2.0)) / CENTRE_Y_TIME_PER_STEP;
    /// <summary>
    /// Spread over the body by the constructor. With BASE_RADIUS 9.5 the circumference is about
    /// 59.7, giving RADIUS_GROWTH_PER_BOULE ≈ -0.084, so each boule further from the head sits a
    /// little closer to the centre.
    /// </summary>
    private const float ENLARGMENT_PER_TURN = -5f;
    private const float SNAKEY_AMPLITUDE = 0.1f;
    private const float LONG_SNAKEY_AMPLITUDE = 0.5f;
    private const float TIME_PER_SNAKEY = 25f;
    private const float TIME_PER_LONG_SNAKEY = 150f;
    /// <summary>
    /// 0.25 × 100/2π ≈ 3.98. Dividing the tick by it and feeding the result to Sin gives a period
    /// of 2π × 3.98 = 25 ticks, matching TIME_PER_SNAKEY. The long divisor works out to a 150-tick
    /// period.
    /// </summary>
    private const float TIME_PER_SNAKEY_TIME_DIVISOR = 0.25f * (100f / ((float)(Math.PI * 2f)));
    private const float TIME_PER_LONG_SNAKEY_TIME_DIVISOR = TIME_PER_LONG_SNAKEY / ((float)(Math.PI * 2f));
    private const int BOULE_PAR_SNAKEY = 5;
    private const int BOULE_PAR_LONG_SNAKEY = 8;
    /// <summary>
    /// Phase step between neighbouring boules, so the short wave repeats every 5 boules and the
    /// long one every 8, making the ripple travel along the body.
    /// </summary>
    private const float SNAKEY_TOTO = (float)(Math.PI * 2f / BOULE_PAR_SNAKEY);
    private const float LONG_SNAKEY_TOTO = (float)(Math.PI * 2f / BOULE_PAR_LONG_SNAKEY);
    private const float CENTER_X_RADIUS_DECAL = 1f;
    /// <summary>
    /// Each boule's orbit centre is shifted by 0.04 per index on both axes, so the tail boule at
    /// index 25 orbits a point about 1 unit away from the head's.
    /// </summary>
    private const float CENTER_X_RADIUS_DECAL_PER_BOULE = 0.04f;
    private const float CENTER_Y_RADIUS_DECAL = 1f;
    private const float CENTER_Y_RADIUS_DECAL_PER_BOULE = 0.04f;
    private const float QUEUE_ROTATION_FAST_DEFORMATION_SPEEDMOD_FREQUENCE = 180f;
    private const float QUEUE_ROTATION_FAST_DEFORMATION_SPEED = 0.05f;
    private const float QUEUE_ROTATION_FAST_DEFORMATION_LIMIT = 0.0f;
    private const float QUEUE_ROTATION_SLOW_DEFORMATION_LIMIT = 0.3f;
    private const float QUEUE_ROTATION_SLOW_DEFORMATION_SPEED = 0.0f;
    /// <summary>
    /// The tail's rapprochement value is kept between QUEUE_RADIUS_RAPPROCHEMENT_MAX (-2, its
    /// resting value) and QUEUE_RADIUS_RAPPROCHEMENT_MIN (3). Once it rises above this -1.6
    /// threshold, the tail counts as open and may fire.
    /// </summary>
    private const float QUEUE_RADIUS_RAPPROCHEMENT_THRESHOLD = -1.6f;
    private const float QUEUE_RADIUS_RAPPROCHEMENT_MAX = -2.0f;
    private const float QUEUE_RADIUS_RAPPROCHEMENT_MIN = 3.0f;
    private const int QUEUE_RADIUS_AMORTISSEMENT = 9;
    /// <summary>
    /// -2 / 9 ≈ -0.222, the per-boule step at rest, matching what Think recomputes as rapprochement
    /// / 9.
    /// </summary>
    private const float QUEUE_RADIUS_RAPPROCHEMENT_PAR_BOULE_MAX =
        QUEUE_RADIUS_RAPPROCHEMENT_MAX / QUEUE_RADIUS_AMORTISSEMENT;
    float m_centreXCurrentRad = 0;
    float m_centreYCurrentRad = 0;
    float BASE_RADIUS;
    float BASE_CIRCONFERENCE;
    float RADIUS_GROWTH_PER_BOULE;
    float m_centreX = BASE_CENTRE_X;
    float m_centreY = BASE_CENTRE_Y;
    /// <summary>
    /// Holds 25 body boules followed by the tail boule, so Count is 26 and the last index always
    /// names the tail.
    /// </summary>
    public List<BouleCorpSerpentDraw> m_corpDraw = new List<BouleCorpSerpentDraw>();
    /// <summary>
    /// Two collision boules per body boule: entries 2j and 2j+1 belong to m_corpDraw[j].
    /// </summary>
    List<Boule> m_corpSol = new List<Boule>();
    private float HEAD_ROT_SPEED = 0.001f;
    private Ennemy m_snake;
    private Gun m_gun;
    public Boule m_head;
    /// <summary>
    /// Angle of the head on its orbit. It is only read after this initializer, so the head stays at
    /// 5π/4 from the centre while its radius varies.
    /// </summary>
    float m_headRad = (float)Math.PI * (5f / 4f);
    float m_headRadiusDeformation = 0;
    float m_headRadiusDeformationFactor = -1;
    float m_currentHeadSnakeyMod = 0;
    float m_currentHeadSnakey = 0;
    float m_currentHeadLongSnakey = 0;
    float m_currentHeadLongSnakeyMod = 0;
    private float m_headSnakeyRadius;
    float m_queueRadiusDeformation = 0;
    float m_queueRadiusDeformationFactor = -1;
    float m_queueSnakeyRadius = 0;
    float m_queueRadiusDeformationToUse = 0;
    float m_queueFastRotationDeformation = 0;
    float m_queueFastRotationDeformationFactor = 1;
    float m_queueSlowRotationDeformation = 0;
    float m_queueSlowRotationDeformationFactor = 1;
    /// <summary>
    /// Starts at the resting lower bound. NotifyBouleHit and Think move it within [-2, 3].
    /// </summary>
    float m_queue_radius_rapprochement = QUEUE_RADIUS_RAPPROCHEMENT_MAX;
    bool m_queue_radius_rapprochement_isOverThreshold = false;
    /// <summary>
    /// Signed rate added to m_queue_radius_rapprochement each tick, clamped to ±0.15 in Think.
    /// </summary>
    float m_queue_radius_rapprochement_forceApplique = 0.0f;
    float m_queue_radius_rapprochement_par_boule = QUEUE_RADIUS_RAPPROCHEMENT_PAR_BOULE_MAX;
    float m_queueRotationDeformationToUse;
    /// <summary>
    /// Small triangle-wave bias on the head's aim, ramping between ±0.0005 at 0.000001 per tick, so
    /// one sweep takes 1000 ticks.
    /// </summary>
    float m_headRotDeform = MIN_HEAD_ROT_DEFORM;
    float m_headRotDeformFactor = 1;
    private const float MIN_HEAD_ROT_DEFORM = -0.0005f;
    private const float MAX_HEAD_ROT_DEFORM = 0.0005f;
    private const float HEAD_ROT_DEFORM_SPEED = 0.000001f;
    private Boule m_queueInvincibleSol;
    private Boule m_queueDestructibleSol;
    /// <summary>
    /// Signed angular speed of the head's turn toward the hero. It changes by 0.0007 per tick and
    /// is capped at ±0.015 rad per tick.
    /// </summary>
    private float m_headRotTowardHeroAcceleration = 0f;
    private const float HEAD_ROT_TOWARD_HERO_ACCELERATION = 0.0007f;
    private const float HEAD_ROT_TOWARD_HERO_MAX_SPEED = 0.015f;
    /// <summary>
    /// Set by the first Kill so that later calls return at once.
    /// </summary>
    private bool m_alreadyDead;
    public BigSnakeAI(GameData pGameData, Ennemy pOwner, BigSnakeAIDescription pAiDesc) : base(pGameData, pOwner) {
        m_snake = pOwner;
        m_aiDesc = pAiDesc;

        // Registers the boss health bar on the shared game data; Kill clears it again.
        m_gameData.m_BossHealthBar = new RedBlueStyleHealthBar(
            m_gameData, pOwner, false, 0.75f, true, 
			m_gameData.dataMenus.getBlueSurface.tex, m_gameData.dataMenus.getRedSurface.tex, 
			RenderObject.GameXNA.getPreferredBackBufferWidth() - 118, 100, 18, 250
        );

        m_gun = pGameData.dataGuns.getGunDescBigSnake.createGun(pGameData, pOwner);

        m_snake.m_rayon = 1;//not used in this AI, but hey.
        m_snake.m_rayonExp2 = 1;
        
        // The head reports to NotifyBouleHit through m_ToNotify.
        m_head = m_gameData.dataBoules.getBouleBigSnakeHeadDesc.createBoules(m_snake)[0];
        m_head.m_ToNotify = this;
        // Each iteration adds one drawn body boule and its two collision boules, keeping the
        // 2j/2j+1 pairing that positionnerCorp relies on.
        for (int i = 0; i < BODY_BOULE_COUNT; i++) {
            m_corpDraw.Add((BouleCorpSerpentDraw)m_gameData.dataBoules.getBouleBigSnakeCorpDrawDesc.createBoules(m_snake, this)[0]);
            m_corpSol.Add(m_gameData.dataBoules.getBouleBigSnakeCorpSolDesc.createBoules()[0]);
            m_corpSol.Add(m_gameData.dataBoules.getBouleBigSnakeCorpSolDesc.createBoules()[0]);
        }
        // The tail boule goes last so that index Count - 1 always names it.
        m_corpDraw.Add((BouleCorpSerpentDraw)m_gameData.dataBoules.getBouleBigSnakeQueueDesc.createBoules(m_snake, this)[0]);
        
        // Both tail collision boules are tied to the tail draw boule, but only the destructible
        // one is wired to NotifyBouleHit.
        m_queueDestructibleSol = 
                m_gameData.dataBoules.getBouleBigSnakeQueueDestructibleSolDesc.createBoules(
                    m_snake, 
		    m_corpDraw[m_corpDraw.Count - 1], 
		    85, 143, 
		    BODY_BOULE_COUNT)
                    [0];
        m_queueDestructibleSol.m_ToNotify = this;
        m_queueInvincibleSol = 
                m_gameData.dataBoules.getBouleBigSnakeQueueInvincibleSolDesc.createBoules(
                    m_snake, 
		    m_corpDraw[m_corpDraw.Count - 1], 
		    85, 68, 45)
                    [0];

        // Insertion order into the shared list is: body draw boules, all body collision boules,
        // the tail, the invincible and destructible tail collision boules, and the head last.
        for (int i = 0; i < m_corpDraw.Count - 1; i++)
            m_gameData.getBoules.Add(m_corpDraw[i]);
        foreach (Boule b in m_corpSol)
            m_gameData.getBoules.Add(b);
        m_gameData.getBoules.Add(m_corpDraw[m_corpDraw.Count - 1]);
        m_gameData.getBoules.Add(m_queueInvincibleSol);
        m_gameData.getBoules.Add(m_queueDestructibleSol);

        m_gameData.getBoules.Add(m_head);

        // Field initializers have already set m_centreX to BASE_CENTRE_X, so dx is 0 and dy is 2.5
        // - 12 = -9.5. This makes BASE_RADIUS 9.5 and BASE_CIRCONFERENCE 2π × 9.5 ≈ 59.7.
        float dx = BASE_CENTRE_X - m_centreX;
        float dy = HEAD_POS_Y - m_centreY;
        BASE_RADIUS = (float)Math.Sqrt(dx * dx + dy * dy);
        BASE_CIRCONFERENCE = BOULE_COL_NATURAL_RAD_FROM_BOULE_DRAW * BASE_RADIUS * 2f;
        RADIUS_GROWTH_PER_BOULE = ENLARGMENT_PER_TURN / (BASE_CIRCONFERENCE / (float)CENTER_X_RADIUS_DECAL);
    }

    /// <summary>
    /// Raises the tail's pull rate by 0.1 only while the tail is not already past its threshold. It
    /// also brings an overshooting value back to the upper bound 3. Think caps the rate at 0.15.
    /// </summary>
    public void NotifyBouleHit(Boule pBoule) {
        if (!m_queue_radius_rapprochement_isOverThreshold)
            m_queue_radius_rapprochement_forceApplique += SNAKEY_AMPLITUDE;
        if (m_queue_radius_rapprochement > QUEUE_RADIUS_RAPPROCHEMENT_MIN)
            m_queue_radius_rapprochement = QUEUE_RADIUS_RAPPROCHEMENT_MIN;
    }

    public override void Think() {
        base.Think();
        // Triangle wave: the bias moves one step per tick and reverses at either bound.
        m_headRotDeform += m_headRotDeformFactor * HEAD_ROT_DEFORM_SPEED;
        if (m_headRotDeform > MAX_HEAD_ROT_DEFORM) {
            m_headRotDeform = MAX_HEAD_ROT_DEFORM;
            m_headRotDeformFactor = -m_headRotDeformFactor;
        }
        if (m_headRotDeform < MIN_HEAD_ROT_DEFORM) {
            m_headRotDeform = MIN_HEAD_ROT_DEFORM;
            m_headRotDeformFactor = -m_headRotDeformFactor;
        }

        // Taken from last tick's value before this tick's update, so the flag lags one tick behind
        // the movement below.
        m_queue_radius_rapprochement_isOverThreshold = m_queue_radius_rapprochement > QUEUE_RADIUS_RAPPROCHEMENT_THRESHOLD;
        if (m_queue_radius_rapprochement_forceApplique > 150f / 1000f) {
            m_queue_radius_rapprochement_forceApplique = 150f / 1000f;
        }
        if (m_queue_radius_rapprochement_forceApplique < -150f / 1000f) {
            m_queue_radius_rapprochement_forceApplique = -150f / 1000f;
        }
        // The step shrinks as the value climbs: full rate at or below 0, three quarters up to 1,
        // half up to 2, a quarter up to 2.5 and a tenth above. At rate 0.15 the value moves 0.15
        // per tick near -2 but only 0.015 near 3.
        if (m_queue_radius_rapprochement > HEAD_POS_Y) {
            m_queue_radius_rapprochement += SNAKEY_AMPLITUDE * m_queue_radius_rapprochement_forceApplique;
        } else if (m_queue_radius_rapprochement > 2f) {
            m_queue_radius_rapprochement += 1f / 4 * m_queue_radius_rapprochement_forceApplique;
        } else if (m_queue_radius_rapprochement > 1f) {
            m_queue_radius_rapprochement += 2f / 4 * m_queue_radius_rapprochement_forceApplique;
        } else if (m_queue_radius_rapprochement > 0) {
            m_queue_radius_rapprochement += 3f / 4 * m_queue_radius_rapprochement_forceApplique;
        } else {
            m_queue_radius_rapprochement += m_queue_radius_rapprochement_forceApplique;
        }

        // Reaching the floor -2 stops all motion and closes the tail.
        if (m_queue_radius_rapprochement <= QUEUE_RADIUS_RAPPROCHEMENT_MAX) {
            m_queue_radius_rapprochement = QUEUE_RADIUS_RAPPROCHEMENT_MAX;
            m_queue_radius_rapprochement_isOverThreshold = false;
            m_queue_radius_rapprochement_forceApplique = 0;
        }
        // Reaching the ceiling 3 sets the rate to -0.05, so the tail drifts back down on its own.
        if (m_queue_radius_rapprochement >= QUEUE_RADIUS_RAPPROCHEMENT_MIN) {
            m_queue_radius_rapprochement = QUEUE_RADIUS_RAPPROCHEMENT_MIN;
            m_queue_radius_rapprochement_forceApplique = -0.05f;
            m_queue_radius_rapprochement_isOverThreshold = false;
        }

        // Gives 0 at the threshold -1.6 and 1 at the floor -2. Values above the threshold go
        // negative and are clamped to 0. At rest the tail gets 64 + 64 = 128; when open it gets 0.
        float redVal = (QUEUE_RADIUS_RAPPROCHEMENT_THRESHOLD - m_queue_radius_rapprochement) /
                       (QUEUE_RADIUS_RAPPROCHEMENT_THRESHOLD - QUEUE_RADIUS_RAPPROCHEMENT_MAX);
        if (redVal < 0) {
            redVal = 0;
        }
        int BlueAndGreen = 64;
        if (m_queue_radius_rapprochement_isOverThreshold) {
            BlueAndGreen = 0;
        }
        m_corpDraw[m_corpDraw.Count - 1].blueAndGreen = (int)(BlueAndGreen + redVal * 64);
        // Per-boule share of the pull, which positionnerCorp spreads over the last boules.
        m_queue_radius_rapprochement_par_boule = m_queue_radius_rapprochement / QUEUE_RADIUS_AMORTISSEMENT;

        // The cosine of a 180-tick cycle drives the fast tail-rotation wobble. Its direction
        // factor flips whenever the value leaves ±QUEUE_ROTATION_FAST_DEFORMATION_LIMIT.
        float tmp = (float)Math.Cos(m_gameData.Tick / QUEUE_ROTATION_FAST_DEFORMATION_SPEEDMOD_FREQUENCE * Math.PI * 2);
        m_queueFastRotationDeformation += tmp * QUEUE_ROTATION_FAST_DEFORMATION_SPEED * m_queueFastRotationDeformationFactor;
        if (m_queueFastRotationDeformation > QUEUE_ROTATION_FAST_DEFORMATION_LIMIT || m_queueFastRotationDeformation < -QUEUE_ROTATION_FAST_DEFORMATION_LIMIT) {
            m_queueFastRotationDeformationFactor = -m_queueFastRotationDeformationFactor;
        }

        // Values within ±0.01 pass through. Larger ones are compressed in hundredths by a 0.7
        // power with the sign kept, e.g. 0.05 → 5^0.7 ≈ 3.09 → 0.0309.
        float TMP8 = m_queueFastRotationDeformation * 100;
        if (TMP8 > -1 && TMP8 < 1) {
            m_queueRotationDeformationToUse = m_queueFastRotationDeformation;
        } else if (TMP8 > 0) {
            m_queueRotationDeformationToUse = ((float)Math.Pow(TMP8, 0.7));
            m_queueRotationDeformationToUse /= 100;
        } else {
            m_queueRotationDeformationToUse = -((float)Math.Pow(-TMP8, 0.7));
            m_queueRotationDeformationToUse /= 100;
        }

        m_queueSlowRotationDeformation += 0.0f * m_queueSlowRotationDeformationFactor;
        if (m_queueSlowRotationDeformation > QUEUE_ROTATION_SLOW_DEFORMATION_LIMIT || m_queueSlowRotationDeformation < -QUEUE_ROTATION_SLOW_DEFORMATION_LIMIT) {
            m_queueSlowRotationDeformationFactor = -m_queueSlowRotationDeformationFactor;
        }

        float TMP9 = m_queueSlowRotationDeformation * 100;
        if (TMP9 > -1 && TMP9 < 1) {
            m_queueRotationDeformationToUse += m_queueSlowRotationDeformation;
        } else if (TMP9 > 0) {
            m_queueRotationDeformationToUse += ((float)Math.Pow(TMP9, 0.7)) / 100;
        } else {
            m_queueRotationDeformationToUse += -((float)Math.Pow(-TMP9, 0.7)) / 100;
        }
        // The final tail angle is offset by 0.3 rad from the last body boule.
        m_queueRotationDeformationToUse += QUEUE_ROTATION_SLOW_DEFORMATION_LIMIT;

        // Bounces between about ±1 in 0.02 steps. Beyond ±1 the value is softened by the 0.7
        // power, e.g. 1.02 becomes about 1.014.
        m_queueRadiusDeformation += 0.02f * m_queueRadiusDeformationFactor;
        if (m_queueRadiusDeformation > 1 || m_queueRadiusDeformation < -1) {
            m_queueRadiusDeformationFactor = -m_queueRadiusDeformationFactor;
        }
        if (m_queueRadiusDeformation > -1 && m_queueRadiusDeformation < 1) {
            m_queueRadiusDeformationToUse = m_queueRadiusDeformation;
        } else if (m_queueRadiusDeformation > 0) {
            m_queueRadiusDeformationToUse = ((float)Math.Pow(m_queueRadiusDeformation, 0.7));
        } else {
            m_queueRadiusDeformationToUse = -((float)Math.Pow(-m_queueRadiusDeformation, 0.7));
        }

        // Head radius wobble in 0.04 steps, reversing outside ±2. The same 0.7 power softens
        // values beyond ±1, so 2 becomes about 1.62.
        m_headRadiusDeformation += 0.04f * m_headRadiusDeformationFactor;
        if (m_headRadiusDeformation > CENTER_Y_RADIUS_DECAL * 2 ||
            m_headRadiusDeformation < -CENTER_Y_RADIUS_DECAL * 2) {
            m_headRadiusDeformationFactor = -m_headRadiusDeformationFactor;
        }
        float headRadiusDeformationToUse = 0;
        if (m_headRadiusDeformation > -1 && m_headRadiusDeformation < 1) {
            headRadiusDeformationToUse += m_headRadiusDeformation;
        } else if (m_headRadiusDeformation > 0) {
            headRadiusDeformationToUse += ((float)Math.Pow(m_headRadiusDeformation, 0.7));
        } else {
            headRadiusDeformationToUse += -((float)Math.Pow(-m_headRadiusDeformation, 0.7));
        }

        // Pulls the head inward by the tail's distance from rest: 0 at -2 and 5 at the ceiling 3,
        // so an opened tail draws the head toward the centre.
        headRadiusDeformationToUse -= ((float)Math.Abs(QUEUE_RADIUS_RAPPROCHEMENT_MAX - m_queue_radius_rapprochement)) /
                                      1f;

        // The orbit centre drifts ±0.6 around (12.3, 12) on independent 100-tick and 178-tick
        // sines.
        m_centreXCurrentRad += CENTRE_X_RAD_PER_TIMESTEP;
        m_centreYCurrentRad += CENTRE_Y_RAD_PER_TIMESTEP;

        m_centreX = BASE_CENTRE_X + (CENTRE_X_AMPLITUDE * (float)Math.Sin(m_centreXCurrentRad));
        m_centreY = BASE_CENTRE_Y + (CENTRE_Y_AMPLITUDE * (float)Math.Sin(m_centreYCurrentRad));

        m_currentHeadSnakey = m_gameData.Tick / TIME_PER_SNAKEY_TIME_DIVISOR;
        m_currentHeadLongSnakey = m_gameData.Tick / TIME_PER_LONG_SNAKEY_TIME_DIVISOR;

        m_currentHeadSnakeyMod = SNAKEY_AMPLITUDE * (float)Math.Sin(m_currentHeadSnakey);
        m_currentHeadLongSnakeyMod = LONG_SNAKEY_AMPLITUDE * (float)Math.Sin(m_currentHeadLongSnakey);
        // Head radius is 9.5 plus the 25-tick ripple (±0.1), the 150-tick ripple (±0.5) and the
        // deformation above.
        m_headSnakeyRadius = BASE_RADIUS + m_currentHeadSnakeyMod + m_currentHeadLongSnakeyMod + headRadiusDeformationToUse;

        m_head.m_x_centre = m_centreX + m_headSnakeyRadius * (float)Math.Cos(m_headRad);
        m_head.m_y_centre = m_centreY + m_headSnakeyRadius * (float)Math.Sin(m_headRad);

        float dx = m_gameData.getHero.centreX - m_head.m_x_centre;
        float dy = m_gameData.getHero.centreY - m_head.m_y_centre;
        float toward_hero_rad = modGame.DistanceToRadiant(dx, dy);
        // Target facing is the angle toward the hero, shifted by -π/2, a fixed 0.075 and the small
        // triangle-wave bias.
        float desired_rotation_rad = 0.075f + toward_hero_rad + m_headRotDeform + (-(float)Math.PI / 2);
        // The signed speed steps 0.0007 per tick toward the remaining difference and is capped at
        // ±0.015, so the head eases into turns. Only when the difference exactly equals the
        // current speed does it snap to the target and keep that difference as its speed.
        if (desired_rotation_rad - m_head.RotationRad < m_headRotTowardHeroAcceleration) {
            m_headRotTowardHeroAcceleration -= HEAD_ROT_TOWARD_HERO_ACCELERATION;
            if (m_headRotTowardHeroAcceleration < -HEAD_ROT_TOWARD_HERO_MAX_SPEED) {
                m_headRotTowardHeroAcceleration = -HEAD_ROT_TOWARD_HERO_MAX_SPEED;
            }
            m_head.RotationRad += m_headRotTowardHeroAcceleration;
        } else if (desired_rotation_rad - m_head.RotationRad > m_headRotTowardHeroAcceleration) {
            m_headRotTowardHeroAcceleration += HEAD_ROT_TOWARD_HERO_ACCELERATION;
            if (m_headRotTowardHeroAcceleration > HEAD_ROT_TOWARD_HERO_MAX_SPEED) {
                m_headRotTowardHeroAcceleration = HEAD_ROT_TOWARD_HERO_MAX_SPEED;
            }
            m_head.RotationRad += m_headRotTowardHeroAcceleration;
        } else {
            m_headRotTowardHeroAcceleration = desired_rotation_rad - m_head.RotationRad;
            m_head.RotationRad = desired_rotation_rad;
        }

        // The owning enemy's position follows the head, so anything reading the enemy's centre
        // sees the head.
        m_snake.centreX = m_head.m_x_centre;
        m_snake.centreY = m_head.m_y_centre;

        // Must run after the head is placed, since the body chain starts from m_headSnakeyRadius
        // and m_headRad, and the first boule looks at m_head.
        positionnerCorp();

        m_queueDestructibleSol.blueAndGreen = 128;
        // Long-wave phase of the tail: the current long phase plus the tail's index term (2π/8) ×
        // 26, minus 1.
        float queueRotationTotoVal = m_currentHeadLongSnakey + (LONG_SNAKEY_TOTO * m_corpDraw.Count) - 1;
        float queueRotationDeformation = LONG_SNAKEY_AMPLITUDE * (float)Math.Sin(queueRotationTotoVal);
        if (m_queue_radius_rapprochement_isOverThreshold) {
            //Vert quand il y a un canon
            float vertCanon = 0;
            float vertPasCanon = -1f / 3f;
            float limit = vertCanon - vertPasCanon;
            if (queueRotationDeformation < vertCanon && queueRotationDeformation > vertPasCanon) {
                m_queueDestructibleSol.blueAndGreen = (int)(128 + ((vertCanon - queueRotationDeformation) * (127f / limit)));
            }
            m_queueDestructibleSol.blueAndGreen = 255;

            // asin(-2/3) ≈ -0.730 and π/2 - 0.730 ≈ 0.841 bound the firing arc. The phase is
            // reduced modulo 2π, mirrored about π and scaled by π/0.841 ≈ 3.73. Any result below
            // -π is then reflected back, and the whole is offset by π - 0.75.
            float canonSpotMinRad = (float)Math.Asin(-2.0 / 3.0);
            float canonSpotMaxRad = (float)((Math.PI / 2) + canonSpotMinRad);
            float queueRotationTotoValModRad = (float)(Math.PI - ((queueRotationTotoVal + canonSpotMinRad) % (Math.PI * 2)));
            float canonRad = queueRotationTotoValModRad * (float)Math.PI / canonSpotMaxRad;
            if (canonRad < -Math.PI) {
                canonRad = (float)(-Math.PI + (-Math.PI - canonRad));
            }
            canonRad += (float)(Math.PI - (3 / 4f));

            float gunXVelocity = m_gun.gunDesc.velocity * (float)Math.Cos(canonRad);
            float gunYVelocity = m_gun.gunDesc.velocity * (float)Math.Sin(canonRad);

            // Fires only on ticks that are exact multiples of m_timeBetweenShoot, only while the
            // tail is open, and from the destructible tail boule's centre.
            if (m_gameData.Tick % m_aiDesc.m_timeBetweenShoot == 0) {
                m_gun.Shoot(gunXVelocity, gunYVelocity, m_queueDestructibleSol.m_x_centre, m_queueDestructibleSol.m_y_centre);
            }
        }
        // Red follows blue and green, so all three channels match.
        m_queueDestructibleSol.red = m_queueDestructibleSol.blueAndGreen;

        // Every m_timeBetweenSpawn ticks, a random body boule starts spawning a little snake. If
        // Rnd yields values in [0, 1), the index falls between 5 and 19.
        if (m_gameData.Tick % m_aiDesc.m_timeBetweenSpawn == 0) {
            m_corpDraw[(int)(modConst.Rnd() * 15f) + 5].StartLittleSnakeSpawn();
        }
        // For example, an owner value of 96 gives 32 + 64 = 96.
        m_head.blueAndGreen = 32 + 2 * m_owner.BlueAndGreen / 3;
    }

    /// <summary>
    /// Lays the body out as a chain starting from the head. Each boule's radius is worked out
    /// first, then its angle is advanced from the previous boule by the law of cosines so
    /// neighbours stay r apart. Finally the tail and the collision boules are placed from the
    /// result.
    /// </summary>
    private void positionnerCorp() {
        float previousRadius = m_headSnakeyRadius;
        float previousRad = m_headRad;

        int i = -1;
        foreach (BouleCorpSerpentDraw bouleCorp in m_corpDraw) {
            i++;
            // Later boules orbit a centre shifted 0.04 per index, which opens the coil toward the
            // tail.
            float currentCenterX = m_centreX + (i * CENTER_X_RADIUS_DECAL_PER_BOULE);
            float currentCenterY = m_centreY + (i * CENTER_Y_RADIUS_DECAL_PER_BOULE);
            // Desired spacing to the previous boule: 1.5 × this boule's vertical radius.
            float r = bouleCorp.rayonY() * 1.5f;

            float headSnakey = 0;
            float headLongSnakey = 0.01f;
            // Same ripples as the head, but phase-shifted per index so the wave runs down the
            // body.
            headSnakey = SNAKEY_AMPLITUDE * (float)Math.Sin(m_currentHeadSnakey + (SNAKEY_TOTO * i));
            headLongSnakey = LONG_SNAKEY_AMPLITUDE * (float)Math.Sin(m_currentHeadLongSnakey + (LONG_SNAKEY_TOTO * i));

            float queue_radius_rapprochProgressif = 0;
            // Only the last six entries (indices 20 to 25 of 26) take the tail wobble, scaled from
            // 1 - 5/7 ≈ 0.29 at index 20 up to 1 at the tail.
            if (m_corpDraw.Count - i < 7) {
                float deCompteur = (m_corpDraw.Count - 1 - i) / 7f;
                float facteurResUp = 1f - deCompteur;
                queue_radius_rapprochProgressif = m_queueRadiusDeformation * facteurResUp;
            }
            // From index 17 on, the pull adds (i - 17) shares: 0 at index 17 up to 8 at the tail.
            // At the ceiling 3 the tail moves 8 × 3/9 ≈ 2.67 outward; at rest it moves 8 × -2/9 ≈
            // -1.78 inward.
            if (i > 16) {
                float deCompteur = QUEUE_RADIUS_AMORTISSEMENT - (m_corpDraw.Count - i);
                queue_radius_rapprochProgressif += deCompteur * m_queue_radius_rapprochement_par_boule;
            }

            // For example, index 10 with no ripples gives 9.5 - 10 × 0.084 ≈ 8.66.
            float dynRayon = BASE_RADIUS
                    + (RADIUS_GROWTH_PER_BOULE * i)
                    + headSnakey
                    + headLongSnakey
                    + queue_radius_rapprochProgressif;
            // The first nine boules blend toward the head radius. Index 0 uses the head radius
            // alone, and index 3 uses two thirds head and one third its own, so the neck joins the
            // head smoothly.
            if (i < QUEUE_RADIUS_AMORTISSEMENT) {
                float prevBouleCancellation = QUEUE_RADIUS_AMORTISSEMENT - i;
                dynRayon = ((m_headSnakeyRadius * prevBouleCancellation) + (dynRayon * i)) / (QUEUE_RADIUS_AMORTISSEMENT);
            }

            // Angle at the orbit centre between the previous radius and this one for a chord of
            // length r. For example, both radii 9.5 and r 1.5 give acos(178.25 / 180.5) ≈ 0.158
            // rad.
            float mod = (float)Math.Acos((dynRayon * dynRayon + previousRadius * previousRadius - r * r) / (2 * previousRadius * dynRayon));
            // Acos returns NaN when the three lengths cannot form a triangle. NaN fails both
            // comparisons, so the boule falls back to the previous angle, pushed r further out.
            if (!(mod > -9999999999f && mod < 9999999999f)) {
                //si y'a une connerie.
                mod = 0;
                dynRayon = previousRadius + bouleCorp.rayonY() * 1.5f;
            }
            float currentRad = previousRad + mod;

            bouleCorp.m_x_centre = currentCenterX + (dynRayon * (float)Math.Cos(currentRad));
            bouleCorp.m_y_centre = currentCenterY + (dynRayon * (float)Math.Sin(currentRad));
            bouleCorp.RotationRad = currentRad;

            // Each boule i-1 is turned along the line from its predecessor (the head, for boule 0)
            // to its successor, minus π/2. Its rotation therefore follows the body's direction
            // rather than its orbit angle.
            if (i >= 1) {
                Boule bouleToLookAt = null;
                if (i == 1)
                    bouleToLookAt = m_head;
                else
                    bouleToLookAt = m_corpDraw[i - 2];
                float dx = bouleCorp.m_x_centre - bouleToLookAt.m_x_centre;
                float dy = bouleCorp.m_y_centre - bouleToLookAt.m_y_centre;
                float radTowards = modGame.DistanceToRadiant(dx, dy);
                m_corpDraw[i - 1].RotationRad = radTowards - (float)Math.PI / 2;
            }
            previousRad = currentRad;
            previousRadius = dynRayon;
        }

        // The tail overrides its chained placement. It takes the last body boule's rotation plus
        // the tail wobble, and sits 0.6 × that boule's vertical radius away along the rotation
        // plus π/2.
        Boule lastCorp = m_corpDraw[m_corpDraw.Count - 2];
        Boule queue = m_corpDraw[m_corpDraw.Count - 1];
        queue.RotationRad = lastCorp.RotationRad + m_queueRotationDeformationToUse;
        queue.m_x_centre = lastCorp.m_x_centre + (0.6f * lastCorp.rayonY()
                * (float)Math.Cos(lastCorp.RotationRad + (float)Math.PI / 2));
        queue.m_y_centre = lastCorp.m_y_centre + (0.6f * lastCorp.rayonY()
                * (float)Math.Sin(lastCorp.RotationRad + (float)Math.PI / 2));

        // Since cos and sin of an angle + π are the negated values, the left collision boule sits
        // at centre minus 49/48 × (cos, sin) of the rotation and the right one at centre plus the
        // same.
        for (int j = 0; j < m_corpDraw.Count - 1; j++) {
            Boule currentCorp = m_corpDraw[j];
            Boule leftCorp = m_corpSol[j * 2];
            Boule rightCorp = m_corpSol[(j * 2) + 1];
            float deltaX = BOULE_COL_RADIUS_FROM_BOULE_DRAW * (float)Math.Cos(currentCorp.RotationRad + BOULE_COL_NATURAL_RAD_FROM_BOULE_DRAW);
            float deltaY = BOULE_COL_RADIUS_FROM_BOULE_DRAW * (float)Math.Sin(currentCorp.RotationRad + BOULE_COL_NATURAL_RAD_FROM_BOULE_DRAW);
            leftCorp.m_x_centre = currentCorp.m_x_centre + deltaX;
            leftCorp.m_y_centre = currentCorp.m_y_centre + deltaY;
            rightCorp.m_x_centre = currentCorp.m_x_centre - deltaX;
            rightCorp.m_y_centre = currentCorp.m_y_centre - deltaY;
        }
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect) {
        int x = (int)(m_head.m_x_centre * 48);
        int y = (int)(m_head.m_y_centre * 48);
        int taille = m_head.m_BoulDesc.tileSet.GetTile(0, 0).getPixelRectangle.Width;
    }

    public override void Hurt(DamageStrike pDamageStrike) {
        base.Hurt(pDamageStrike);
    }

    /// <summary>
    /// Guarded so that a second call does nothing. The first call clears bullets, the health bar
    /// and collisions, and kills every little snake.
    /// </summary>
    protected override void Kill() {
        if (m_alreadyDead)
            return;
        m_alreadyDead = true;

        m_gameData.getBulletManager.cleanUpRequested = true;

        base.Kill();
        m_gameData.m_BossHealthBar = null;

        //-- previously player would sometimes crash into the boss while he was exploding and get hurt.
        m_gameData.getHero.invincible = true;
        // Hands the view to the death camera, which receives this AI.
        m_gameData.setCamera(new SnakeDeathCamera(m_gameData, this));
        // Iterates from the end so that destroy removing the current bullet would not skip the
        // next. Only bullets whose gun description has hurtFriendly set are destroyed.
        for (int j = m_gameData.Bullets.Count - 1; j >= 0; j--) {
            if (m_gameData.Bullets[j].gunDesc.hurtFriendly) {
                m_gameData.Bullets[j].destroy();
            }
        }

        // Only collision boules are removed; the drawn body, tail and head stay in the shared
        // list.
        foreach (Boule boule in m_corpSol) {
            m_gameData.getBoules.Remove(boule);
        }
        m_gameData.getBoules.Remove(m_queueDestructibleSol);
        m_gameData.getBoules.Remove(m_queueInvincibleSol);

        for (int j = m_gameData.getLivingEnnemies.Count - 1; j >= 0; j--) {
            Ennemy ennemy = m_gameData.getLivingEnnemies[j];
            // Deals 5000 damage through a 1 × 1 circle at each little snake's centre, scaled by 48
            // into the circle's integer coordinates.
            if (typeof(LittleSnakeAI).IsInstanceOfType(ennemy.ai)) {
                //dégâts mortels sur ennemi :-)
                ennemy.ai.Hurt(
                            new DamageStrike(
                                new Cercle((int)(ennemy.centreX * 48), (int)(ennemy.centreY * 48), 1, 1)
                                , 0
                                , 0
                                , 0
                                , 5000
                                , false
                 ));
            }
        }
    }

    //States
    private enum EtatSnake {
        Waiting, WalkingLeft, WalkingRight
    }

}
