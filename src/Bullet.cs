/*
 * Models one projectile fired from a gun description. It keeps a position and velocity, counts
 * travelled range against the gun's maximum distance, and exposes a Cercle and a DamageStrike for
 * hit tests. Move advances it by one velocity step and lets an optional IBulletAI act. destroy
 * removes it from GameData.Bullets, plays the hit sound and may leave an impact effect. Draw
 * either renders the gun's bullet tile turned along the velocity or hands drawing to the
 * IBulletAI.
 */
using ZombieGame;
using System;
using System.Collections.Generic;

public class Bullet {
    public clsGunDescription gunDesc;
    public float x;
    public float y;
    public clsOrientation orientation;
    public float velocityX;
    public float velocityY;
    public float distance;
    /// <summary>
    /// Range added to distance on every Move. It is the gun's velocity value, not the length of
    /// velocityX/velocityY.
    /// </summary>
    private float distInc;
    // declare a game object to access it's methods and stuff
    private GameData m_gameData;
    // hit tester
    public Cercle cercle;
    private int rayon;
    public int layer;
    public float scaling = 1.0f;

    // for drawing
    public float m_radForDraw;
    public Microsoft.Xna.Framework.Vector2 m_rotCenter;
    /// <summary>
    /// When set, it replaces the default drawing, gets Think after each Move and gets Destroy when
    /// the bullet is destroyed.
    /// </summary>
    public IBulletAI bulletAI;

    public Bullet(GameData pGameData, int pLayer,clsGunDescription pGunDesc, clsOrientation porientation, float pX, float pY, float pVelocityX, float pVelocityY) {
        m_gameData = pGameData;
        this.layer = pLayer;
        this.gunDesc = pGunDesc;
        this.x = pX;
        this.y = pY;
        this.orientation = porientation;
        this.velocityX = pVelocityX;
        this.velocityY = pVelocityY;
        // Draw rotation is the angle modGame.DistanceToRadiant gives for the velocity, plus π/2.
        // It is computed only here, so later changes to velocityX/velocityY do not turn the
        // sprite.
        m_radForDraw = (float)(modGame.DistanceToRadiant(this.velocityX,this.velocityY) + (Math.PI/2));
        this
    .distInc = pGunDesc.velocity;
        this.distance = 0;
        m_rotCenter = new Microsoft.Xna.Framework.Vector2((float)(gunDesc.m_rayon),(float)(gunDesc.m_rayon));
        this.rayon = pGunDesc.m_rayon;
        // Positions are multiplied by 48 for the Cercle; getCercle later overwrites its x and y
        // from the current position.
        this.cercle = new Cercle((int) (x * 48f + gunDesc.m_rayon), (int) (y * 48f + gunDesc.m_rayon), gunDesc.m_rayon, gunDesc.m_rayonExp2 );

    }

    public DamageStrike getDamageStrike()
    {
        return new DamageStrike(this.getCercle() , this.velocityX,this.velocityY,1 ,  gunDesc.damage,gunDesc.isWave);
    }

    public void Move() {
        this.x += this.velocityX;
        this.y += this.velocityY;
        this.distance += this
    .distInc;
        if(bulletAI != null){
            bulletAI.Think();
        }
    }
    public void destroy() {
        this.gunDesc.m_HitSnd.PlaySound(1, 0.0f);
        m_gameData.Bullets.Remove(this);
        // The impact effect spawns only when the bullet is removed before distance reaches the
        // gun's range. Its rotation is modConst.Rnd() scaled by 6.28.
        if((!this.IsOverDistance()) && (this.gunDesc.sfxDescOnCollision != null)){
            SFX sfx = this.gunDesc.sfxDescOnCollision.createSFX(m_gameData,this.x,this.y,128,1.0f);
            sfx.alpha=175;
            sfx.rotationRad = modConst.Rnd()*6.28f;
            m_gameData.getSFXs.Add(sfx);
        }
        if(bulletAI != null){
            bulletAI.Destroy();
        }

    }
    /// <summary>
    /// Refreshes the stored Cercle's x and y from the current position before returning it, so
    /// getDamageStrike always uses the up-to-date position.
    /// </summary>
    public Cercle getCercle() {
        this.cercle.x = (int) (this.x * 48f);
        this.cercle.y = (int) (this.y * 48f);
        return this.cercle;
    }
    public SinglePosition getPosition() {
        return new SinglePosition(this.x ,this.y);
    }
    public Boolean IsOverDistance() {
        return (this.distance >= this.gunDesc.distance);
    }
    public void Draw( ZombieSurface pDestSrf,Microsoft.Xna.Framework.Rectangle pMapRect, Microsoft.Xna.Framework.Rectangle pDestRect) {
        if(this.bulletAI == null){
            // Tile set, tile and source rectangle pass through modConst's shared working fields,
            // which this call overwrites. Tile (0,0) is used, placed relative to pMapRect's
            // top-left.
            modConst.tileSetTravail = this.gunDesc.bulletTileSet;
            if(modConst.tileSetTravail != null){
                modConst.tileTravail =  modConst.tileSetTravail.GetTile(0,0);
                int posX = (int) (this.x * 48f - pMapRect.X);
                int posY = (int) (this.y * 48f - pMapRect.Y);
                modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

                RenderObject.RenderObj.DrawSpriteFixed(posX,posY
                    , modConst.srcRectTravail
                    , this.scaling
                    , this.scaling
                    , 128,128,128,255
                    , (float)(this.m_radForDraw)
                    , this.m_rotCenter);

            }
        }else{
            this.bulletAI.Draw(pDestSrf,pMapRect,pDestRect);
        }
    }
}
