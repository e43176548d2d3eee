/*
 * Tick advances every power-up in GameData, activates and removes those touching the hero's
 * circle, and removes expired ones. DrawLayer draws only the power-ups on one layer, so it must be
 * called once per layer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

public class PowerUpManager
{
    private GameData m_gamedata;

    public PowerUpManager(GameData pGameData)
    {
        this.m_gamedata = pGameData;
    }

    public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        foreach (PowerUp powerUp in this.m_gamedata.getPowerUps)
        {
            if (powerUp.layer == pLayer)
                powerUp.Draw(pDestSrf, pMapRect, pDestRect);
        }
    }

    public void Tick()
    {
        Cercle cercleHero = this.m_gamedata.getHero.getCercle();
        List<PowerUp> garbage = new List<PowerUp>();
        foreach (PowerUp power in this.m_gamedata.getPowerUps)
        {
            power.Tick();
            // Touch is tested before expiry, so a power-up overlapping the hero is still activated
            // on the tick it expires.
            if (modCollision.circleToCircle(cercleHero, power.getCercle()))
            {
                power.Activate();
                garbage.Add(power);
            }
            else if (power.isExpired)
            {
                garbage.Add(power);
            }
        }
        // Removal waits until after the first loop so the list is not changed while foreach walks
        // it.
        foreach (PowerUp power in garbage)
        {
            this.m_gamedata.getPowerUps.Remove(power);
        }
    }
}
