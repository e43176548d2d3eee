/*
 * Moves a ChargedEnnemy once per tick. ChargedEnnemyAIDescription builds the AI for an enemy.
 * Think copies the owner's scaling, picks a random frame and applies forces. It then bounces the
 * velocity off the owner's four borders, adds the velocity to the centre and finally calls
 * InitForce.
 */
using ZombieGame;
using System;

public class ChargedEnnemyAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new ChargedEnnemyAI(pGameData, (ChargedEnnemy)pEnn);
    }
}

public class ChargedEnnemyAI : BonomeAI
{

    /// <summary>
    /// Typed reference to the owner, so Think reaches ChargedEnnemy members without casting.
    /// </summary>
    ChargedEnnemy m_ChOwner;
    public ChargedEnnemyAI(GameData pGameData, ChargedEnnemy pOwner)
        : base(pGameData,pOwner)
    {
        m_ChOwner = pOwner;
    }

    public override void Think()
    {
        base.Think();
        m_scaling = m_ChOwner.m_scaling;
        // Rnd()*8 floored gives frames 0 to 7; the clamp below keeps 7 as the top if Rnd ever
        // returns 1.
        m_ChOwner.Frame = (int)Math.Floor(modConst.Rnd() * 8);

        if (m_ChOwner.Frame > 7) m_ChOwner.Frame = 7;
        m_ChOwner.ApplyForce();

        m_ChOwner.m_GunOrientation.Cardinal = Orientation.Down;
        m_ChOwner.m_Orientation.Cardinal = Orientation.Radial;
        


        // A velocity component flips only while it still points outward, so an enemy that stays
        // past a border for a few ticks is not flipped back and forth.
        if (m_ChOwner.centreX < m_ChOwner.LeftBorder && m_ChOwner.m_CurrentVelocity.X < 0)
        {
            m_ChOwner.m_CurrentVelocity.X = -m_ChOwner.m_CurrentVelocity.X;
        }
        if (m_ChOwner.centreX > m_ChOwner.RightBorder && m_ChOwner.m_CurrentVelocity.X > 0)
        {
            m_ChOwner.m_CurrentVelocity.X = -m_ChOwner.m_CurrentVelocity.X;
        }
        if (m_ChOwner.centreY < m_ChOwner.TopBorder && m_ChOwner.m_CurrentVelocity.Y < 0)
        {
            m_ChOwner.m_CurrentVelocity.Y = -m_ChOwner.m_CurrentVelocity.Y;
        }
        if (m_ChOwner.centreY > m_ChOwner.BottomBorder && m_ChOwner.m_CurrentVelocity.Y > 0)
        {
            m_ChOwner.m_CurrentVelocity.Y = -m_ChOwner.m_CurrentVelocity.Y;
        }

        m_ChOwner.centreX += m_ChOwner.m_CurrentVelocity.X;
        m_ChOwner.centreY += m_ChOwner.m_CurrentVelocity.Y;

        m_ChOwner.InitForce();
    }
}
