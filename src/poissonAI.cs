using ZombieGame;
using System;

/// <summary>
/// Fish that swims after the hero with a capped turn rate and, while swimming, lets out a puff
/// (DataSfxs' PetPoisson effect) behind its tail at a steady rhythm.
/// </summary>
public class poissonAI : BonomeAI
{
    /// <summary>
    /// Largest heading change per Think, in radians, so the fish swims in curves.
    /// </summary>
    private const float MAX_TURN_SPEED = 0.05f;
    /// <summary>
    /// Ticks between two puffs.
    /// </summary>
    private const int TIME_BETWEEN_PET = 60;
    /// <summary>
    /// Swimming frames, each held 5 ticks; BonomeAI.Draw shows frame 0 for any column the tile set
    /// lacks.
    /// </summary>
    private static int[] swimFrameOrder = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 2, 2, 2, 2, 2, 1, 1, 1, 1, 1 };

    private Ennemy m_enn;
    private int theFrame;
    private long m_tickOfNextPet;

    public poissonAI(GameData pGameData, Ennemy pEnn) : base(pGameData, pEnn)
    {
        m_enn = pEnn;
        // Each fish starts its rhythm at a random point, so a shoal does not puff all at once.
        m_tickOfNextPet = m_gameData.Tick + (long)(modConst.Rnd() * TIME_BETWEEN_PET);
    }

    public override void Think()
    {
        base.Think();
        float distanceVecX = m_gameData.getHero.centreX - m_enn.centreX;
        float distanceVecY = m_gameData.getHero.centreY - m_enn.centreY;

        m_enn.m_Is_Moving = false;
        m_enn.m_Is_Shooting = false;
        // Like the other enemies, it acts only while the hero is within 25 units, counted as
        // |dx| + |dy|.
        if (Math.Abs(distanceVecX) + Math.Abs(distanceVecY) > 25f)
        {
            return;
        }

        theFrame++;
        if (theFrame >= swimFrameOrder.Length)
        {
            theFrame = 0;
        }
        m_enn.Frame = swimFrameOrder[theFrame];

        m_enn.m_Speed = m_enn.EnnDesc.Speed;
        m_enn.m_Is_Moving = true;
        float currentRad = m_enn.m_Orientation.Radial;
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = TriceratopsAI.getRad(currentRad, modGame.DistanceToRadiant(distanceVecX, distanceVecY), MAX_TURN_SPEED);

        if (m_gameData.Tick >= m_tickOfNextPet)
        {
            m_tickOfNextPet = m_gameData.Tick + TIME_BETWEEN_PET;
            Pet();
        }
    }

    /// <summary>
    /// Puts the puff at the tail, half the sprite's height behind the centre, turned like the
    /// fish, whose sprite faces its heading minus a quarter turn.
    /// </summary>
    private void Pet()
    {
        float x = m_enn.centreX - m_enn.m_Orientation.facteurX * m_enn.m_demiHeightInUnit;
        float y = m_enn.centreY - m_enn.m_Orientation.facteurY * m_enn.m_demiHeightInUnit;
        SFX sfx = m_gameData.dataSfxs.getPetPoissonSFXDesc.createSFX(m_gameData, x, y, m_enn.BlueAndGreen, 1f);
        sfx.rotationRad = m_enn.m_Orientation.Radial - (float)Math.PI / 2f;
        m_gameData.getSFXs.Add(sfx);
    }
}
