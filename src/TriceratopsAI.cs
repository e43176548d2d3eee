using ZombieGame;
using System;

/// <summary>
/// Triceratops made of four boules lined up along its heading: head, shoulder, centre and rump. It
/// stands and turns toward the hero, then charges straight ahead. Its head is invincible and stops
/// bullets; the other parts and the body pass their hits on to it.
/// </summary>
public class TriceratopsAI : BonomeAI, INotifiedByParentBoule
{
    /// <summary>
    /// Distances of the boule centres from the enemy's centre along its heading, in units of 48
    /// pixels; negative is behind.
    /// </summary>
    private const float DISTANCE_TETE = 1.5f;
    private const float DISTANCE_EPAULE = 0.6f;
    private const float DISTANCE_CENTRE = 0f;
    private const float DISTANCE_CUL = -0.6f;
    /// <summary>
    /// Largest heading change per tick while aiming, in radians; the easy triceratops turns half
    /// as fast.
    /// </summary>
    private const float TURN_SPEED = 0.04f;
    private const float TURN_SPEED_EASY = 0.02f;
    /// <summary>
    /// Ticks spent standing and aiming before each charge; the easy triceratops waits longer.
    /// </summary>
    private const int TIME_AIMING = 60;
    private const int TIME_AIMING_EASY = 90;
    /// <summary>
    /// Longest charge in ticks; a charge also ends at the map border.
    /// </summary>
    private const int TIME_CHARGING = 90;
    /// <summary>
    /// Damage per tick of contact while charging, the same as the big snake's head.
    /// </summary>
    private const int DAMAGE_CHARGING = 2;

    /// <summary>
    /// Running frames while charging, each held 4 ticks; standing shows frame 0.
    /// </summary>
    private static int[] runFrameOrder = { 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3 };

    private enum EtatTriceratops
    {
        Vise,
        Charge
    }

    private Ennemy m_enn;
    private bool m_easy;
    private EtatTriceratops m_etat = EtatTriceratops.Vise;
    private long m_tickDebutEtat;
    private bool m_heroTouchedThisCharge;
    private bool m_alreadyDead;
    /// <summary>
    /// Tint of the head, lowered when a bullet hits it and recovering like the body's.
    /// </summary>
    private int m_teteBlueAndGreen = 128;

    public BouleTete m_bouleTete;
    private Boule m_bouleEpaule;
    private Boule m_bouleCentre;
    private Boule m_bouleCul;

    public TriceratopsAI(GameData pGameData, Ennemy pEnn, bool pEasy) : base(pGameData, pEnn)
    {
        m_enn = pEnn;
        m_easy = pEasy;
        m_tickDebutEtat = m_gameData.Tick;

        // Damage reaches the triceratops only through Hurt, which bypasses this flag: bullets on
        // its body and on its hitable parts.
        m_enn.Invincible = true;

        // The head is a plain boule: a hit on it only notifies this AI, and it stops bullets.
        BouleDescription teteDesc = m_gameData.dataBoules.getBouleTriceratopsTeteDesc;
        m_bouleTete = new BouleTete(m_gameData, teteDesc.layer, teteDesc, 0, -1);
        m_bouleTete.DestroysBullets = true;
        m_bouleTete.m_ToNotify = this;
        // The other parts pass their hits on to this AI.
        m_bouleEpaule = m_gameData.dataBoules.getBouleTriceratopsEpauleDesc.createBoules(m_enn)[0];
        m_bouleCentre = m_gameData.dataBoules.getBouleTriceratopsCentreDesc.createBoules(m_enn)[0];
        m_bouleCul = m_gameData.dataBoules.getBouleTriceratopsCulDesc.createBoules(m_enn)[0];

        // Drawn rump first and head last, so the head is on top.
        m_gameData.getBoules.Add(m_bouleCul);
        m_gameData.getBoules.Add(m_bouleCentre);
        m_gameData.getBoules.Add(m_bouleEpaule);
        m_gameData.getBoules.Add(m_bouleTete);

        // Keeps the heading it landed with, now as a free angle.
        float rad = m_enn.m_Orientation.Radial;
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = rad;
        placerBoules(m_enn.centreX, m_enn.centreY);
    }

