/*
 * SFX that draws a straight track of "RailWood" sprites from a start point along a direction
 * vector. Both are scaled by 48 from the given values into drawing coordinates, with roughly one
 * plank every 31 units. setXY and setDirectionVec recompute the cached draw vectors and rotation
 * and must be called again whenever position or direction changes. The constructor fetches the
 * tile set first, then sets direction and position. Each plank can wobble across the track by up
 * to shake.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


public class RailRoadSFX : SFX
{
    public Vector2 directionVec;
    public Vector2 directionDrawVec;
    public Vector2 startDrawVec;
    TileSet woodTileSet;
    Vector2 rotCenterWood;

    public float shake;

    #region Constructeurs
    public RailRoadSFX(GameData pGameData, int pLayer, 
        SFXDescription pSfxDesc, float pX, float pY, int pCurrentFrame, int pLifeTime, int pRed, 
        int pBlueAndGreen, float pScaling, Vector2 pDirectionVec) :
        base(pGameData,pLayer,pSfxDesc,pX,pY,pCurrentFrame,pLifeTime,pRed,pBlueAndGreen,pScaling)
    {
        woodTileSet = pGameData.TileSets["RailWood"];
        this.setDirectionVec(pDirectionVec);
        this.setXY(pX, pY);
        rotCenterWood = new Vector2(woodTileSet.TilesWidth / 2, woodTileSet.TilesHeight/2);
    }
    #endregion

    public void setXY(float pX, float pY)
    {
        centreX = pX;
        centreY = pY;
        // Scaling by 48 maps, for example, (2, 3) to a drawing start of (96, 144).
        startDrawVec = Vector2.Multiply(new Vector2(pX,pY),48f);
    }

    public void setDirectionVec(Vector2 pVec)
    {
        directionVec = pVec;
        directionDrawVec = Vector2.Multiply(directionVec, 48f);
        rotationRad = modGame.DistanceToRadiant(directionVec.X,directionVec.Y);

    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
        // Each step is the unit direction times 31. For example, a draw vector of (96, 0) has
        // length 96, gives a step of (31, 0), and the loop runs i = 0 to 3, drawing four planks at
        // x offsets 0, 31, 62 and 93.
        float stepX = directionDrawVec.X / (directionDrawVec.Length() / 31);
        float stepY = directionDrawVec.Y / (directionDrawVec.Length() / 31);

        for (int i = 0; i <= (int)(directionDrawVec.Length() / 31); i++)
        {
            DrawWood(pMapRect, (int)(startDrawVec.X + i * stepX), (int)(startDrawVec.Y + i * stepY));
        }
    }

    private void DrawWood(Rectangle pMapRect, int pCentreX, int pCentreY)
    {
        // modConst.tileTravail and srcRectTravail are shared scratch fields, overwritten on each
        // plank draw.
        modConst.tileTravail = this.woodTileSet.GetTile(0,0);

        // The offset swings between -shake and +shake as Tick advances and is applied at rotation
        // plus PI/2, that is, across the track rather than along it.
        float shakeMouvement = shake * ((float)Math.Sin(m_gamedata.Tick/1.5f));
        int newX = (int)(pCentreX + shakeMouvement * Math.Cos(rotationRad + (Math.PI/2)));
        int newY = (int)(pCentreY + shakeMouvement * Math.Sin(rotationRad + (Math.PI/2)));


        // Subtracting the map rectangle origin turns map positions into on-screen sprite
        // positions.
        int spriteX = newX - pMapRect.X;
        int spriteY = newY - pMapRect.Y;
        
        modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        RenderObject.RenderObj.DrawSpriteFixed(spriteX, spriteY, modConst.srcRectTravail, (float)1,  1,
           (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen,
           (byte)alpha, rotationRad, rotCenterWood);

    }

}
