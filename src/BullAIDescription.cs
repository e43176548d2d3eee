/// <summary>
/// Factory giving each enemy a new TriceratopsAI built with the game data and the easy flag stored
/// here.
/// </summary>
public class BullAIDescription : AIDescription
{
    private bool m_easy;

    public BullAIDescription(bool pEasy)
    {
        m_easy = pEasy;
    }
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new TriceratopsAI(pGameData, pEnn, m_easy);
    }
}
