/*
 * Ticks, prunes and draws the game's shared list of special effects. When more than 200 effects
 * exist, older eye-candy effects are ticked several times per frame so they expire sooner, while
 * the newest 50 and any effect that is not eye candy advance normally. Expired effects are
 * collected and removed after the loop, since removing inside a foreach over the same list would
 * throw.
 */
using System.Collections.Generic;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;


public class SFXManager
{
    private GameData m_gamedata;

    public SFXManager(GameData pGameData)
    {
        m_gamedata = pGameData;
    }

    public void gererSFX(GameData pGameData)
    {
        List<SFX> toBeremoved = new List<SFX>();

        if (pGameData.getSFXs.Count > 200)
        {
            int i = 0;
            int max = pGameData.getSFXs.Count;
            int nbToRemove = 0;
            foreach (SFX sfx in pGameData.getSFXs)
            {
                i++;
                // The extra ticks stop once enough have expired to bring the count to 200. With
                // 300 effects and none yet expired, each older eye-candy effect gets 300/20+1 = 16
                // ticks.
                if (i < max - 50 && sfx.sfxDesc.isEyeCandy && max - nbToRemove > 200)
                {
                    for (int j = 0; j <= (max - nbToRemove) / 20; ++j)
                    {
                        sfx.Tick();
                    }
                }
                else
                {
                    sfx.Tick();
                }

                if (sfx.isExpired)
                {
                    toBeremoved.Add(sfx);
                    nbToRemove++;
                }
            }
        }
        else
        {
            foreach (SFX sfx in pGameData.getSFXs)
            {
                sfx.Tick();

                if (sfx.isExpired)
                {
                    toBeremoved.Add(sfx);
                }
            }
        }

        foreach (SFX sfx in toBeremoved)
        {
            pGameData.getSFXs.Remove(sfx);
        }
    }

    /// <summary>
    /// Reads the list held by the constructor's GameData, while gererSFX works on the GameData
    /// passed to it.
    /// </summary>
    public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        foreach (SFX sfx in m_gamedata.getSFXs)
        {
            if (sfx.layer == pLayer)
            {
                sfx.Draw(pDestSrf, pMapRect, pDestRect);
            }
        }
    }
}
