/*
 * Describes the triceratops enemy. It passes every stat straight to EnnemyDescription with a gun
 * position fixed at a radial offset of (0, 0). createEnnemi builds a TriceratopsEnnemy at the
 * given place and orientations, with its own zero-offset gun descriptor and this description
 * attached.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

	public class TriceratopsEnnemyDescription : EnnemyDescription
	{
		public TriceratopsEnnemyDescription(TileSet ptileSet, int pLayer, SFXDescription ppopUpSFXDesc, SFXDescription pdeathSFXDesc, float pSpeed, bool pstopOnSolid, int php, clsGunDescription pgunDescription, AIDescription paIDescription, bool phurtOnCollision, bool phitable, long pcashValue, int pCollisionDamage, int pBlueAndGreenDrop, int pBlueAndGreenRegen, BloodySFXDescription pSangSFXDesc, SNDDesc pPopSnd, SNDDesc pDeathSnd, SNDDesc pHurtSnd) : base(ptileSet, pLayer, ppopUpSFXDesc, pdeathSFXDesc, pSpeed, pstopOnSolid, php, pgunDescription, paIDescription, phurtOnCollision, phitable, pcashValue, pCollisionDamage, pBlueAndGreenDrop, pBlueAndGreenRegen, pSangSFXDesc, new RadialGunPositionDescriptor(new Vector2(0f, 0f)), pPopSnd, pDeathSnd, pHurtSnd)
		{
		}
		public override Ennemy createEnnemi(float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GameData pGameData)
		{
			// A new zero-offset RadialGunPositionDescriptor is made for each enemy, not reused
			// from the base, so no two enemies hold the same descriptor object. Passing this lets
			// the enemy read its stats from the description.
			TriceratopsEnnemy triceratopsEnnemy = new TriceratopsEnnemy(this.tileSet, this.layer, pX, pY, pOrientation, pGunOrientation, new RadialGunPositionDescriptor(new Vector2(0f, 0f)), pGameData, this);
			return triceratopsEnnemy;
		}
	}
