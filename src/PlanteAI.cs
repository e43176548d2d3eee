/*
 * Stationary turret enemy AI, created through PlanteAIDescription. Each Think keeps the enemy
 * still, and when the hero is close and the gun is ready it fires four shots at right angles, then
 * turns the pattern by 45 degrees. Shots therefore alternate between a plus and a cross pattern.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class PlanteAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new PlanteAI(pGameData, pEnn);
    }
}
public class PlanteAI : BonomeAI
{
    private Ennemy m_enn;
    public PlanteAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        this.m_enn = pEnn;
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        // Pivot for drawing the rotated sprite, in sprite pixels.
        m_rotationCenter.X = 16f;
        m_rotationCenter.Y = 16f;
    }

    protected override void Kill()
    {
        base.Kill();
    }

    public override void Think()
    {
        base.Think();

        m_enn.Frame = 3;

        float deltaX = 0f;
        float deltaY = 0f;
        float heroX = m_gameData.getHero.centreX;
        float heroY = m_gameData.getHero.centreY;
        deltaX = Math.Abs(heroX - m_enn.centreX);
        deltaY = Math.Abs(heroY - m_enn.centreY);
        float difX = m_enn.centreX - heroX;
        float difY = m_enn.centreY - heroY;
        float angle = modGame.DistanceToRadiant(difX, difY);

        m_enn.m_Is_Moving = false;
        m_enn.m_Is_Shooting = false;

        // Distance is measured as |dx|+|dy| in world units, not straight-line distance. Beyond 25
        // the method returns before the gun orientation below is updated.
        if (deltaX + deltaY > 25f)
        {
            return;
        }

        if (m_enn.Gun.canShoot())
        {
            float x = m_enn.getCercleSingle().x;
            float y = m_enn.getCercleSingle().y;
            // i from 0 to 3 gives four shots a quarter turn apart, all from the collision circle's
            // centre at the gun's velocity.
            for (int i = 0; i <= 3; ++i)
            {
                float newRad = m_enn.m_Orientation.Radial + (i * (float)Math.PI / 2f);
                float xVel = ((float)Math.Cos((double)(newRad))) * m_enn.Gun.gunDesc.velocity;
                float yVel = ((float)Math.Sin((double)(newRad))) * m_enn.Gun.gunDesc.velocity;

                m_enn.Gun.Shoot(xVel, yVel, x, y);
            }
            // π/4, so the next volley falls between the previous shots.
            m_enn.m_Orientation.Radial += (float)(0.7853982f);
        }

        m_enn.m_GunOrientation.Cardinal = Orientation.Right;
        m_enn.m_GunOrientation.Radial = m_enn.m_Orientation.Radial;
    }
}
