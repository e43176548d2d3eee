/*
 * An atom-like enemy whose charge and hit points are two views of one value, so damage changes its
 * charge, its size and the range and strength of the forces it exerts. Each frame InitForce clears
 * the accumulated force and caches the collision circle, ApplyForces is called for pairs of
 * charged enemies and adds forces to both, and ApplyForce turns the total into velocity. Opposite
 * charges attract and like charges repel, but inside a small core radius both are pushed apart and
 * a shared collision effect is shown for the pair. Hero bullet hits add an impulse that is
 * consumed on the next ApplyForce.
 */
using ZombieGame;
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


public class ChargedEnnemy : Ennemy
{
    /// <summary>
    /// Sets both force radii in hpChanged (Mass*4 and Mass/40), so mass fixes the reach and charge
    /// fixes the strength.
    /// </summary>
    public float m_Mass;
    /// <summary>
    /// Sign of the charge selects attraction or repulsion in ApplyForces and the red or normal
    /// look; the magnitude is rebuilt from HP on every hit.
    /// </summary>
    public float m_CurrentCharge;
    private bool m_isNegativeCharge = false;

    /// <summary>
    /// Push applied inside the core radius: charge*350 scaled by 0.001, so a charge of 0.5 gives
    /// 0.175.
    /// </summary>
    public float m_StrongForceCharge;

    public float m_ForceApplicationMaxRadiusExp2;
    public float m_ForceApplicationMaxRadius;
    public float m_StrongForceMaxApplicationRadius;

    public float m_StrongForceMaxApplicationRadiusExp2;

    /// <summary>
    /// Equals |charge| while the radius is computed, then is scaled by 0.002 to become the base
    /// pull or push strength.
    /// </summary>
    public float m_force;
    public Vector2 m_CurrentVelocity;

    public CercleSingle m_cercleSingle;

    private ChargedEnnemyDescription m_chargedEnnDesc;

    public ChargedEnnemy(TileSet pTileSet, int pLayer, float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GunPositionDescriptor pGunPositionDescriptor, GameData pGameData, ChargedEnnemyDescription pEnnDesc, Vector2 pStartVelocity, float pStartCharge, float pMass)
        : base(pTileSet, pLayer, pX, pY, pOrientation, pGunOrientation, pGunPositionDescriptor, pGameData, pEnnDesc)
    {
        this.m_chargedEnnDesc = pEnnDesc;
        this.m_CurrentVelocity = pStartVelocity;
        this.m_CurrentCharge = pStartCharge;
        this.m_Mass = pMass;

        // Has to run before chargeToHP, which reads m_isNegativeCharge to mirror the formula for
        // negative charges.
        if (m_CurrentCharge < 0)
        {
            m_isNegativeCharge = true;
            m_tileset = m_gameData.TileSets["atomicRed64"];
        }

        int hp = chargeToHP(m_CurrentCharge);

        // Maximum HP is the starting HP, so a fresh enemy always starts at full health whatever
        // its charge.
        this.setHP(hp);
        this.setMaxHP(hp);

        // Rebuilds the charge from the integer HP, so the fractional part lost in chargeToHP is
        // dropped here as well.
        this.hpChanged();

        rotCenter = new Vector2(32f, 30f);
    }

    /// <summary>
    /// Larger charge magnitude gives fewer HP: charge 0.3 gives 430-30 = 400 HP, and charge 0.5
    /// gives 430-(30+0.2/0.4*500) = 150 HP.
    /// </summary>
    private int chargeToHP(float pCharge)
    {
        if (m_isNegativeCharge)
        {
            return 430 - (int)(30f + (-pCharge - 0.3f) / 0.4f * 500f);
        }
        else
        {
            return 430 - (int)(30f + (pCharge - 0.3f) / 0.4f * 500f);
        }
    }

    /// <summary>
    /// Inverse of chargeToHP: 150 HP gives 430-150 = 280, then 0.3+(280-30)/500*0.4 = 0.5. Losing
    /// HP raises the magnitude, so 100 HP gives about 0.54.
    /// </summary>
    private float hpToCharge(float pHP)
    {
        int hp = 430 - (int)pHP;

        if (m_isNegativeCharge)
        {
            return -(0.3f + (float)(hp - 30) / 500f * 0.4f);
        }
        else
        {
            return (0.3f + (float)(hp - 30) / 500f * 0.4f);
        }
    }

