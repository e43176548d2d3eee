/// <summary>
/// Holds the settings for a train enemy's AI, namely its difficulty, a centre point with width and
/// height diameters, and the rail length, rail count, first rail position and direction, and hands
/// itself to a new TrainAI from getAI.
/// </summary>
public class TrainAIDescription : AIDescription
{
    public enum TrainDifficulty
    {
        Easy,
        Medium,
        Hard,
        Extreme
    }
    
    public float m_centreX;
    public float m_centreY;
    public float m_diametreWidth;
    public float m_diametreHeight;
    public TrainDifficulty m_difficulty;
    
    private float m_railLength;
    private int m_railCount;
    private float m_firstRailPosX;
    private float m_firstRailPosY;
    private bool m_clockWise;

    public TrainAIDescription(TrainDifficulty pTrainDifficulty, float pRailLength, int pRailCount, float pFirstRailPosX, float pFirstRailPosY, bool pClockWise, float pCentreX, float pCentreY, float pDiametreWidth, float pDiametreHeight)
    {
		m_difficulty = pTrainDifficulty;
        m_railLength = pRailLength;
        m_railCount = pRailCount;
        m_firstRailPosX = pFirstRailPosX;
        m_firstRailPosY = pFirstRailPosY;
        m_clockWise = pClockWise;
        m_centreX = pCentreX;
        m_centreY = pCentreY;
        m_diametreWidth = pDiametreWidth;
        m_diametreHeight = pDiametreHeight;
    }

    /// <summary>
    /// Each call creates a new TrainAI for the given enemy, and this description object is passed
    /// by reference, not copied.
    /// </summary>
    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new TrainAI(pGameData, pEnn, this);
    }
}
