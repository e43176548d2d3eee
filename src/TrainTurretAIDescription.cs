/// <summary>
/// Factory returning a new TrainTurretAI for each enemy given.
/// </summary>
public class TrainTurretAIDescription : AIDescription
{
   public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
   {
      return new TrainTurretAI(pGameData, pEnn);
   }
}
