/*
 * Queues sprite draws during a frame and issues them together later. Begin resets the queue, and
 * each registerDraw copies its arguments into parallel arrays at index count. End then replays the
 * entries in registration order through DrawSpriteFixed, so calls must run Begin, registerDraw any
 * number of times, then End.
 */
namespace Zalrovel_Age
{
    public class DeferredNormalDrawManager
    {
        /// <summary>
        /// Fixed length of every parallel array; no more than this many registerDraw calls may fall
        /// between one Begin and the next, since the arrays never grow.
        /// </summary>
        private const int MAX_LIGHTS = 10;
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
        /// Number of queued entries; slot i across all the arrays describes one draw, and only
        /// indices below count hold current data.
        /// </summary>
        int count;
        /// <summary>
        /// Scratch values rebuilt from the arrays for each entry in End, so no new Rectangle or
        /// Vector2 is made per draw.
        /// </summary>
        private Microsoft.Xna.Framework.Rectangle m_srcRect = new Microsoft.Xna.Framework.Rectangle(0, 0, 0, 0);
        private Microsoft.Xna.Framework.Vector2 m_vecRotCenter = new Microsoft.Xna.Framework.Vector2(0, 0);

        public void Begin()
        {
            // Only the counter is cleared; old array contents remain until the next registrations
            // overwrite them.
            count = 0;
        }
        public void End()
        {
            // count is not reset here, so calling End twice without Begin draws the same entries
            // again.
            for (int i = 0; i < count; ++i)
            {
                m_srcRect.X = srcRectLeft[i];
                m_srcRect.Y = srcRectTop[i];
                m_srcRect.Width = srcRectWidth[i];
                m_srcRect.Height = srcRectHeight[i];
                m_vecRotCenter.X = rotationCenterX[i];
                m_vecRotCenter.Y = rotationCenterY[i];
                RenderObject.RenderObj.DrawSpriteFixed(destX[i], destY[i], m_srcRect, scalingX[i], scalingY[i], r[i], g[i], b[i], a[i], rotationRadiant[i], m_vecRotCenter);
            }
        }

        public void registerDraw(float pDestX, float pDestY, Microsoft.Xna.Framework.Rectangle pSrcRect, float pScalingX, float pScalingY, byte pR, byte pG, byte pB, byte pA, float pRotationRadiant, Microsoft.Xna.Framework.Vector2 pRotationCenter)
        {
            // The rectangle and rotation center are split into scalar fields here and rebuilt in
            // End.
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
            ++count;
        }
    }
}
