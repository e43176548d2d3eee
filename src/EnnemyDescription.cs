/// <summary>
/// Holds the shared settings of one enemy type (tiles, layer, speed, hit points, gun, AI, damage,
/// reward, effects and sounds) and acts as its factory. createEnnemi builds an Ennemy that is
/// handed this description, and generateDeathSFX spawns the death effect at an enemy's centre. Both
/// are virtual, so subclasses can return their own enemy type or effect.
/// </summary>
public class EnnemyDescription
{
   public TileSet tileSet;

   public int layer;

   public SFXDescription popUpSFXDesc;
   public SFXDescription deathSFXDesc;
   public float Speed;
   public bool stopOnSolid;
   public int hp;

   public clsGunDescription gunType;
   public AIDescription aIType;
   public bool hurtOnCollision;
   public bool hitable;

   public long cashValue;

   public int collisionDamage;

   SFXDescription sfxDesc;

   public int blueGreenDropFactor;
   public int blueGreenRegenFactor;

   public BloodySFXDescription sangSFXDesc;

   public GunPositionDescriptor m_gunPositionDescriptor;

   /// <summary>
   /// Not set by the constructor, so false until assigned.
   /// </summary>
   public bool copyRotationDataOnDeath;

   public SNDDesc m_popSnd;
   public SNDDesc m_deathSnd;
   public SNDDesc m_hurtSnd;

   /// <summary>
   /// Not set by the constructor, so false until assigned.
   /// </summary>
   public bool isImmobile;

	public EnnemyDescription(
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
      int pBlueGreenDropFactor,
      int pBlueGreenRegenFactor,
      BloodySFXDescription pSangSFXDesc,
      GunPositionDescriptor pGunPositionDescriptor,
      SNDDesc pPopSnd,
      SNDDesc pDeathSnd,
      SNDDesc pHurtSnd
      )
	{
      tileSet = ptileSet;
      layer = pLayer;
      popUpSFXDesc = ppopUpSFXDesc;
      deathSFXDesc = pdeathSFXDesc;
      Speed = pSpeed;
      stopOnSolid = pstopOnSolid;
      hp = php;
      gunType = pgunDescription;
      aIType = paIDescription;
      hurtOnCollision = phurtOnCollision;
      hitable = phitable;
      cashValue = pcashValue;
      collisionDamage = pCollisionDamage;
      blueGreenDropFactor = pBlueGreenDropFactor;
      blueGreenRegenFactor = pBlueGreenRegenFactor;
      this.sangSFXDesc = pSangSFXDesc;
      m_gunPositionDescriptor = pGunPositionDescriptor;

      m_popSnd = pPopSnd;
      m_deathSnd = pDeathSnd;
      m_hurtSnd = pHurtSnd;
      
	}
   public virtual SFX generateDeathSFX(Ennemy pEnn,GameData pGameData)
   {
      // Uses this description's own death effect; the overload lets a caller pass a different one.
      return generateDeathSFX(pEnn, pGameData, this.deathSFXDesc);
   }

   public virtual SFX generateDeathSFX(Ennemy pEnn, GameData pGameData, SFXDescription pDeathSFX)
   {
      
      SFX deathSFX = null;
      // With no effect description nothing is spawned and null is returned. Otherwise the effect
      // is made at the enemy centre with its BlueAndGreen value and a final argument of 1, added
      // to the game's SFX list and returned.
      if (pDeathSFX != null)
      {
         float centreX = (float)pEnn.centreX;
         float centreY = (float)pEnn.centreY;

         deathSFX = pDeathSFX.createSFX(pGameData, centreX, centreY, pEnn.BlueAndGreen, 1);
         pGameData.getSFXs.Add(deathSFX);
      }

      return deathSFX;
   }

   public virtual Ennemy createEnnemi(float pX, float pY, clsOrientation pOrientation, clsOrientation pGunOrientation, GameData pGameData)
   {
      // The enemy is handed this same description instance.
      return new Ennemy(tileSet, layer, pX, pY, pOrientation, pGunOrientation, m_gunPositionDescriptor, pGameData, this);
	}
}
