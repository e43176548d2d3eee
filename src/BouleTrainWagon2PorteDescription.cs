using System.Collections.Generic;

///<summary>
///BouleTrainWagon2PorteDescription decrit la porte coulissante du second wagon (celui des
///     ninjas), comme BouleTrainWagon1PorteDescription pour le premier wagon, avec sa propre
///     porte et ses propres zones.
///</summary>
public class BouleTrainWagon2PorteDescription : BouleTrainWagon1PorteDescription
{
    #region Constructeurs

    public BouleTrainWagon2PorteDescription(GameData pGameData, int pLayer,
        TileSet pTileSet, long pLifetime,
        int pDamage, bool pCollidesWithEnnemy,
        bool pCollidesWithEnnemyBullet,
        bool pcollidesWithHero, bool pCollidesWithHeroBullet) :
        base(pGameData, pLayer, pTileSet, pLifetime,
            pDamage,
            pCollidesWithEnnemy,
            pCollidesWithEnnemyBullet,
            pcollidesWithHero,
            pCollidesWithHeroBullet,
            0)
    {
    }

    #endregion Constructeurs

    #region Methodes
    /// <summary>
    /// One door per call, a BoulePorteTrain2 that draws only the part of the door below its rail.
    /// </summary>
    public override List<Boule> createBoules(Ennemy pEnn,
        Boule pOwner, int pX, int pY, int pRayon)
    {
        List<Boule> bouleList = new List<Boule>();

        bouleList.Add(new BoulePorteTrain2(this.m_gameData,
            this.layer, this, -1, -1, pEnn, pOwner, pX, pY, pRayon));

        return bouleList;
    }

    /// <summary>
    /// Builds eight invincible ground zones along the door, each as (x, y, radius) in pixels of the
    /// door tile (188x34), all owned by the same enemy and by the door, so they slide with it.
    /// </summary>
    public new List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner)
    {
        List<Boule> bouleList = new List<Boule>();

        //On spawne les boules invincibles piegeable par le perso
        // The points run left to right along the door's middle line, 22 pixels apart, from x = 17
        // to x = 171; a radius of 17 is half the door's height.
        for (int x = 17; x <= 171; x += 22)
        {
            bouleList.AddRange(m_gameData.dataBoules.
                getBouleAutoPosInvincibleSolDesc.createBoules(
                pEnn, pOwner, x, 17, 17));
        }

        return bouleList;
    }
    #endregion Methodes
}
