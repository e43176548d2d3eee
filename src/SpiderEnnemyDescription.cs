/*
 * Describes a spider enemy type. Every setting goes to the base description, but no blood effect
 * is passed and the gun position is radial at zero offset. createEnnemi builds a SpiderEnnemy
 * instead of a plain Ennemy.
 */
using ZombieGame;
using Microsoft.Xna.Framework;

public class SpiderEnnemyDescription : EnnemyDescription
{
   public SpiderEnnemyDescription(
      TileSet ptileSet,
      int pLayer,
      SFXDescription ppopUpSFXDesc,
      SFXDescription pdeathSFXDesc,
      float pSpeed,
      bool pstopOnSolid,
      int php,
      clsGunDescription pgunDescription,
      AIDescription paIDescription,
      bool phurtOnCollision,
      bool phitable,
      long pcashValue,
      int pCollisionDamage,
      int pBlueAndGreenDrop,
      int pBlueAndGreenRegen,
      SNDDesc pPopSnd,
      SNDDesc pDeathSnd,
      SNDDesc pHurtSnd
      )
		: base(ptileSet,
			pLayer,
			ppopUpSFXDesc,
			pdeathSFXDesc,
			pSpeed,
			pstopOnSolid,
			php,
			pgunDescription,
			paIDescription,
			phurtOnCollision,
			phitable,
			pcashValue,
			pCollisionDamage,
			pBlueAndGreenDrop,
			pBlueAndGreenRegen,
			null,
			new RadialGunPositionDescriptor(new Vector2(0, 0)),
         pPopSnd,
         pDeathSnd,
         pHurtSnd
			)
	{

	}

   public override Ennemy createEnnemi(float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GameData pGameData)
   {
      // Each spider gets a fresh zero-offset radial gun position instead of the one stored on the
      // description.
      return new SpiderEnnemy(tileSet, layer, pX, pY, pOrientation, pGunOrientation, new RadialGunPositionDescriptor(new Vector2(0, 0)), pGameData, this);
   }
}
