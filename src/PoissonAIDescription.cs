using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


#region PoissonAIDescription
public class PoissonAIDescription : AIDescription
{
    //Constructeur
    public PoissonAIDescription() { }

    /// <summary>
    /// Each call builds a new poissonAI bound to the given game data and enemy.
    /// </summary>
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new poissonAI(pGameData, pEnn);
    }
}
#endregion 
