/*
 * Moves an effect from just outside the map to a target point, while also tracking a spin angle,
 * spin radius and height. The constructor takes the flight length from the description and picks
 * the start point from the target's position. Tick then moves the centre straight from start to
 * target over the first 60 percent of that length. Over the rest, as lifetime goes toward
 * totalLifeTime, it winds the spin step and spin radius down toward zero and the height from 1.25
 * down toward 1.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

public class IncomingTriceratopsSFX : SFX
{
    private const float RAD_SPEED = 0.35F;
    private const float RAD_DISTANCE = 2.0943952f;
    private const float LANDING_TIME = 0.6f;
    private const float MAX_HEIGHT = 1.25f;
    private const int SHADE_ALPHA = 20;

    private float currentRad;

    private long totalLifeTime;
    private long lifeTimeOfLanding;
    private float startX;
    private float startY;
    private float goingToX;
    private float goingToY;

    private float radDistance = RAD_DISTANCE;
    private float currentHeight = MAX_HEIGHT;
    
    public IncomingTriceratopsSFX(GameData pGameData,int pLayer,SFXDescription pSfxDesc,float pX,float pY,
        int pCurrentFrame,int pLifeTime,int pRed,int pBlueAndGreen,float pScaling)
        : base(pGameData, pLayer, pSfxDesc, pX, pY,pCurrentFrame, pLifeTime, pRed, pBlueAndGreen, pScaling)
    {
        // The flight length comes from the description's first frame delay, not from pLifeTime.
        // Landing falls at 60 percent of it; for example, 100 gives a landing time of 60.
        totalLifeTime = pSfxDesc.tickToNextFrame[0];
        lifeTimeOfLanding = (long)(this.totalLifeTime * LANDING_TIME);

        goingToX = pX;
        goingToY = pY;
        // dx and dy become the target's distance to the nearer left or right edge and to the
        // nearer top or bottom edge. The start is placed 2 units outside the closer edge, centred
        // along it; a tie goes to the top or bottom. Example: on a 20 by 10 map, a target at (3,
        // 4) gives dx 3 and dy 4, so the start is (-2, 5).
        float dx = pX;
        float dy = pY;
        if (dx > pGameData.getCurrentMap.Width / 2)
            dx = pGameData.getCurrentMap.Width - pX;
        if (dy > pGameData.getCurrentMap.Height / 2)
            dy = pGameData.getCurrentMap.Height - pY;
        if (dx < dy)
        {
            if (pX < pGameData.getCurrentMap.Width / 2)
            {
                this.startX = -2;
                this.startY = pGameData.getCurrentMap.Height / 2;
            }
            else
            {
                this.startX = pGameData.getCurrentMap.Width + 2;
                this.startY = pGameData.getCurrentMap.Height / 2;
            }
        }
        else
        {
            if (pY < pGameData.getCurrentMap.Height / 2)
            {
                this.startY = -2;
                this.startX = pGameData.getCurrentMap.Width / 2;
            }
            else
            {
                this.startY = pGameData.getCurrentMap.Height + 2;
                this.startX = pGameData.getCurrentMap.Width / 2;
            }
        }
    }

    public override void Tick()
    {
        base.Tick();
        // high is lifetime as a fraction of the landing time, capped at 1, so the centre stays on
        // the target once it arrives. With a landing time of 60, a lifetime of 30 puts the centre
        // halfway along.
        float high = ((float)this.lifetime) / this.lifeTimeOfLanding;
        if(high>1)
            high=1;
        // high2 reduces to (totalLifeTime - lifetime) / (totalLifeTime - lifeTimeOfLanding). It is
        // above 1 before landing, hence the cap, and falls to 0 at totalLifeTime. With a total of
        // 100 and a lifetime of 80 it is 0.5, giving height 1.125 and half the spin step and
        // radius.
        float high2 = ((float)(this.totalLifeTime - this.lifeTimeOfLanding-(this.lifetime - this.lifeTimeOfLanding))) / (this.totalLifeTime - this.lifeTimeOfLanding);
        if(high2>1)
            high2=1;
        this.centreX = this.startX + (this.goingToX - this.startX) * high;
        this.centreY = this.startY + (this.goingToY - this.startY) * high;
        if (lifetime < lifeTimeOfLanding)
        {
            this.currentRad += RAD_SPEED;
        }
        else
        {
            this.currentHeight = 1 + 0.25f * high2;
            this.currentRad += RAD_SPEED * high2;
            this.radDistance = RAD_DISTANCE * high2;
        }
    }

    public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
    {
    }    
        
    private static readonly Vector2 rotCenter = new Vector2(51, 47);
}
