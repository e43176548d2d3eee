/*
 * Each frame, HandleBullets moves every bullet, resolves contacts between the hero, living
 * enemies, boules and bullets, then destroys the bullets flagged along the way. Circle pairings
 * come from two fixed pools of 1000 objects reused in a cycle, so collision passes take existing
 * entries rather than creating new ones. HandleCollisions builds this frame's boule and enemy
 * lists, applies charged-enemy forces, checks boules and enemies against the hero, then passes
 * each bullet and those lists to HandleBulletCollisions. Bullet removal is deferred through
 * m_bulletsToRemove until RemoveBullets runs, and cleanUpRequested triggers pruning of dead
 * enemies.
 */
using ZombieGame;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class BulletManager
{
	public MasterPumpAI m_Pompe;
	public bool cleanUpRequested;
	private const float BULLET_LEFT_BORDER = 1.2f;
	private const float BULLET_TOP_BORDER = 1.2f;
	private const float BULLET_RIGHT_BORDER = 1.2f;
	private const float BULLET_BOTTOM_BORDER = 1.2f;
	private GameData m_gameData;
	/// <summary>
	/// Pool slots are overwritten in turn; a slot keeps its contents until the index comes back
	/// around 1000 calls later.
	/// </summary>
	private CercleBoule[] m_cerclesBoules = new CercleBoule[1000];
	private CercleEnnemi[] m_cerclesEnn = new CercleEnnemi[1000];
	private int iCB;
	/// <summary>
	/// The index is advanced before writing, so after construction the first call fills slot 1; at
	/// 999 the next step goes to 1000 and wraps to 0.
	/// </summary>
	private CercleBoule newCB(Boule pBoule, Cercle pCercle)
	{
		this.iCB++;
		if (this.iCB > 999)
		{
			this.iCB = 0;
		}
		this.m_cerclesBoules[this.iCB].m_boule = pBoule;
		this.m_cerclesBoules[this.iCB].m_cercle = pCercle;

		return this.m_cerclesBoules[this.iCB];
	}
	private int iCE;
	private CercleEnnemi newCE(Ennemy pEnn, Cercle pCercle)
	{
		this.iCE++;
		if (this.iCE > 999)
		{
			this.iCE = 0;
		}
		this.m_cerclesEnn[this.iCE].m_ennemi = pEnn;
		this.m_cerclesEnn[this.iCE].m_cercle = pCercle;

		return this.m_cerclesEnn[this.iCE];
	}
	private List<Bullet> m_bulletsToRemove = new List<Bullet>();
	/// <summary>
	/// Every pool slot is filled here so newCB and newCE can assign fields without null checks.
	/// </summary>
	public BulletManager(GameData pGameData)
	{
		this.m_gameData = pGameData;
		for (int xxx = 0; xxx < 1000; xxx++)
		{
			this.m_cerclesBoules[xxx] = new CercleBoule(null, null);
			this.m_cerclesEnn[xxx] = new CercleEnnemi(null, null);
		}
	}
	public void HandleBullets()
	{
		// A fresh list each frame, so flags from the previous frame never carry over; the move,
		// collide, remove order means collisions test the new positions.
		this.m_bulletsToRemove = new List<Bullet>();
			this.MoveBullets();
			this.HandleCollisions();
			this.RemoveBullets();
	}
	private void MoveBullets()
	{
		for (int i = this.m_gameData.Bullets.Count - 1; i >= 0; i--)
		{
			this.m_gameData.Bullets[i].Move();
		}
	}
	private void HandleCollisions()
	{
		Cercle cercle = this.m_gameData.getHero.getCercle();
		List<CercleEnnemi> list = new List<CercleEnnemi>();
		List<CercleBoule> list2 = new List<CercleBoule>();

		foreach (Boule current in this.m_gameData.getBoules)
		{
			list2.Add(this.newCB(current, current.getCercle()));
		}

		foreach (Ennemy current2 in this.m_gameData.getLivingEnnemies)
		{
			list.Add(this.newCE(current2, current2.getCercle()));
		}
		
		// Each pair of charged enemies is visited once with j < k, e.g. with 3 enemies: (0,1),
		// (0,2), (1,2); with 0 or 1 enemy the loop does not run.
		for (int j = 0; j <= this.m_gameData.getLivingEnnemies.ChargedEnnemies.Count - 2; j++)
			{
				for (int k = j + 1; k <= this.m_gameData.getLivingEnnemies.ChargedEnnemies.Count - 1; k++)
				{
					this.m_gameData.getLivingEnnemies.ChargedEnnemies[j].ApplyForces(this.m_gameData.getLivingEnnemies.ChargedEnnemies[k]);
				}
			}
			foreach (CercleBoule current3 in list2)
			{
				if (current3.m_boule.m_BoulDesc.collidesWithHero && modCollision.circleToCircle(current3.m_cercle, cercle))
				{
					DamageStrike damageStrike = current3.m_boule.getDamageStrike();
					current3.m_boule.DeliversAttack(damageStrike);
					this.m_gameData.getHero.hurt(damageStrike);
				}
			}
			foreach (CercleEnnemi current4 in list)
			{
				foreach (CercleBoule current5 in list2)
				{
					if (current5.m_boule.m_BoulDesc.collidesWithEnnemy && modCollision.circleToCircle(current5.m_cercle, current4.m_cercle))
					{
						current4.m_ennemi.ai.Hurt(current5.m_boule.getDamageStrike());
					}
				}
				// isAlive is rechecked because boule hits in the loop above may just have killed
				// this enemy.
				if (current4.m_ennemi.isAlive && current4.m_ennemi.EnnDesc.hurtOnCollision && modCollision.circleToCircle(cercle, current4.m_cercle))
				{
					DamageStrike damageStrike2 = current4.m_ennemi.getDamageStrike();
					current4.m_ennemi.ai.DeliversAttack(damageStrike2);
					this.m_gameData.getHero.hurt(damageStrike2);
				}
			}

			// The loop runs over a snapshot, so changes to m_gameData.Bullets during collision
			// handling do not disturb it.
			List<Bullet> list3 = new List<Bullet>();
			list3.AddRange(this.m_gameData.Bullets);
			foreach (Bullet current6 in list3)
			{
				this.HandleBulletCollisions(current6, cercle, list, list2);
			}
			if (this.cleanUpRequested)
			{
				this.cleanUpRequested = false;
				// Walking backwards keeps RemoveAt from shifting entries not yet visited.
				for (int l = this.m_gameData.getLivingEnnemies.Count - 1; l >= 0; l--)
				{
					if (!this.m_gameData.getLivingEnnemies[l].isAlive)
					{
						this.m_gameData.getLivingEnnemies.RemoveAt(l);
					}
				}
			}

	}
	private void HandleBulletCollisions(Bullet current6, Cercle cercle, List<CercleEnnemi> list, List<CercleBoule> list2)
	{
				// Bullets within 1.2 units of any map edge are dropped; with a map 40 wide, x must
				// stay between 1.2 and 38.8.
				if (current6.x < 1.2f || current6.y < 1.2f || current6.x > (float)this.m_gameData.getCurrentMap.Width - 1.2f || current6.y > (float)this.m_gameData.getCurrentMap.Height - 1.2f)
				{
					this.m_bulletsToRemove.Add(current6);
					return;
				}
					Cercle cercle2 = current6.getCercle();
					// Bullets that can hit the hero are first absorbed by any boule that blocks
					// enemy bullets.
					if (current6.gunDesc.hurtFriendly)
					{
						foreach (CercleBoule current7 in list2)
						{
							if (current7.m_boule.m_BoulDesc.collidesWithEnnemyBullet && modCollision.circleToCircle(cercle2, current7.m_cercle))
							{
								this.m_bulletsToRemove.Add(current6);
								return;
							}
						}
						if (modCollision.circleToCircle(cercle2, cercle))
						{
							this.m_gameData.getHero.hurt(current6.getDamageStrike());
							// Without stopOnSolid the bullet stays live and goes on to the enemy
							// checks below.
							if (current6.gunDesc.stopOnSolid)
							{
								this.m_bulletsToRemove.Add(current6);
								return;
							}
						}
					}
					if (current6.gunDesc.hurtEnnemy)
					{
						foreach (CercleBoule current8 in list2)
						{
							if (current8.m_boule.m_BoulDesc.collidesWithHeroBullet && modCollision.circleToCircle(cercle2, current8.m_cercle))
							{
								current8.m_boule.Hit(current6.getDamageStrike());
								// && binds tighter than ||, so this reads (DestroysBullets &&
								// bulletDestructable) || stopOnSolid.
								if (current8.m_boule.DestroysBullets && current6.gunDesc.bulletDestructable || current6.gunDesc.stopOnSolid)
								{
									this.m_bulletsToRemove.Add(current6);
									return;
								}
								else if (current6.gunDesc.sfxDescOnCollision != null)
								{
									this.m_gameData.getSFXs.Add(current6.gunDesc.sfxDescOnCollision.createSFX(this.m_gameData, current6.x, current6.y, 128, 1f));
								}
							}
						}
						foreach (CercleEnnemi current9 in list)
						{
							if (modCollision.circleToCircle(cercle2, current9.m_cercle))
							{
								// Invincible enemies take damage only from destructable bullets,
								// and only when their AI is a TriceratopsAI.
								if (!current9.m_ennemi.Invincible || (current6.gunDesc.bulletDestructable && current9.m_ennemi.ai is TriceratopsAI))
								{
									current9.m_ennemi.ai.Hurt(current6.getDamageStrike());
								}
								if (current6.gunDesc.stopOnSolid)
								{
									this.m_bulletsToRemove.Add(current6);
									return;
								}
								else if (current6.gunDesc.sfxDescOnCollision != null)
								{
									this.m_gameData.getSFXs.Add(current6.gunDesc.sfxDescOnCollision.createSFX(this.m_gameData, current6.x, current6.y, 128, 1f));
								}
							}
						}
					}
					// Every earlier flag returns at once, so each bullet is added to the removal
					// list at most once per call.
					if (current6.IsOverDistance())
					{
						this.m_bulletsToRemove.Add(current6);
					}
	}
	public void DrawLayer(int pLayer, ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
	{
		// Bullets draw only on layer 8; other layers do nothing.
		if (pLayer == 8)
		{
			foreach (Bullet current in this.m_gameData.Bullets)
			{
				current.Draw(pDestSrf, pMapRect, pDestRect);
			}
		}
	}
	private void RemoveBullets()
	{
		foreach (Bullet current in this.m_bulletsToRemove)
		{
			current.destroy();
		}
	}
}
