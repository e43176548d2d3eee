/// <summary>
/// Enemy subclass that caches its radius converted from pixels to tiles, and that value squared.
/// Its circle getters only defer to the base enemy.
/// </summary>
public class TriceratopsEnnemy : Ennemy
{
   public float centreXPourCercle, centreYPourCercle;
   private float rayonFloat, rayonFloatExp2;

	public TriceratopsEnnemy(TileSet pTileSet, int pLayer, float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GunPositionDescriptor pGunPositionDescriptor, GameData pGameData, EnnemyDescription pEnnDesc)
      :base(pTileSet, pLayer, pX, pY, pOrientation, pGunOrientation, pGunPositionDescriptor, pGameData, pEnnDesc)
	{
      // Radius in tiles, e.g. 48 px gives 1.0, squared 1.0.
      rayonFloat = m_rayon / 48.0f;
      rayonFloatExp2 = rayonFloat * rayonFloat;
	}
   public override CercleSingle getCercleSingle()
   {
      return base.getCercleSingle();
   }

   public override Cercle getCercle()
   {
      return base.getCercle();
   }
}
