/*
 * Boule owned by an enemy that, when its description allows, passes strikes it receives to that
 * enemy's AI.
 */
namespace world.Boule
{
	public class HitableBoule : global::Boule
	{
		
		//Properties
		//==========
		public Ennemy m_owner;
		
		//Constructeur
		//============
		public HitableBoule(GameData pGameData, int pLayer, BouleDescription pBoulDesc,
		                    float pStartRad, long pExpiryTick, Ennemy pOwner) : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick)
		{
			m_owner = pOwner;	
		}
		
		//METHODS
		//=======
		public override void Hit(DamageStrike pDamageStrike)
		{
			// When the flag is false, the strike is dropped and m_owner is not touched.
			if (m_BoulDesc.m_DeliverDamageToEnnemy)
			{
				m_owner.ai.Hurt(pDamageStrike);
			}
		}
		
	}//Endcl
}//Endns
