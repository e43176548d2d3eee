/*
 * Base enemy built from an EnnemyDescription, which supplies its tileset, its AI, an optional gun,
 * damage values, its death effect and its death sound. Hits and ticks move a BlueAndGreen tint
 * value down and back up. Death removes the enemy from the game once, adds rage to the hero and
 * plays the death sound panned by where it lies relative to the hero. Drawing is handed to the AI.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class Ennemy : Bonome
{
    public EnnemyDescription EnnDesc;

    public BonomeAI ai;

    public Orientation Orientation;

    public int Frame;

    public int AIAction;
    public long NextFire;
    public bool Invincible;
    public SFX popUpSFX = null;

    public bool invisible = false;

    public Ennemy(TileSet pTileSet, int pLayer, float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GunPositionDescriptor pGunPositionDescriptor, GameData pGameData, EnnemyDescription pEnnDesc)
        : base(pTileSet, pLayer, pX, pY, pOrientation, pGunOrientation, pGunPositionDescriptor, pGameData, false, pEnnDesc.Speed, false, false, pEnnDesc.hp, null, pEnnDesc.sangSFXDesc)
    {
        this.EnnDesc = pEnnDesc;
        // Replaces whatever tileset the base constructor stored with the description's tileset.
        // ChargedEnnemy swaps it again for negative charges.
        m_tileset = pEnnDesc.tileSet;
        this.ai = pEnnDesc.aIType.getAI(pGameData, this);

        if (pEnnDesc.gunType != null)
        {
            this.Gun = pEnnDesc.gunType.createGun(pGameData, this);
        }
    }

    public override void hurt(DamageStrike pDamageStrike)
    {
        // Invincibility holds except against wave strikes on an enemy driven by a TriceratopsAI.
        if (!Invincible || (pDamageStrike.isWave && (ai as TriceratopsAI) != null))
        {
            hurtBypassInvincible(pDamageStrike);
        }
    }

    /// <summary>
    /// Applies damage even when Invincible is set. Each hit lowers the tint by the description's
    /// drop factor, clamped to 0..155.
    /// </summary>
    public void hurtBypassInvincible(DamageStrike pDamageStrike)
    {
        base.hurt(pDamageStrike);
        BlueAndGreen -= EnnDesc.blueGreenDropFactor;
        if (BlueAndGreen > 155)
        {
            BlueAndGreen = 155;
        }
        if (BlueAndGreen < 0)
        {
            BlueAndGreen = 0;
        }
    }

    public override void Tick()
    {
        base.Tick();

        if (BlueAndGreen == 0)
        {
            // The cast applies to the drop factor before the multiplication, so an enemy driven to
            // 0 jumps up by eight drops at once instead of the usual regeneration step.
            BlueAndGreen += (byte)EnnDesc.blueGreenDropFactor * 8;
        }
        else
        {
            BlueAndGreen += EnnDesc.blueGreenRegenFactor;
        }

        // Caps regeneration at 128, below the 155 limit used on hit.
        if (BlueAndGreen > 128)
        {
            BlueAndGreen = 128;
        }
    }

    protected override int getCollisionDamage()
    {
        return EnnDesc.collisionDamage;
    }

    bool m_isDead = false;
    // called after death animatoin is done
    protected override void kill()
    {

        // Guards against a second kill, so removal, rage and sound happen at most once.
        if (m_isDead)
        {
            return;
        }
        m_isDead = true;

        if (popUpSFX != null && !popUpSFX.isExpired)
        {
            popUpSFX.isExpired = true;
        }

        m_gameData.removeEnnemy(this);

        generateDeathSfx();

        // Rage grows by the description's starting HP, not by the damage dealt.
        m_gameData.getHero.incrementRage(EnnDesc.hp);

        float x = this.centreX - m_gameData.getHero.centreX;
        float y = this.centreY - m_gameData.getHero.centreY;
        float d = (float)Math.Sqrt(x * x + y * y);
        // Stereo pan is the horizontal offset divided by the distance, so an enemy at (3, 4) from
        // the hero gives 3/5 = 0.6.
        float pan = x / d;

        EnnDesc.m_deathSnd.PlaySound(1, pan);
    }

    protected virtual void generateDeathSfx()
    {
        generateDeathSfx(EnnDesc.deathSFXDesc);
    }

    protected virtual void generateDeathSfx(SFXDescription pDeathSFX)
    {
        SFX s = EnnDesc.generateDeathSFX(this, m_gameData, pDeathSFX);

        // Copies the AI's scaling and a rotation offset a quarter turn from the enemy's heading
        // onto the effect, when the description asks for it and an effect was created.
        if (EnnDesc.copyRotationDataOnDeath && s != null)
        {
            s.scaling = ai.m_scaling;
            s.rotationRad = m_Orientation.Radial - ((float)Math.PI / 2.0f);
        }
    }

    public virtual void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        ai.Draw(pDestSrf, pMapRect, pDestRect);
    }
}