    private void hpChanged()
    {
        m_CurrentCharge = hpToCharge(this.getHP);

        this.m_force = Math.Abs(this.m_CurrentCharge);
        this.m_scaling = this.m_force * 2f;

        this.m_StrongForceCharge = this.m_CurrentCharge * 350f;

        this.m_Orientation.Cardinal = global::ZombieGame.Orientation.Radial;

        this.m_ForceApplicationMaxRadius = this.m_Mass * 4f;
        this.m_ForceApplicationMaxRadiusExp2 = this.m_ForceApplicationMaxRadius * this.m_ForceApplicationMaxRadius;

        this.m_StrongForceMaxApplicationRadius = this.m_Mass / 40.0f;
        this.m_StrongForceMaxApplicationRadiusExp2 = this.m_StrongForceMaxApplicationRadius * this.m_StrongForceMaxApplicationRadius;

        // Radius grows with the square root of the charge. With tiles 64 pixels wide and a force
        // of 0.25, the radius is 32 and the scaling on the next line is 64/64 = 1.
        m_rayon = (int)(m_tileset.TilesWidth * Math.Sqrt(m_force));
        m_scaling = (m_rayon * 2f) / m_tileset.TilesWidth;

        m_rayonExp2 = m_rayon * m_rayon;
        m_force *= 0.002f;

        m_StrongForceCharge *= 0.001f;
    }

    public override void hurt(DamageStrike pDamageStrike)
    {
        base.hurt(pDamageStrike);

        // Wave strikes hurt without pushing, while other strikes add the bullet's velocity divided
        // by 2.1 to the impulse used by the next ApplyForce.
        if (!pDamageStrike.isWave)
        {
            // add bullet power, divide by 2 to reduce it.
            m_forceAppliedByHeroBullet.X += pDamageStrike.velocityX / 2.1f;
            m_forceAppliedByHeroBullet.Y += pDamageStrike.velocityY / 2.1f;
        }

        // Runs after base.hurt so the new HP is already in place when the charge, radius and force
        // are recomputed.
        hpChanged();
    }

    protected override void kill()
    {
        base.kill();
    }

    /// <summary>
    /// Returns the circle cached by the last InitForce, not a freshly computed one.
    /// </summary>
    public override CercleSingle getCercleSingle()
    {
        return m_cercleSingle;
    }

    /// <summary>
    /// Sum of the pair forces for the current frame. It is cleared only by InitForce and is also
    /// read by Draw to tint the sprite.
    /// </summary>
    public Vector2 m_ForceApplied = new Vector2(0.0F, 0.0F);
    private Vector2 m_forceAppliedByHeroBullet = new Vector2(0.0F, 0.0F);
    public float Mass
    {
        get { return m_Mass; }
    }
    public float Charge
    {
        get { return m_CurrentCharge; }
    }
    public Vector2 Velocity
    {
        get { return m_CurrentVelocity; }
    }

    /// <summary>
    /// Has to run before ApplyForces each frame: it resets the accumulated force and caches the
    /// collision circle that ApplyForces reads for both enemies.
    /// </summary>
    public void InitForce()
    {
        m_ForceApplied.X = 0;
        m_ForceApplied.Y = 0;

        m_cercleSingle = base.getCercleSingle();
    }

    public void AddForce(float pX, float pY)
    {
        m_ForceApplied.X += pX;
        m_ForceApplied.Y += pY;
    }

    /// <summary>
    /// Velocity changes by the raw force, with no division by mass. The bullet impulse is cleared
    /// here so it acts for a single frame, but m_ForceApplied is left for InitForce to reset.
    /// </summary>
    public void ApplyForce()
    {
        this.m_CurrentVelocity.X += (this.m_ForceApplied.X + this.m_forceAppliedByHeroBullet.X);
        this.m_CurrentVelocity.Y += (this.m_ForceApplied.Y + this.m_forceAppliedByHeroBullet.Y);

        m_forceAppliedByHeroBullet.X = 0;
        m_forceAppliedByHeroBullet.Y = 0;

        // Friction... took a little half-second to find the correct value
        this.m_CurrentVelocity.X *= 0.99f;
        this.m_CurrentVelocity.Y *= 0.99f;

        // Cap the velocity
        float moule = (float)Math.Abs(this.m_CurrentVelocity.X * this.m_CurrentVelocity.X + this.m_CurrentVelocity.Y * this.m_CurrentVelocity.Y);

        // cap
        if (Math.Abs(moule) > (0.8f * 0.8f))
        {
            float length = m_CurrentVelocity.Length();
            this.m_CurrentVelocity.X *= (1f / (length / 0.8f));
            this.m_CurrentVelocity.Y *= (1f / (length / 0.8f));
        }
    }

