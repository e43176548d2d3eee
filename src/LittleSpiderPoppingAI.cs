/// <summary>
/// Creates the popping AI for an enemy. That AI keeps the enemy invisible while its pop-up effect
/// plays; on the effect's last frame it installs a LittleSpiderAI, makes the enemy visible and runs
/// one Think of the new AI.
/// </summary>
public class LittleSpiderPoppingAIDescription : AIDescription
{
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new LittleSpiderPoppingAI(pGameData, pEnn);
    }
}

public class LittleSpiderPoppingAI : BonomeAI
{
    private Ennemy m_enn;
    private SFX popSfx;

    public LittleSpiderPoppingAI(GameData pGameData, Ennemy pEnn)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;
    }
    public override void Think()
    {
        base.Think();

        if (m_enn.popUpSFX != null)
        {
            // The effect is taken once and the enemy's field cleared, so the first Think must find
            // popUpSFX set, or popSfx stays null.
            popSfx = m_enn.popUpSFX;
            m_enn.popUpSFX = null;
        }

        if (popSfx.currentFrame == popSfx.sfxDesc.tickToNextFrame.Count -1)
        {
            m_enn.ai = new LittleSpiderAI(m_gameData, m_enn);
            m_enn.invisible = false;
            m_enn.ai.Think();
        }
        else
        {
            m_enn.invisible = true;
        }
    }
}
