/*
 * Builds the four power-up descriptions once from the game data and exposes them through read-only
 * properties. All four share one pop-up SFX description and a lifetime of 900. Each one reads its
 * tile set by name from pGameData.TileSets.
 */
using world.Boule;
public class DataPows
{
    HeartPowerUpDescription m_PowDescHeart;
    PowerUpDescription m_PowDescShield;
    PowerUpDescription m_PowDescSuperShield;
    WavePowerUpDescription m_PowDescWave;

    public DataPows(GameData pGameData)
    {
        SFXDescription popSfxDesc = FactorySfxDescription.CreerPowPopUpSfxDesc(pGameData);
        // The lifetime is added to the current game tick when a shield power-up is placed, so 900
        // counts ticks.
        m_PowDescHeart = new HeartPowerUpDescription(pGameData, pGameData.TileSets["heart_22"], 900, popSfxDesc);
        // Each shield description gets its own BouleShieldDescription from the factory.
        m_PowDescShield = new ShieldPowerUpDescription(
            pGameData, 
            pGameData.TileSets["shield"],
            900,
            popSfxDesc,
            BouleFactory.CreateBouleShieldDescription(pGameData)
        );
        m_PowDescSuperShield = new ShieldPowerUpDescription(
            pGameData, 
            pGameData.TileSets["shield"],
            900,
            popSfxDesc,
            BouleFactory.CreateBouleShieldDescription(pGameData)
        );
        m_PowDescWave = new WavePowerUpDescription(pGameData, pGameData.TileSets["Wave"], 900, popSfxDesc);
    }

    public WavePowerUpDescription getPowDescWave
    {
        get
        {
            return m_PowDescWave;
        }
    }

    public PowerUpDescription getPowDescShield
    {
        get
        {
            return m_PowDescShield;
        }
    }

    public PowerUpDescription getPowDescSuperShield
    {
        get
        {
            return m_PowDescSuperShield;
        }
    }

    public HeartPowerUpDescription getPowDescHeart
    {
        get
        {
            return m_PowDescHeart;
        }
    }
}
