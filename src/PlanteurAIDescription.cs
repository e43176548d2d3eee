/// <summary>
/// Factory that gives an enemy a new PlanteurAI.
/// </summary>
public class PlanteurAIDescription : AIDescription
{
	public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
	{
		return new PlanteurAI(pGameData, pEnn);
	}
}
