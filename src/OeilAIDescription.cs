/// <summary>
/// Factory giving each enemy it is asked for a new OeilAI.
/// </summary>
public class OeilAIDescription : AIDescription
{
   public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
   {
      return new OeilAI(pGameData, pEnn);
   }
}
