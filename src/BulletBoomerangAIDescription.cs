/*
 * Factory that gives each bullet a new BulletBoomerangAI built with the fixed arguments false, 0f
 * and 255.
 */
using ZombieGame;
public class BulletBoomerangAIDescription : IBulletAIDescription
{
	public IBulletAI createBulletAI (GameData pGameData,
	                                 Bullet pBullet){
		return new BulletBoomerangAI (pGameData,
		                              pBullet,
		                              false,
		                              0f,
		                              255);
	}
}