    /// <summary>
    /// Scratch fields reused by every ApplyForces call instead of locals, so a ChargedEnnemy's
    /// ApplyForces calls must not overlap.
    /// </summary>
    private CercleSingle cMe;
    private CercleSingle cHim;
    private float dx, dy, d;

    private bool skipme;
    private float factor;
    private float realD;

    private float power;

    Vector2 vUnit = new Vector2();
    Vector2 vUnit2 = new Vector2();

    /// <summary>
    /// Works out both directions of one pair: vUnit points from this enemy to pChEnn, pChEnn gets a
    /// push along it and this enemy gets the opposite. The pair is handled if either enemy's radius
    /// reaches the other.
    /// </summary>
    public void ApplyForces(ChargedEnnemy pChEnn)
    {
        this.cMe = this.m_cercleSingle;
        this.cHim = pChEnn.m_cercleSingle;

        this.dx = cHim.x - cMe.x;
        this.dy = cHim.y - cMe.y;

        this.d = dx * dx + dy * dy;

        // Check if in range, d is improved (using Pythagoras) to reduce on accurate sqroot functions
        if (d < m_ForceApplicationMaxRadiusExp2
            || d < pChEnn.m_ForceApplicationMaxRadiusExp2)
        {
            this.skipme = false;
            this.factor = 1F;
            // A negative factor makes the other enemy's force point back toward this one
            // (attraction). Like charges repel with 85% strength.
            if (this.m_CurrentCharge * pChEnn.m_CurrentCharge < 0)
            {
                this.factor = -1F;
            }
            else
            {
                this.factor = 0.85f;
            }

            realD = (float)Math.Sqrt(d);

            vUnit.X = dx;
            vUnit.Y = dy;
            vUnit.Normalize();

            // Inside the core radius, opposite charges are also pushed apart at full strength, and
            // the collision effect is started or strengthened.
            if (d < this.m_StrongForceMaxApplicationRadiusExp2)
            {
                power = Math.Abs(this.m_StrongForceCharge);
                pChEnn.AddForce(power * vUnit.X, power * vUnit.Y);

                pChEnn.applyStrongForceSFX(power, this);
            }
            else if (d < this.m_ForceApplicationMaxRadiusExp2)
            {
                // Falls off as 1/distance: m_force*radius/distance, so with m_force 0.001, a
                // radius of 40 and a distance of 20 the power is 0.002 times the factor.
                power = this.m_force / (realD / this.m_ForceApplicationMaxRadius) * factor;

                pChEnn.AddForce(power * vUnit.X, power * vUnit.Y);
            }

            if (!skipme)
            {
                if (d < pChEnn.m_StrongForceMaxApplicationRadiusExp2)
                {
                    // Negated because vUnit points toward pChEnn, so this enemy is pushed away
                    // from it.
                    power = Math.Abs(pChEnn.m_StrongForceCharge) * -1;
                    this.AddForce(power * vUnit.X, power * vUnit.Y);

                    pChEnn.applyStrongForceSFX(power, pChEnn);
                }
                else if (d < pChEnn.m_ForceApplicationMaxRadiusExp2)
                {
                    power = pChEnn.m_force / (realD / pChEnn.m_ForceApplicationMaxRadius) * (-factor);

                    this.AddForce(power * vUnit.X, power * vUnit.Y);
                }
            }
        }
    }

    /// <summary>
    /// Collision effects started by this enemy, keyed by the other enemy. Lookups check both
    /// enemies' dictionaries so a pair shares one effect whichever enemy created it.
    /// </summary>
    Dictionary<ChargedEnnemy, ChargedSFX> m_Colliders = new Dictionary<ChargedEnnemy, ChargedSFX>();
    /// <summary>
    /// Returns the pair's live effect or null, dropping expired entries it meets. If both
    /// dictionaries hold a live entry, the one in the collider's dictionary wins.
    /// </summary>
    private ChargedSFX getStrongForceSFX(ChargedEnnemy pCollider)
    {
        ChargedSFX sfx = null;
        // find a relation between the 2
        if (m_Colliders.ContainsKey(pCollider))
        {
            sfx = m_Colliders[pCollider];
        }

        if (sfx != null && sfx.isExpired)
        {
            m_Colliders.Remove(pCollider);
            sfx = null;
        }
        if (pCollider.m_Colliders.ContainsKey(this))
        {
            sfx = pCollider.m_Colliders[this];
        }

        if (sfx != null && sfx.isExpired)
        {
            pCollider.m_Colliders.Remove(this);
            sfx = null;
        }
        return sfx;
    }

