/*
 * Builds a ring of shield orbs spaced evenly around a full circle. The description stores the
 * orbit radius, the angular speed and the orb count. createBoules turns these into one BouleShield
 * per slot, each given its own start angle and a shared expiry tick.
 */
using System.Collections.Generic;

 public class BouleShieldDescription : BouleDescription
{
	/// <summary>
	/// Orbit radius, stored for the BouleShield instances that receive this description.
	/// </summary>
	public float rayonRotation;
	/// <summary>
	/// Angular speed, also read by each BouleShield through the description passed to it.
	/// </summary>
	public float radSpeed;
	/// <summary>
	/// Number of orbs per ring; it sets both the angular step and the loop count in createBoules.
	/// </summary>
	public int nbBoules;
	public BouleShieldDescription(GameData pGameData, int pLayer, TileSet pTileSet, long pLifetime, float pRayonRotation, float pRadSpeed, int pDamage, int pNbBoules, bool pCollidesWithEnnemy, bool pCollidesWithEnnemyBullet, bool pcollidesWithHero, bool pCollidesWithHeroBullet) : base(pGameData, pLayer, pTileSet, pLifetime, pDamage, pCollidesWithEnnemy, pCollidesWithEnnemyBullet, pcollidesWithHero, pCollidesWithHeroBullet, false, 0f, 0f)
	{
		this.rayonRotation = pRayonRotation;
		this.radSpeed = pRadSpeed;
		this.nbBoules = pNbBoules;
	}
	public override System.Collections.Generic.List<Boule> createBoules()
	{
		System.Collections.Generic.List<Boule> list = new System.Collections.Generic.List<Boule>();
		// 6.2831855 is 2π as a float, so the circle is split into equal steps: nbBoules = 4 gives
		// a step of π/2 and start angles 0, π/2, π and 3π/2.
		float num = 6.2831855f / (float)this.nbBoules;
		int num2 = 0;
		// The bound is compared as long, so nbBoules = 0 gives 0 <= -1, the loop never runs and
		// the list comes back empty.
		while ((long)num2 <= (long)this.nbBoules - 1L)
		{
			// Each orb expires at the current tick plus lifeTime, so one ring shares one expiry
			// tick.
			list.Add(new BouleShield(this.m_gameData, this.layer, this, num * (float)num2, this.lifeTime + this.m_gameData.Tick));
			num2++;
		}
		return list;
	}
}
