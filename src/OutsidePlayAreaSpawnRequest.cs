/*
 * Spawns one enemy just beyond a randomly chosen map edge when the request comes due. Spawn picks
 * an edge and a random point along it, creates the enemy facing Up, attaches a pop-up effect if
 * the description has one, registers the enemy with GameData and plays its pop sound.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class OutsidePlayAreaSpawnRequest : SpawnRequest
{
    private EnnemyDescription ennDesc;
    public OutsidePlayAreaSpawnRequest(long pSpawnTick, EnnemyDescription pEnnDesc)
        : base(pSpawnTick)
    {
        ennDesc = pEnnDesc;
    }

    public override void Spawn(GameData pGameData)
    {
        float x = 0;
        float y = 0;
        // camp 0 sets y to -2, camp 1 sets x to Width + 2, camp 2 sets y to Height + 2, and camp 3
        // sets x to -2. Along the chosen edge, the other coordinate is -2 plus a random fraction
        // of the side length minus 4.
        int camp = (int)Math.Floor(modConst.Rnd() * 4);
        if (camp == 0)
        {
            x = -2 + modConst.Rnd() * (pGameData.getCurrentMap.Width - 4);
            y = -2;
        }
        else if (camp == 1)
        {
            x = pGameData.getCurrentMap.Width + 2;
            y = -2 + modConst.Rnd() * (pGameData.getCurrentMap.Height - 4);
        }
        else if (camp == 2)
        {
            x = -2 + modConst.Rnd() * (pGameData.getCurrentMap.Width - 4);
            y = pGameData.getCurrentMap.Height + 2;
        }
        else if (camp == 3)
        {
            x = -2;
            y = -2 + modConst.Rnd() * (pGameData.getCurrentMap.Height - 4);
        }
        Ennemy e = ennDesc.createEnnemi(x, y, new clsOrientation(Orientation.Up),
            new clsOrientation(Orientation.Up), pGameData);
        // With no pop-up description the enemy is added directly. Otherwise the effect is created
        // at the same point, linked through e.popUpSFX, and added to the SFX list before the
        // enemy. The pop sound plays in both cases.
        if (ennDesc.popUpSFXDesc == null)
            pGameData.getLivingEnnemies.Add(e);
        else
        {
            SFX sfx = ennDesc.popUpSFXDesc.createSFX(pGameData, x, y, 128, 1.0f);
            e.popUpSFX = sfx;
            pGameData.getSFXs.Add(sfx);
            pGameData.getLivingEnnemies.Add(e);
        }
        ennDesc.m_popSnd.PlaySound(1, 0);
    }
}
