using System.Collections.Generic;

/// <summary>
/// Camera for the train's death: the head blows up at once, then the view glides from the hero to
/// the last wagon shown as a target (to the head when none was) and the wagons blow up one by one,
/// spreading from that wagon towards both ends of the train.
/// </summary>
internal class TrainDeathCamera : Camera
{
    /// <summary>
    /// Number of Think calls the glide takes; dx and dy are one fortieth of the full distance.
    /// </summary>
    private const float TRAVEL_TIME = 40f;
    /// <summary>
    /// Ticks between two wagon explosions.
    /// </summary>
    private const int TIME_BETWEEN_POWPOW = 10;
    private TrainAI m_trainAI;
    /// <summary>
    /// Wagons still to blow up, in the order they go.
    /// </summary>
    private List<BouleTrain> m_wagonsRestants = new List<BouleTrain>();
    private bool m_teteExplosee;
    private int time = 0;
    private float m_dx;
    private float m_dy;

    public TrainDeathCamera(GameData pGameData, TrainAI pTrainAI, int pLastWagonIndex) : base(pGameData)
    {
        m_trainAI = pTrainAI;

        m_centreX = m_gameData.getHero.centreX;
        m_centreY = m_gameData.getHero.centreY;

        float nextX = m_trainAI.m_enn.centreX;
        float nextY = m_trainAI.m_enn.centreY;
        List<BouleTrain> wagons = m_trainAI.m_wagons;
        if (pLastWagonIndex == -1)
        {
            // No wagon was shown: the view goes to the head and the wagons go from the head
            // backwards.
            m_wagonsRestants.AddRange(wagons);
        }
        else
        {
            // From the starting wagon, one step towards the head then one towards the tail: 5, 4,
            // 6, 3, 7... until both ends are reached.
            nextX = wagons[pLastWagonIndex].m_x_centre;
            nextY = wagons[pLastWagonIndex].m_y_centre;
            m_wagonsRestants.Add(wagons[pLastWagonIndex]);
            for (int ecart = 1; ecart < wagons.Count; ecart++)
            {
                if (pLastWagonIndex - ecart >= 0)
                {
                    m_wagonsRestants.Add(wagons[pLastWagonIndex - ecart]);
                }
                if (pLastWagonIndex + ecart < wagons.Count)
                {
                    m_wagonsRestants.Add(wagons[pLastWagonIndex + ecart]);
                }
            }
        }

        m_dx = (nextX - m_centreX) / TRAVEL_TIME;
        m_dy = (nextY - m_centreY) / TRAVEL_TIME;
    }

    public override void Think()
    {
        this.time++;

        // The head's enemy left the living list when it died, so its effect comes first, without
        // waiting for the glide.
        if (!m_teteExplosee)
        {
            m_teteExplosee = true;
            Ennemy tete = m_trainAI.m_enn;
            BloodySFX sfxTete = (BloodySFX)m_gameData.dataSfxs.getTrainWagonHeadDeathSFXDesc.createSFX(m_gameData, tete.centreX, tete.centreY, tete.BlueAndGreen, 1f);
            // Same angle as the head's sprite, which faces its radial orientation minus a quarter
            // turn.
            sfxTete.rotationRad = tete.m_Orientation.Radial - (float)System.Math.PI / 2f;
            m_gameData.getSFXs.Add(sfxTete);
        }

        // After the glide the centre is no longer written, so the camera stays where it ended.
        if (this.time <= TRAVEL_TIME)
        {
            m_centreX += m_dx;
            m_centreY += m_dy;
            return;
        }

        if (m_wagonsRestants.Count > 0 && this.time % TIME_BETWEEN_POWPOW == 0)
        {
            BouleTrain wagon = m_wagonsRestants[0];
            m_wagonsRestants.RemoveAt(0);
            exploserWagon(wagon);
        }
    }

    /// <summary>
    /// Takes the wagon and all its parts (door, top, hit zones) out of the world and leaves its
    /// wreck: open for a turret wagon whose door is open, closed otherwise.
    /// </summary>
    private void exploserWagon(BouleTrain pWagon)
    {
        foreach (Boule b in pWagon.getAllRelatedBoules())
        {
            m_gameData.getBoules.Remove(b);
        }

        SFXDescription sfxDesc;
        if (pWagon is BouleTrainWagon1)
        {
            if (pWagon.m_opened)
            {
                sfxDesc = m_gameData.dataSfxs.getTrainWagonOuvertDeathSFXDesc;
            }
            else
            {
                sfxDesc = m_gameData.dataSfxs.getTrainWagonFerme1DeathSFXDesc;
            }
        }
        else
        {
            sfxDesc = m_gameData.dataSfxs.getTrainWagonFerme2DeathSFXDesc;
        }
        BloodySFX sfx = (BloodySFX)sfxDesc.createSFX(m_gameData, pWagon.m_x_centre, pWagon.m_y_centre, pWagon.blueAndGreen, 1f);
        sfx.rotationRad = pWagon.RotationRad;
        m_gameData.getSFXs.Add(sfx);
    }
}
