/*
 * When the request spawns, replaces the hero's gun with one built from the stored description; the
 * promotion sound plays unless spawnTick is 0.
 */
using System;

public class HeroGunSpawnRequest : SpawnRequest
{
    private clsGunDescription m_GunDesc;

    public HeroGunSpawnRequest(Int64 pSpawnTick, clsGunDescription pGunDesc)
        : base(pSpawnTick)
    {
        m_GunDesc = pGunDesc;
    }

    public override void Spawn(GameData pGameData)
    {
        if (spawnTick != 0)
        {
            pGameData.dataSnd.SND_Hero_GunPromotion.PlaySound(1, 0);
        }
        pGameData.getHero.Gun = m_GunDesc.createGun(pGameData, pGameData.getHero);
    }
}
