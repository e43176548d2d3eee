/*
 * Spawns one enemy at a random point inside the map, at least m_minDistFromHero from the hero,
 * retrying until a point passes. For isImmobile descriptions it uses a border of 4 instead of
 * m_borderDist. It also keeps such enemies away from other immobile enemies and from power-ups,
 * relaxing that spacing after 10 collisions and dropping it after 20. The enemy and its optional
 * pop-up effect are then registered as in the edge spawner.
 */
using ZombieGame;
using System;

public class RandomPositionEnnemySpawnRequest : SpawnRequest
{
    private EnnemyDescription ennDesc;
    public float m_minDistFromHero = 5f;
    public float m_borderDist = 2.5f;

    public RandomPositionEnnemySpawnRequest(long pSpawnTick, EnnemyDescription pEnnDesc): base(pSpawnTick)
    {
        ennDesc = pEnnDesc;
    }

    public override void Spawn(GameData pGameData)
    {
        bool pasFini = false;
        float x = 0;
        float y = 0;
        float border = m_borderDist;
        if (this.ennDesc.isImmobile)
        {
            border = 4f;
        }
        //permet d'éviter que plusieurs bombatommiques ou de l'argent soient générées sur la même case.
        float rayon = this.ennDesc.tileSet.TilesWidth / 2;
        // rayon becomes the squared half tile width, and the checks below compare a squared
        // distance with facteur times a sum of radii. Example: a TilesWidth of 48 gives 576.
        // Against a power-up (19 * 19 = 361), a facteur of 4 rejects distances under about 61.2,
        // and a facteur of 1 rejects those under about 30.6.
        rayon = rayon * rayon;
        int nbEssais = 0;
        do
        {
            pasFini = true;
            bool collide = false;
            float facteur = 0;
            // The first 10 collisions use four times the spacing threshold; later tries use
            // facteur 1.
            if (nbEssais < 10)
                facteur = 4;
            else
                facteur = 1;
            x = border + modConst.Rnd() * (pGameData.getCurrentMap.Width - border * 2);
            y = border + modConst.Rnd() * (pGameData.getCurrentMap.Height - border * 2);
            float dx = x - pGameData.getHero.centreX;
            float dy = y - pGameData.getHero.centreY;
            double d = Math.Sqrt(dx * dx + dy * dy);
            // The hero-distance check applies to every description and does not add to nbEssais,
            // so no number of tries waives it.
            if (d < m_minDistFromHero)
                pasFini = false;
            if (this.ennDesc.isImmobile)
            {
                foreach (Ennemy ent in pGameData.getLivingEnnemies)
                {
                    if (ent.EnnDesc.isImmobile)
                    {
                        // Offsets are multiplied by 48 before squaring, the same scale used for
                        // power-ups below, and the other enemy's m_rayonExp2 is added to rayon as
                        // it stands.
                        dx = (x - ent.centreX) * 48f;
                        dy = (y - ent.centreY) * 48f;
                        d = dx * dx + dy * dy;
                        if (d < facteur * (rayon + ent.m_rayonExp2))
                            collide = true;
                    }
                }
                foreach (PowerUp pow in pGameData.getPowerUps)
                {
                    dx = (x - pow.m_x) * 48f;
                    dy = (y - pow.m_y) * 48f;
                    d = dx * dx + dy * dy;
                    if (d < facteur * (rayon + 19 * 19))//le rayon de la dalle + le rayon des items * facteur
                        collide = true;
                }
                // Only a collision advances nbEssais. Once it reaches 20, a collision no longer
                // forces another try, and the point is kept as long as it passed the hero check.
                if (collide)
                {
                    nbEssais++;
                    if (nbEssais < 20)
                        pasFini = false;
                }
            }
        }
        while (!pasFini);
        Ennemy e = ennDesc.createEnnemi(x, y,
            new clsOrientation(Orientation.Up), new clsOrientation(Orientation.Up), pGameData);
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
