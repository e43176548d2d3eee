/*
 * Describes the heart power-up: the base class receives fixed numbers and the heart pop sound, and
 * Activate plays the duration sound and passes the hero a DamageStrike carrying -60.
 */
using Microsoft.Xna.Framework;

public class HeartPowerUpDescription : PowerUpDescription
{
    public HeartPowerUpDescription(GameData pGameData, TileSet pTileSet, long pLifetime, SFXDescription pPopUpSfxDesc)
        : base(pGameData, 6, pTileSet, pLifetime, pPopUpSfxDesc, pGameData.dataSnd.SND_Heart_Pop, 1.0f, 1.0f, 0.5f, 0.2f)
    {
    }

    public override void Activate(PowerUp pPowerUp)
    {
        m_gameData.dataSnd.SND_Heart_Duration.PlaySound(1, 0.0f);
        m_gameData.getHero.hurt(new DamageStrike(new Cercle(0, 0, 0, 0), 0f, 0f, 0, -60, false));
    }
}
