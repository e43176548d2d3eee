    /// <summary>
    /// Defines the libellule ai description
    /// </summary>
    public class LibeluleAIDescription : AIDescription
    {
        /// <summary>
        /// Gets the ai.
        /// </summary>
        /// <param name="pGameData">The game data.</param>
        /// <param name="pEnn">The ennemy.</param>
        /// <returns></returns>
        public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
        {
            // The name of this class differs in spelling from LibelluleAI. The AI it builds is
            // LibelluleAI.
            return new LibelluleAI(pGameData, pEnn);
        }
    }
