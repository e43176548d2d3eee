/*
 * Describes one wagon variant. The constructor works out a fixed set of docking points relative to
 * the tile center. createBoules builds the single visible wagon object, and createHitBoules builds
 * its hit areas. The rad/radius pairs are public fields that other code can read after
 * construction.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class BouleTrainWagon2Description : BouleTrainWagonBaseDescription 
{
  /// <summary>
  /// Four fixed points in tile pixels, 48 apart in X on the same row Y=67.
  /// </summary>
  const int NINJA1_BASE_X = 31;
    const int NINJA1_BASE_Y = 67;
    const int NINJA2_BASE_X = 79;
    const int NINJA2_BASE_Y = 67;
      const int NINJA3_BASE_X = 127;
    const int NINJA3_BASE_Y = 67;
    const int NINJA4_BASE_X = 175;
    const int NINJA4_BASE_Y = 67;
    
    public float m_ninja1_baseRad;
    public float m_ninja1_baseRadius;
    public float m_ninja2_baseRad;
    public float m_ninja2_baseRadius;
    public float m_ninja3_baseRad;
    public float m_ninja3_baseRadius;
    public float m_ninja4_baseRad;
    public float m_ninja4_baseRadius;

    public BouleTrainWagon2Description(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, int pDamage, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet, int pPoid) : base(pGameData, pLayer, pTileSet,pLifetime,pDamage,pCollidesWithEnnemy,pCollidesWithEnnemyBullet,pcollidesWithHero,pCollidesWithHeroBullet,pPoid)
    {
        // Integer halves, so an odd tile width of 255 gives 127 here but 127.5 for the rotation
        // center set in createBoulesBase.
        int centerX = pTileSet.TilesWidth / 2;
        int centerY = pTileSet.TilesHeight / 2;

        // Each call is given one point and the tile center, and writes the matching rad and radius
        // fields through ref.
        modGame.FindDockedData(ref m_ninja1_baseRad, ref m_ninja1_baseRadius,(float)NINJA1_BASE_X,(float)NINJA1_BASE_Y,centerX,centerY);
         modGame.FindDockedData(ref m_ninja2_baseRad,ref m_ninja2_baseRadius,(float)NINJA2_BASE_X,(float)NINJA2_BASE_Y,centerX,centerY);
           modGame.FindDockedData(ref m_ninja3_baseRad, ref m_ninja3_baseRadius, (float)NINJA3_BASE_X,(float)NINJA3_BASE_Y,centerX,centerY);
             modGame.FindDockedData(ref m_ninja4_baseRad, ref m_ninja4_baseRadius,(float)NINJA4_BASE_X,(float)NINJA4_BASE_Y,centerX,centerY);
    }

    

    public override List<Boule> createBoules()
    {
        List<Boule> rotBoules = createBoulesBase();

        

        return rotBoules;
    }

    protected List<Boule> createBoulesBase()
    {
        List<Boule> retour = new List<Boule>();

        // Passes this description so the wagon reads its tile set and data from it; 0 and -1 are
        // passed as given.
        BouleTrain b = new BouleTrainWagon2(m_gameData, layer, this, 0, -1, m_poid);

        // Float division puts the pivot at the exact tile center.
        b.rotationCenter.X = tileSet.TilesWidth / 2f;
        b.rotationCenter.Y = tileSet.TilesHeight / 2f;

        retour.Add(b);

        return retour;
    }
    public override List<Boule> createHitBoules(Ennemy pEnn, Boule pOwner)
    {
        List<Boule> retour = new List<Boule>();
        // Two hit-area groups from the same HitAreaDesc that differ only in the first numeric
        // argument, 65 versus 144.
        retour.AddRange(HitAreaDesc.createBoules(pEnn, pOwner,65,62,62));
        retour.AddRange(HitAreaDesc.createBoules(pEnn, pOwner, 144, 62, 62));
        return retour;
    }
}
