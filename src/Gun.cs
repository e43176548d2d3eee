/*
 * Fires bullets for one owner under a tick-based cooldown. The parameterless Shoot finds the
 * muzzle from the owner's gun offset. The positional Shoot turns the owner's gun orientation into
 * a velocity with random spread. The velocity Shoot builds the bullet, attaches its AI, adds it to
 * GameData.Bullets and plays the sound. canShoot and both TryShoot overloads gate these calls on
 * the next allowed tick.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class Gun
{
    private GameData m_gameData;

    public clsGunDescription gunDesc;

    /// <summary>
    /// Tick from which the gun may fire again; starting at 0 lets the first shot through once Tick
    /// is at least 0.
    /// </summary>
    private long m_NextFireTick = 0;

    private Bonome m_owner;

    public Gun(GameData pGameData, clsGunDescription pGunDesc, Bonome pOwner)
	{
        this.m_gameData = pGameData;

        this.gunDesc = pGunDesc;
        this.m_owner = pOwner;
	}

    public Boolean canShoot()
    {
        return m_gameData.Tick >= m_NextFireTick;
    }

    public void TryShoot(float velX, float velY, float pStartCentreX, float pStartCentreY)
    {
        if (canShoot())
        {
            Shoot(velX, velY, pStartCentreX, pStartCentreY);
        }
    }

    /// <summary>
    /// Unlike the velocity overload, this one reports whether a shot was fired.
    /// </summary>
    public Boolean TryShoot()
    {
        if (canShoot())
        {
            Shoot();
            return true;
        }
        return false;
    }

    public void Shoot(float pStartCentreX, float pStartCentreY)
    {
        // Spread falls between -focus/2 and +focus/2 when Rnd returns values from 0 to 1. For
        // example, focus 4 with Rnd 0.25 gives 2 - 1 = 1.
        float focus = gunDesc.focus / 2 - modConst.Rnd() * gunDesc.focus;
        float velX = 0, velY = 0;
        // Straight directions put the full velocity on one axis and the spread on the other. An
        // orientation not listed here leaves both velocities at 0.
        switch (m_owner.m_GunOrientation.Cardinal)
        {
            case Orientation.Up:
                velX = 0 + focus;
                velY = -gunDesc.velocity;
                break;
            case Orientation.Down:
                velX = 0 + focus;
                velY = gunDesc.velocity;
                break;
            case Orientation.Left:
                velX = -gunDesc.velocity;
                velY = 0 + focus;
                break;
            case Orientation.Right:
                velX = gunDesc.velocity;
                velY = 0 + focus;
                break;
            case Orientation.UpRight:
                float focusXUpRight = (float)(focus * Math.Cos(45));
                float focusYUpRight = (float)(focus * Math.Cos(45));
                velX = gunDesc.diagonalVelocity + focusXUpRight;
                velY = -gunDesc.diagonalVelocity + focusYUpRight;
                break;
            case Orientation.LeftUp:
                float focusXLeftUp = (float)(focus * Math.Cos(45));
                float focusYLeftUp = (float)(-focus * Math.Cos(45));
                velX = -gunDesc.diagonalVelocity + focusXLeftUp;
                velY = -gunDesc.diagonalVelocity + focusYLeftUp;
                break;
            case Orientation.RightDown:
                float focusXRightDown = (float)(-focus * Math.Cos(45));
                float focusYRightDown = (float)(focus * Math.Cos(45));
                velX = gunDesc.diagonalVelocity + focusXRightDown;
                velY = gunDesc.diagonalVelocity + focusYRightDown;
                break;
            case Orientation.DownLeft:
                float focusXDownLeft = (float)(focus * Math.Cos(45));
                float focusYDownLeft = (float)(focus * Math.Cos(45));

                velX = -gunDesc.diagonalVelocity + focusXDownLeft;
                velY = gunDesc.diagonalVelocity + focusYDownLeft;
                break;
            // Spread is applied perpendicular to the normalized aim vector. With factors (1, 0),
            // velX is the full velocity and velY gets -focus.
            case Orientation.Radial:
                Vector2 v = new Vector2(m_owner.m_GunOrientation.facteurX, m_owner.m_GunOrientation.facteurY);
                v.Normalize();
                float focusYRadial = (float)(focus * v.Y);
                float focusXRadial = (float)(focus * -v.X);
                velX = gunDesc.velocity * m_owner.m_GunOrientation.facteurX + focusYRadial;
                velY = gunDesc.velocity * m_owner.m_GunOrientation.facteurY + focusXRadial;
                break;
        }
        Shoot(velX, velY, pStartCentreX, pStartCentreY);
    }

    public void Shoot(float velX, float velY, float pStartCentreX, float pStartCentreY)
    {
        // The cooldown runs from this shot: Tick 100 with coolDown 10 allows the next shot at tick
        // 110. This method does not check canShoot itself.
        m_NextFireTick = m_gameData.Tick + gunDesc.coolDown;
        Bullet b = new Bullet(m_gameData, 8, gunDesc, new clsOrientation(m_owner.m_GunOrientation), pStartCentreX, pStartCentreY, velX, velY);

        if (gunDesc.bulletAIDescription != null)
        {
            b.bulletAI = gunDesc.bulletAIDescription.createBulletAI(m_gameData, b);
        }

        m_gameData.Bullets.Add(b);

        // The second argument is velX divided by the gun's velocity, which is 1 for a straight
        // rightward shot and -1 for a leftward one.
        gunDesc.m_shootSnd.PlaySound(1, velX / gunDesc.velocity);
    }

    /// <summary>
    /// Builds the same bullet as Shoot but leaves the cooldown, bullet list and sound untouched.
    /// The caller decides whether to add the bullet to GameData.Bullets.
    /// </summary>
    public Bullet createBullet(float velX, float velY, float pStartCentreX, float pStartCentreY)
    {
        Bullet b = new Bullet(m_gameData, 8, gunDesc, new clsOrientation(m_owner.m_GunOrientation), pStartCentreX, pStartCentreY, velX, velY);

        if (gunDesc.bulletAIDescription != null)
        {
            b.bulletAI = gunDesc.bulletAIDescription.createBulletAI(m_gameData, b);
        }

        return b;
    }

    public void Shoot()
    {
        PixelPosition vect = m_owner.m_GunPositionDescriptor.GetOffSetFromBonome(m_owner, m_owner.m_GunOrientation);
        if (vect == null)
        {
            vect = m_owner.m_GunPositionDescriptor.GetOffSetFromBonome(m_owner, m_owner.m_GunOrientation);
        }

        // Dividing the pixel offset by 48 puts it in the same units as centreX and centreY.
        float vectX = vect.x / 48f;
        float vectY = vect.y / 48f;

        Shoot(m_owner.centreX + vectX, m_owner.centreY + vectY);
    }
}
