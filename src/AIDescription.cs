    /// <summary>
    /// The ai description
    /// </summary>
    public abstract class AIDescription {
        /// <summary>
        /// Gets the ai.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pEnn">The p Ennemy.</param>
        /// <returns></returns>
        public abstract BonomeAI getAI(GameData pGameData, Ennemy pEnn);

    }
