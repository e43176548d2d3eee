/*
 * A target enemy attached to a train wagon. AttachToWagon stores the target's offset from the
 * wagon centre as an angle and a distance, and each Think rotates that offset by the wagon's
 * rotation to place and orient the enemy. ShowTarget opens a window of ticks. Damage goes to the
 * train AI, bypassing its invincibility, only while the target is fully shown.
 */
using ZombieGame;
using System;

public class TrainCibleAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new TrainCibleAI(pGameData, pEnn);
    }
}

public class TrainCibleAI : BonomeAI
{
    private TrainAI m_trainAI;
    private Ennemy m_enn;
    private BouleTrainWagon1 m_wagonParent;
    private float m_radiantParRapportACentreParent;
    private float m_distanceEntreCentreEtCentreParent;
    private long m_cibleShowStart;
    private long m_cibleShowEnd;
    public bool m_cibleShown;

    public TrainCibleAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;
    }

    public void AttachToWagon(TrainAI pTrainAI, BouleTrainWagon1 pWagon, int pCentreX, int pCentreY)
    {
        m_trainAI = pTrainAI;
        m_wagonParent = pWagon;
        m_radiantParRapportACentreParent = modGame.DistanceToRadiant(pCentreX, pCentreY);
        // The distance comes from Pythagoras; for example, an offset of (30,40) gives 50.
        m_distanceEntreCentreEtCentreParent = (float)Math.Sqrt(pCentreX * pCentreX + pCentreY * pCentreY);
    }

    public override void Hurt(DamageStrike pDamageStrike)
    {
        // m_cibleShown comes from the last Think, and m_trainAI needs a prior AttachToWagon.
        if (m_cibleShown)
        {
            m_trainAI.HurtBypassInvincible(pDamageStrike);
        }
    }

    protected override void Kill()
    {
        base.Kill();
    }

    public void ShowTarget(int pTime)
    {
        m_cibleShowStart = m_gameData.Tick;
        // The window includes both ends. Before any call, both values are 0, so only tick 0 falls
        // inside.
        m_cibleShowEnd = m_cibleShowStart + pTime;
    }

    public override void Think()
    {
        base.Think();
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = m_wagonParent.RotationRad;
        float lRadOfEnnOnCircle = m_wagonParent.RotationRad + m_radiantParRapportACentreParent;
        int x = (int)(m_distanceEntreCentreEtCentreParent * Math.Cos(lRadOfEnnOnCircle));
        int y = (int)(m_distanceEntreCentreEtCentreParent * Math.Sin(lRadOfEnnOnCircle));
        // The rotated offset is divided by 48 before it is added to the wagon centre. For example,
        // x equal to 96 moves the centre by 2.
        m_enn.centreX = m_wagonParent.m_x_centre + x / 48f;
        m_enn.centreY = m_wagonParent.m_y_centre + y / 48f;

        m_enn.Frame = 0;
        // Outside the window the target shows frame 0 and cannot be hurt. Inside it, frame 1 is
        // used within 20 ticks of either end and frame 2 otherwise, when the target is shown. For
        // example, ShowTarget(100) at tick 1000 gives frame 1 over ticks 1000 to 1020 and 1080 to
        // 1100, and frame 2 over ticks 1021 to 1079.
        m_cibleShown = false;

        if (m_gameData.Tick >= m_cibleShowStart && m_gameData.Tick <= m_cibleShowEnd)
        {
            long lTimeFromStart = m_gameData.Tick - m_cibleShowStart;
            long lToEnd = m_cibleShowEnd - m_gameData.Tick;
            if (lToEnd < lTimeFromStart)
            {
                lTimeFromStart = lToEnd;
            }

            m_enn.Frame = 1;
            if (lTimeFromStart > 20)
            {
                m_enn.Frame = 2;
                m_cibleShown = true;
            }
        }
    }
}
