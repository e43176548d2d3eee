/*
 * Keeps a boule fixed to a point on a parent, which is an enemy when no owner boule is given and
 * otherwise another boule, and rotates it with that parent. updateAnchorPoint turns a pixel anchor
 * into a distance and an angle from the parent's pivot. Tick then places the centre at that
 * distance, along the stored angle plus the parent's current rotation. Hits and attacks on this
 * boule are passed up to the enemy's AI or to the owner boule.
 */
using System;

public class HitableAutoPosBoule : Boule
{
    private Ennemy m_enn = null;
    private Boule m_owner = null;
    private HitableAutoPosBouleDescription m_hapBouleDesc;
    protected float m_anchorX;
    protected float m_anchorY;
    private float m_anchorRayon;
    private float m_standardRad;
    private float m_rayon;
    private int m_pixelradius;
    public HitableAutoPosBoule(GameData pGameData,
                               int pLayer,HitableAutoPosBouleDescription pBoulDesc, float pStartRad, long pExpiryTick,
                               Ennemy pEnn, Boule pOwner, int pAnchorX, int pAnchorY, int pRayon)
        : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick)
    {
        m_enn = pEnn;
        m_owner = pOwner;
        m_hapBouleDesc = pBoulDesc;
        m_pixelradius = pRayon;
        // Radius in world units: 24 pixels gives 0.5. rayon, rayonX and rayonY all return it, so
        // the circle is round whatever the description holds.
        m_rayon = pRayon / 48f;

        updateAnchorPoint(pAnchorX, pAnchorY);
    }

    public void updateAnchorPoint(int pNewAnchorX, int pNewAnchorY)
    {
        m_anchorX = pNewAnchorX / 48f;
        m_anchorY = pNewAnchorY / 48f;

        float moveX, moveY;
        // An enemy parent pivots on its half width and height in units; an owner boule pivots on
        // its rotationCenter converted from pixels. Anchor (96, 48) on an enemy of half size (1,
        // 1) gives offset (1, 0), so m_anchorRayon is 1.
        if (m_owner == null)
        {
            moveX = m_anchorX - m_enn.m_demiWidthInUnit;
            moveY = m_anchorY - m_enn.m_demiHeightInUnit;
        }
        else
        {
            moveX = m_anchorX - (float)m_owner.rotationCenter.X / 48f;
            moveY = m_anchorY - (float)m_owner.rotationCenter.Y / 48f;
        }

        m_anchorRayon = (float)Math.Sqrt((float)(moveX * moveX + moveY * moveY));
        // The description's m_AnchorRadDecal is added once here, not on every tick.
        m_standardRad = modGame.DistanceToRadiant(moveX, moveY) + m_hapBouleDesc.m_AnchorRadDecal;
    }

    public override float rayon()
    {
        return m_rayon;
    }
    public override float rayonX()
    {
        return m_rayon;
    }
    public override float rayonY()
    {
        return m_rayon;
    }
    public override int pixelRadius()
    {
        return m_pixelradius;
    }

    public override void DeliversAttack(DamageStrike pDamageStrike)
    {
        // With no enemy the owner boule receives the attack, so a chain of these boules forwards
        // it until it reaches one with an enemy, or a plain Boule whose DeliversAttack is empty.
        if(m_enn == null)
        {
            m_owner.DeliversAttack(pDamageStrike);
            return;
        }
        m_enn.ai.DeliversAttack(pDamageStrike);
    }
    public override void Hit(DamageStrike pDamageStrike)
    {
        base.Hit(pDamageStrike);

        // The parent is always notified by base.Hit, but damage is forwarded only when the
        // description allows it.
        if (!m_hapBouleDesc.m_DeliverDamageToEnnemy)
        {
            return;
        }

        if (m_enn == null)
        {
            m_owner.Hit(pDamageStrike);
            return;
        }
        m_enn.ai.Hurt(pDamageStrike);
    }
    /// <summary>
    /// base.Tick is not called, so the previous-centre snapshot used for strike motion is updated
    /// only through TickInAdvance.
    /// </summary>
    public override void Tick()
    {
        float standardRad;
        if (m_owner == null)
        {
            standardRad = m_standardRad + m_enn.m_Orientation.Radial;
        }
        else
        {
            standardRad = m_standardRad + m_owner.RotationRad; 
            if (m_hapBouleDesc.m_autoAdjustRotRad)
            {
                RotationRad = m_owner.RotationRad;
            }
        }

        // If the angle sum is 0 and m_anchorRayon is 1, the centre lands 1 unit to the right of
        // the parent's centre.
        float moveX = m_anchorRayon * (float)Math.Cos(standardRad);
        float moveY = m_anchorRayon * (float)Math.Sin(standardRad);

        float new_x_centre;
        float new_y_centre;

        if (m_owner == null)
        {
            new_x_centre = m_enn.centreX + moveX;
            new_y_centre = m_enn.centreY + moveY;
        }
        else
        {
            new_x_centre = m_owner.m_x_centre + moveX;
            new_y_centre = m_owner.m_y_centre + moveY;
        }


        m_x_centre = new_x_centre;
        m_y_centre = new_y_centre;
    }
}
