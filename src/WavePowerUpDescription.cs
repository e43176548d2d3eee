/// <summary>
/// Describes the wave power-up: activation plays its duration sound and calls the hero's BoomBaRang
/// with 220, while the base description receives 6, the wave pop sound and fixed float values.
/// </summary>
public class WavePowerUpDescription : PowerUpDescription
{
    public WavePowerUpDescription(GameData pGameData, TileSet pTileSet, long pLifetime, SFXDescription pPopUpSfxDesc)
        : base(pGameData, 6, pTileSet, pLifetime, pPopUpSfxDesc, pGameData.dataSnd.SND_Pow_Wave_Pop, 1.2f, 1.2f, 0.2f, 0.3f)
    {
    }

    public override void Activate(PowerUp pPowerUp)
    {
        m_gameData.dataSnd.SND_Pow_Wave_Duration.PlaySound(1,0);
        m_gameData.getHero.BoomBaRang(220);
    }
}
