/// <summary>
/// Keeps a second AI description and passes it, with the game data and enemy, to each
/// GenericPoppingAI that getAI creates.
/// </summary>
public class GenericPoppingAIDescription : AIDescription
{
    public AIDescription AIOncePopped;

    public GenericPoppingAIDescription(AIDescription pAIOncePopped)
    {
        AIOncePopped = pAIOncePopped;
    }

    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new GenericPoppingAI(pGameData, pEnn, AIOncePopped);
    }
}
