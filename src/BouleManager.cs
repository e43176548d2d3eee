using System.Collections.Generic;
using Microsoft.Xna.Framework;

/// <summary>
/// Ticks the boules in GameData.getBoules, removes the expired ones, and draws them layer by layer.
/// </summary>
public class BouleManager
{
    private GameData m_gameData;

    public BouleManager(GameData pGameData)
    {
        m_gameData = pGameData;
    }

    /// <summary>
    /// Ticks every boule once, then removes those that report isExpired. The loop runs on a copy,
    /// so a boule may add or remove boules during its Tick; removal waits until every boule has
    /// ticked.
    /// </summary>
    public void Tick()
    {
        List<Boule> boules = new List<Boule>(m_gameData.getBoules);
        List<Boule> toBeRemoved = new List<Boule>();

        foreach (Boule boule in boules)
        {
            boule.Tick();
            if (boule.isExpired)
            {
                toBeRemoved.Add(boule);
            }
        }

        foreach (Boule boule in toBeRemoved)
        {
            m_gameData.getBoules.Remove(boule);
        }
    }

    public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // Only boules whose layer matches pLayer are drawn; Boule.Draw itself skips those drawn by
        // hand and the invisible ones.
        foreach (Boule boule in m_gameData.getBoules)
        {
            if (boule.layer == pLayer)
            {
                boule.Draw(pDestSrf, pMapRect, pDestRect);
            }
        }
    }
}
