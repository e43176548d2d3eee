/*
 * Describes the shield power-up. getPowerUp places one that expires m_lifetime ticks after the
 * current tick. Activate plays the duration sound, then either extends the shields already in play
 * or adds new shield boules.
 */
using GameInstanceNameSpace;
using System;
using System.Collections.Generic;

public class ShieldPowerUpDescription : PowerUpDescription
{
    private BouleShieldDescription m_boulDesc;

    public ShieldPowerUpDescription(
    GameData         pGameData,
    TileSet          pTileSet,
    Int64            pLifetime,
    SFXDescription   pPopUpSfxDesc,
    BouleShieldDescription pBoulDesc
    )
        : base(
            pGameData,
            6,
            pTileSet,
            pLifetime,
            pPopUpSfxDesc,
            pGameData.dataSnd.SND_Shield_Pop,
            1.2f, 1.2f,
            0.2f, 0.3f
            )
    {
        m_boulDesc = pBoulDesc;
    }

    public override PowerUp getPowerUp(float pX, float pY)
    {
        return new ShieldPowerUp(layer, pX, pY, m_gameData.Tick + m_lifetime, m_gameData, this);
    }

    public override void Activate(PowerUp pPowerUp)
    {
        m_gameData.dataSnd.SND_Shield_Duration.PlaySound(1, 0.0f);

        bool alreadyContain = false;
        // Every existing BouleShield has its own description's lifetime added to its expiry.
        // Picking up a shield while one is active therefore prolongs it rather than adding a new
        // set.
        foreach (Boule boul in m_gameData.getBoules)
        {
            if (typeof(BouleShield).IsInstanceOfType(boul))
            {
                alreadyContain = true;
                boul.m_ExpiryTick += boul.m_BoulDesc.lifeTime;
            }
        }
        if (!alreadyContain)
        {
            m_gameData.getBoules.AddRange(m_boulDesc.createBoules());
        }
    }
}
