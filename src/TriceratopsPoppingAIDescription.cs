/// <summary>
/// Factory for TriceratopsPoppingAI, carrying the AI description the enemy switches to after its
/// pop-up.
/// </summary>
public class TriceratopsPoppingAIDescription : AIDescription
{
   public AIDescription AIOncePopped;

	public TriceratopsPoppingAIDescription(AIDescription pAIOncePopped)
	{
      AIOncePopped = pAIOncePopped;
	}

   public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
   {
      return new TriceratopsPoppingAI(pGameData, pEnn, AIOncePopped);
   }
}
