/*
 * Describes a train-door boule for an ennemy. The constructor forwards the damage and collision
 * settings to HitableAutoPosBouleDescription along with three fixed extra values. createBoules
 * wraps one BoulePorteTrain in a list, and createHitBoules assembles a group of invincible boules
 * from the shared description in m_gameData.dataBoules.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

///<summary>
///BouleTrainWagon1PorteDescription=BouleTrainWagon1PorteDescription 
///     decrit les BoulesTrainWagon1Porte en se basant sur la 
///     classe HitableAutoPosBouleDescription.
///</summary>
public class BouleTrainWagon1PorteDescription : HitableAutoPosBouleDescription
{
    #region Constructeurs

    public BouleTrainWagon1PorteDescription(GameData pGameData, int pLayer,
        TileSet pTileSet, long pLifetime, 
        int pDamage, bool pCollidesWithEnnemy,
        bool pCollidesWithEnnemyBullet,
        bool pcollidesWithHero, bool pCollidesWithHeroBullet,
        int pPoid) :
        base(pGameData, pLayer, pTileSet, pLifetime,
            pDamage,
            pCollidesWithEnnemy,
            pCollidesWithEnnemyBullet,
            pcollidesWithHero,
            pCollidesWithHeroBullet,
            true,
            0.20f, 1f)
    {
    }

    #endregion Constructeurs

    #region Methodes 
    public override List<Boule> createBoules(Ennemy penn,
        Boule pOwner, int pX, int pY, int pRayon)
    {
        List<Boule> bouleList = new List<Boule>();

        // One boule per call; it receives this description, the caller's position and radius, and
        // two -1 values.
        bouleList.Add(new BoulePorteTrain(this.m_gameData, 
            this.layer, this, -1, -1, penn, pOwner, pX, pY, pRayon));

        return bouleList;

    }
    #endregion Methodes
    #region Methodes 
    /// <summary>
    /// Not an override, so callers must hold this concrete type to reach it.
    /// </summary>
    public List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner)
    {
        // Eight fixed (x, y, radius) triples are used. x rises from 22 to 180, while y climbs from
        // 77 to a peak of 100 at x = 111 and drops back to 80, so the boules trace an arch. All
        // eight come from the same invincible description, and each call appends its list here.
        List<Boule> bouleList = new List<Boule>();

        //On spawne les boules invincibles piegeable par le perso

        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 22,77, 15));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 36, 96, 17));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 59, 97, 18));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 82, 98, 20));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 111, 100, 19));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 139, 99, 22));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 170, 97, 18));
        bouleList.AddRange(m_gameData.dataBoules.
            getBouleAutoPosInvincibleSolDesc.createBoules(
            pEnn, pOwner, 180, 80, 17));
        
        return bouleList;

    }
    #endregion Methodes
}