    /// <summary>
    /// A bullet on the head does no damage; it only marks the head as hurt this turn.
    /// </summary>
    public void NotifyBouleHit(Boule pBoule)
    {
        if (pBoule == m_bouleTete)
        {
            m_bouleTete.gotHurtThisTurn = true;
        }
    }

    /// <summary>
    /// Hits on the body or on its hitable parts always count, whatever the Invincible flag.
    /// </summary>
    public override void Hurt(DamageStrike pDamageStrike)
    {
        HurtBypassInvincible(pDamageStrike);
    }

    /// <summary>
    /// Ramming the hero during a charge deals DAMAGE_CHARGING; the hurt sound plays once per
    /// charge.
    /// </summary>
    public override void DeliversAttack(DamageStrike pDamageStrike)
    {
        base.DeliversAttack(pDamageStrike);
        if (m_etat != EtatTriceratops.Charge)
        {
            return;
        }
        pDamageStrike.damage = DAMAGE_CHARGING;
        if (!m_heroTouchedThisCharge)
        {
            m_heroTouchedThisCharge = true;
            m_enn.EnnDesc.m_hurtSnd.PlaySound(1, 0);
        }
    }

    public override void Think()
    {
        base.Think();
        float dx = m_gameData.getHero.centreX - m_enn.centreX;
        float dy = m_gameData.getHero.centreY - m_enn.centreY;

        m_enn.m_Is_Shooting = false;
        m_enn.m_Speed = m_enn.EnnDesc.Speed;
        m_enn.m_Orientation.Cardinal = Orientation.Radial;

        if (m_etat == EtatTriceratops.Vise)
        {
            m_enn.m_Is_Moving = false;
            float turnSpeed = m_easy ? TURN_SPEED_EASY : TURN_SPEED;
            m_enn.m_Orientation.Radial = getRad(m_enn.m_Orientation.Radial, modGame.DistanceToRadiant(dx, dy), turnSpeed);

            int timeAiming = m_easy ? TIME_AIMING_EASY : TIME_AIMING;
            // Like the other enemies, it charges only while the hero is within 25 units, counted
            // as |dx| + |dy|.
            if (m_gameData.Tick - m_tickDebutEtat >= timeAiming && Math.Abs(dx) + Math.Abs(dy) <= 25f)
            {
                m_etat = EtatTriceratops.Charge;
                m_tickDebutEtat = m_gameData.Tick;
                m_heroTouchedThisCharge = false;
            }
        }
        if (m_etat == EtatTriceratops.Charge)
        {
            m_enn.m_Is_Moving = true;
            SinglePosition sp = m_enn.getMovePosition();
            bool horsCarte = sp.x < m_enn.LeftBorder || sp.x > m_enn.RightBorder || sp.y < m_enn.TopBorder || sp.y > m_enn.BottomBorder;
            if (horsCarte || m_gameData.Tick - m_tickDebutEtat >= TIME_CHARGING)
            {
                m_enn.m_Is_Moving = false;
                m_etat = EtatTriceratops.Vise;
                m_tickDebutEtat = m_gameData.Tick;
            }
        }

        if (m_enn.m_Is_Moving)
        {
            m_enn.Frame = runFrameOrder[(int)((m_gameData.Tick - m_tickDebutEtat) % runFrameOrder.Length)];
        }
        else
        {
            m_enn.Frame = 0;
        }

        // The parts are placed where the enemy will be once it has moved this tick.
        SinglePosition position = m_enn.getMovePosition();
        placerBoules(position.x, position.y);

        // The head's tint drops on a hit and recovers like the body's, so the bullets it stops show.
        if (m_bouleTete.gotHurtThisTurn)
        {
            m_bouleTete.gotHurtThisTurn = false;
            m_teteBlueAndGreen -= m_enn.EnnDesc.blueGreenDropFactor;
            if (m_teteBlueAndGreen < 0)
            {
                m_teteBlueAndGreen = 0;
            }
        }
        else
        {
            m_teteBlueAndGreen += m_enn.EnnDesc.blueGreenRegenFactor;
            if (m_teteBlueAndGreen > 128)
            {
                m_teteBlueAndGreen = 128;
            }
        }
        m_bouleTete.blueAndGreen = m_teteBlueAndGreen;
        m_bouleEpaule.blueAndGreen = m_enn.BlueAndGreen;
        m_bouleCentre.blueAndGreen = m_enn.BlueAndGreen;
        m_bouleCul.blueAndGreen = m_enn.BlueAndGreen;
    }

