/*
 * Queues light sprite draws between Begin and End and issues them in one pass through
 * RenderObject.RenderObj.DrawSunlite. Each registerDraw call copies its arguments into parallel
 * arrays at index count, splitting the rectangle and vector into plain numbers. End replays slots
 * 0 to count-1 in registration order. Begin resets count but leaves the arrays as they are, so
 * each frame must call Begin before registering and End after.
 */
namespace GameInstanceNameSpace
{
    public class DeferredLightningDrawManager
    {

        /// <summary>
        /// Size of every parallel array. registerDraw never checks count against it, so more than
        /// 200 registrations between one Begin and the next make the next write fall outside the
        /// arrays and throw.
        /// </summary>
        private const int MAX_LIGHTS = 200;

        private float[] destX = new float[MAX_LIGHTS];
        private float[] destY = new float[MAX_LIGHTS];

        private int[] srcRectLeft = new int[MAX_LIGHTS];
        private int[] srcRectTop = new int[MAX_LIGHTS];
        private int[] srcRectWidth = new int[MAX_LIGHTS];
        private int[] srcRectHeight = new int[MAX_LIGHTS];

        private float[] scalingX = new float[MAX_LIGHTS];
        private float[] scalingY = new float[MAX_LIGHTS];

        private byte[] r = new byte[MAX_LIGHTS];
        private byte[] g = new byte[MAX_LIGHTS];
        private byte[] b = new byte[MAX_LIGHTS];
        private byte[] a = new byte[MAX_LIGHTS];

        private float[] rotationRadiant = new float[MAX_LIGHTS];
        private float[] rotationCenterX = new float[MAX_LIGHTS];
        private float[] rotationCenterY = new float[MAX_LIGHTS];

        /// <summary>
        /// Number of slots filled since the last Begin. End does not reset it, so calling End twice
        /// without a Begin draws the same lights again.
        /// </summary>
        private int count;

        public void Begin()
        {
            count = 0;
        }

        public void End()
        {
            for (int i = 0; i < count; i++)
            {
                RenderObject.RenderObj.DrawSunlite(destX[i], destY[i], srcRectLeft[i], srcRectTop[i], srcRectWidth[i], srcRectHeight[i],
                    scalingX[i], scalingY[i], r[i], g[i], b[i], a[i],
                    rotationRadiant[i], rotationCenterX[i], rotationCenterY[i]);
            }
        }

        public void registerDraw(float pDestX, float pDestY, Microsoft.Xna.Framework.Rectangle pSrcRect, float pScalingX, float pScalingY, 
            byte pR, byte pG, byte pB, byte pA, float pRotationRadiant, Microsoft.Xna.Framework.Vector2 pRotationCenter)
        {
            destX[count] = pDestX;
            destY[count] = pDestY;
            srcRectLeft[count] = pSrcRect.Left;
            srcRectTop[count] = pSrcRect.Top;
            srcRectWidth[count] = pSrcRect.Width;
            srcRectHeight[count] = pSrcRect.Height;
            scalingX[count] = pScalingX;
            scalingY[count] = pScalingY;
            r[count] = pR;
            g[count] = pG;
            b[count] = pB;
            a[count] = pA;
            rotationRadiant[count] = pRotationRadiant;
            rotationCenterX[count] = pRotationCenter.X;
            rotationCenterY[count] = pRotationCenter.Y;
            count++;
        }

    }
}