    private void applyStrongForceSFX(float pPower, ChargedEnnemy pCollider)
    {
        ChargedSFX sfx = getStrongForceSFX(pCollider);

        // A new effect (with its sound) is created only when the pair has no live effect, so
        // steady contact strengthens one effect instead of stacking new ones.
        if (sfx == null)
        {
            m_gameData.dataSnd.SND_Enn_Atom_Collide.PlaySound(1, 0);
            // create new one!
            float x = (this.centreX + pCollider.centreX) / 2.0F;
            float y = (this.centreY + pCollider.centreY) / 2.0F;

            float deltaX = this.centreX - pCollider.centreX;
            float deltaY = this.centreY - pCollider.centreY;
            // Angle of the line between the two centres. The effect is given this angle and the
            // opposite one, angle + π.
            float angle = modGame.DistanceToRadiant(deltaX, deltaY);

            sfx = new ChargedSFX(m_gameData, 8, m_gameData.dataSfxs.getChargedSFXDesc, x, y, 0, -1,
                255, 255, 1f, angle, this, pCollider, angle + (float)Math.PI, angle);
            m_gameData.getSFXs.Add(sfx);
            m_Colliders.Add(pCollider, sfx);

            // Both enemies' BlueAndGreen tint is set to 1. When the tint is 0, Ennemy.Tick bumps
            // it up by eight drops at once instead of the regeneration step.
            this.BlueAndGreen = 1;
            pCollider.BlueAndGreen = 1;
        }

        // Both new and reused effects get this frame's power added.
        sfx.increasePower(pPower);
    }

    protected override void generateDeathSfx()
    {
        // Negative charges use the red death effect. Positive ones use the description's default
        // through the base method.
        if (m_CurrentCharge < 0)
        {
            generateDeathSfx(m_gameData.dataSfxs.getChargedRedDeathSFXDesc);
        }
        else
        {
            base.generateDeathSfx();
        }
    }

    public override void Bleed(float pRotRad, float pX, float pY, float pXVelocity, float pYVelocity)
    {
        // Blood direction is offset by modGame.PiOnTwo to match the sprite's radial rotation.
        base.Bleed(pRotRad + modGame.PiOnTwo, pX, pY, pXVelocity, pYVelocity);
    }

    private Vector2 rotCenter;
    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        if (invisible)
        {
            return;
        }

        Tile t;
        if (this.m_Is_Shooting)
        {
            if (m_GunOrientation.Cardinal == Orientation.Radial)
            {
                t = m_tileset.GetTile(Frame, 0);
            }
            else
            {
                t = m_tileset.GetTile((int)m_GunOrientation.Cardinal, 0);
            }
        }
        else
        {
            if (m_Orientation.Cardinal == Orientation.Radial)
            {
                t = m_tileset.GetTile(Frame, 0);
            }
            else
            {
                t = m_tileset.GetTile((int)m_Orientation.Cardinal, Frame);
            }
        }

        // World units are converted to pixels at 48 per unit, then made relative to the camera's
        // map rectangle.
        int DestPixX = (int)(this.centreX * 48 - pMapRect.X);
        int DestPixY = (int)(this.centreY * 48 - pMapRect.Y);

        Rectangle pixelRect = t.getPixelRectangle;


        int col = 0;

        int negativeCharge = -1;
        if (m_CurrentCharge < 0)
        {
            negativeCharge = 1;
        }
        // Tint follows the size of the force applied this frame. For a force of length 0.02, a
        // negative charge gives 128-50 = 78, and a positive one gives (128+50)*0.85 = 151, clamped
        // to 0..255.
        col = (int)(128f - (m_ForceApplied.Length() * 2500f * negativeCharge));
        if (negativeCharge == -1)
        {
            col = (int)((float)col * 0.85f);
        }
        if (col > 255) col = 255;
        if (col < 0) col = 0;

        // Negative charges put col in the first two colour arguments and 128 in the third.
        // Positive charges keep 128 first and col in the other two, so the two signs shift the
        // tint differently.
        if (m_CurrentCharge < 0)
        {
            RenderObject.RenderObj.DrawSpriteFixed(
                            DestPixX,
                            DestPixY,
                            pixelRect,
                            m_scaling,  //scaling
                            m_scaling,
                            (byte)col,
                            (byte)col,
                            128,
                            255,
                            m_Orientation.Radial, rotCenter);
        }
        else
        {
            RenderObject.RenderObj.DrawSpriteFixed(
                            DestPixX,
                            DestPixY,
                            pixelRect,
                    m_scaling,  //scaling
                    m_scaling,
                    128,
                    (byte)col,
                    (byte)col,
                    255,
                    m_Orientation.Radial, rotCenter);
        }
    }
}
