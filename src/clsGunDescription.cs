/*
 * Holds one weapon's settings: shot and bullet tile sets, collision effect, gameplay numbers,
 * sounds and the bullet AI description. createGun builds a Gun that receives this object and its
 * owner, so every gun made from one description shares these values. The constructor copies its
 * arguments and derives two values: the diagonal speed, and a bullet radius taken from the bullet
 * tile width.
 */
using ZombieGame;
using System; 
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

public class clsGunDescription
{
    //Graphics
    public TileSet onShootTileSet;
    public TileSet bulletTileSet;
    public bool bulletDestructable = true;
    public SFXDescription sfxDescOnCollision;
    /// <summary>
    /// Both arrays are fixed at eight entries and stay zero unless they are filled after
    /// construction.
    /// </summary>
    public int[] xShootSource = new int[8];
    public int[] yShootSource = new int[8];

    //GamePlay
    public long coolDown;
    public float distance;
    public float velocity;
    public float diagonalVelocity;
    public bool stopOnSolid;

    public bool hurtEnnemy;
    public bool hurtFriendly;
    public float focus;
    public int damage;
    public int m_rayon;
    public int m_rayonExp2;

    private GameData m_gameData;
    public IBulletAIDescription bulletAIDescription;


    #region SOUND
    public SNDDesc m_shootSnd;
    public SNDDesc m_HitSnd;
    #endregion

    /// <summary>
    /// The constructor does not set this, so it stays false unless assigned afterwards.
    /// </summary>
    public bool isWave;//création d'un faisceau 


    #region Constructeurs
    public clsGunDescription(GameData pGameData, TileSet pOnShootTileSet, TileSet pBulletTileSet, SFXDescription psfxDescOnCollision, int pCoolDown, int pDistance,
        float pVelocity, bool pStopOnSolid, bool pHurtEnnemy, bool pHurtFriendly, float pFocus, int pDamage, IBulletAIDescription pBulletAIDescription, SNDDesc pShootSnd, SNDDesc pHitSnd)
    {
        m_gameData = pGameData;
        onShootTileSet = pOnShootTileSet;
        bulletTileSet = pBulletTileSet;
        sfxDescOnCollision = psfxDescOnCollision;
        this.coolDown = pCoolDown;
        this.distance = pDistance;
        this.velocity = pVelocity;
        // sin(PI/4) is about 0.7071, so a velocity of 10 gives about 7.07 on each axis, keeping a
        // 45-degree shot at the same overall speed.
        this.diagonalVelocity = pVelocity * (float)Math.Sin(Math.PI / 4);
        this.stopOnSolid = pStopOnSolid;
        this.hurtEnnemy = pHurtEnnemy;
        this.hurtFriendly = pHurtFriendly;
        this.focus = pFocus;
        this.damage = pDamage;
        this.bulletAIDescription = pBulletAIDescription;

        this.m_shootSnd = pShootSnd;
        this.m_HitSnd = pHitSnd;

        // The radius is half the bullet tile width, e.g. width 16 gives rayon 8 and rayonExp2 64;
        // a null bullet tile set leaves both at 0.
        if (bulletTileSet != null)
        {            
            m_rayon = bulletTileSet.TilesWidth / 2;
            m_rayonExp2 = m_rayon * m_rayon;
        }


    }
    #endregion
    
    public Gun createGun(GameData pGameData, Bonome pOwner)
    {
        return new Gun(pGameData, this, pOwner);
    }

}
