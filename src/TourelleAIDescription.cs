    /// <summary>
    /// Defines the turret ai.
    /// </summary>
    public class TourelleAIDescription : AIDescription
    {
        /// <summary>
        /// Gets the ai.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pEnn">The ennemy.</param>
        /// <returns></returns>
        public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
        {
            // A new turret AI is built each time, so each enemy gets its own.
            return new TourelleAI(pGameData, pEnn);
        }
    }
