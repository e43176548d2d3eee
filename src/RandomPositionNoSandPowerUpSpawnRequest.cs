/*
 * Spawns a power-up at a random map position. It retries until the spot is at least 4 units from
 * the hero and at least 5 units from every map edge. It then plays the spawn sound and adds the
 * power-up, either directly or through its pop-up effect.
 */
using GameInstanceNameSpace;
using System;

public class RandomPositionNoSandPowerUpSpawnRequest : SpawnRequest
{
    private PowerUpDescription powDesc;

    public RandomPositionNoSandPowerUpSpawnRequest(long pSpawnTick, PowerUpDescription pPowDesc) : base(pSpawnTick)
    {
        this.powDesc = pPowDesc;
    }
    public override void Spawn(GameData pGameData)
    {
        bool testOk = false;
        float xx = 0;
        float yy = 0;
        // On choisit une position au hasard
        do
        {
            testOk = true;
            // With Width 30, the candidate is 2.5 + Rnd()*25, and only values from 5 to 25 pass
            // the edge tests below. Other samples are retried.
            xx = 2.5f + modConst.Rnd() * (pGameData.getCurrentMap.Width - 5);
            yy = 2.5f + modConst.Rnd() * (pGameData.getCurrentMap.Height - 5);
            float dx = xx - pGameData.getHero.centreX;
            float dy = yy - pGameData.getHero.centreY;
            double d = Math.Sqrt(dx * dx + dy * dy);
            if (d < 4) testOk = false;
            if (xx < 5) testOk = false;
            if (yy < 5) testOk = false;
            if (xx > pGameData.getCurrentMap.Width - 5) testOk = false;
            if (yy > pGameData.getCurrentMap.Height - 5) testOk = false;
        } while (!testOk);


        powDesc.m_spawnSNDDesc.PlaySound(1, 0);

        PowerUp powUp = powDesc.getPowerUp(xx, yy);
        // When the description has a pop-up effect, the power-up goes only into PowerUpPopUpSFX
        // and is not added to getPowerUps here.
        if (powDesc.m_popUpSFXDesc == null)
        {
            pGameData.getPowerUps.Add(powUp);
        }
        else
        {
            pGameData.getSFXs.Add(new PowerUpPopUpSFX(pGameData, powUp));
        }
    }

}