    /// <summary>
    /// Lines the four parts up along the heading from (pX, pY), each turned like the body sprite,
    /// which faces its heading minus a quarter turn.
    /// </summary>
    private void placerBoules(float pX, float pY)
    {
        float rad = m_enn.m_Orientation.Radial;
        placerBoule(m_bouleTete, pX, pY, rad, DISTANCE_TETE);
        placerBoule(m_bouleEpaule, pX, pY, rad, DISTANCE_EPAULE);
        placerBoule(m_bouleCentre, pX, pY, rad, DISTANCE_CENTRE);
        placerBoule(m_bouleCul, pX, pY, rad, DISTANCE_CUL);
    }

    private static void placerBoule(Boule pBoule, float pX, float pY, float pRad, float pDistance)
    {
        pBoule.m_x_centre = pX + pDistance * (float)Math.Cos(pRad);
        pBoule.m_y_centre = pY + pDistance * (float)Math.Sin(pRad);
        pBoule.RotationRad = pRad - (float)Math.PI / 2f;
    }

    /// <summary>
    /// Moves from pLastRad toward pWantedRad along the shorter way, by at most pMaxTurnSpeed.
    /// </summary>
    internal static float getRad(float pLastRad, float pWantedRad, float pMaxTurnSpeed)
    {
        float lastRad = pLastRad % (2f * (float)Math.PI);
        float wantedRad = pWantedRad % (2f * (float)Math.PI);
        if (wantedRad - lastRad > Math.PI)
        {
            lastRad += 2f * (float)Math.PI;
        }
        if (lastRad - wantedRad > Math.PI)
        {
            wantedRad += 2f * (float)Math.PI;
        }
        if (wantedRad - lastRad > pMaxTurnSpeed)
        {
            return lastRad + pMaxTurnSpeed;
        }
        if (wantedRad - lastRad < -pMaxTurnSpeed)
        {
            return lastRad - pMaxTurnSpeed;
        }
        return wantedRad;
    }

    /// <summary>
    /// Runs once: the parts leave the world, and the head, shoulder and rump leave their wrecks.
    /// </summary>
    protected override void Kill()
    {
        if (m_alreadyDead)
        {
            return;
        }
        m_alreadyDead = true;
        base.Kill();

        m_gameData.getBoules.Remove(m_bouleTete);
        m_gameData.getBoules.Remove(m_bouleEpaule);
        m_gameData.getBoules.Remove(m_bouleCentre);
        m_gameData.getBoules.Remove(m_bouleCul);

        ajouterDeathSFX(m_gameData.dataSfxs.getTriceratopsCulDeathSFXDesc, m_bouleCul);
        ajouterDeathSFX(m_gameData.dataSfxs.getTriceratopsEpauleDeathSFXDesc, m_bouleEpaule);
        ajouterDeathSFX(m_gameData.dataSfxs.getTriceratopsTeteDeathSFXDesc, m_bouleTete);
    }

    private void ajouterDeathSFX(SFXDescription pSfxDesc, Boule pBoule)
    {
        SFX sfx = pSfxDesc.createSFX(m_gameData, pBoule.m_x_centre, pBoule.m_y_centre, pBoule.blueAndGreen, 1f);
        sfx.rotationRad = pBoule.RotationRad;
        m_gameData.getSFXs.Add(sfx);
    }
}
