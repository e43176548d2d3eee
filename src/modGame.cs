/*
 * Static math and platform helpers: the current real time from the XNA game, angle conversions
 * between radians and a byte, a purchase-privilege check for a signed-in gamer, and polar docking
 * helpers. DistanceToRadiant turns an offset into an angle in 0 to 2π. FindDockedData uses it to
 * store a point as a radius and angle around a centre, and FindDockedPos turns that back into a
 * position around a moved and rotated base.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

static class modGame
    {
        /// <summary>
        /// Static scratch vector reused by DistanceToRadiant.
        /// </summary>
        private static Vector2 vecTravail = new Vector2(0, 0);
        public const float PiOnTwo = (float)(Math.PI / 2);
        public static TimeSpan Now()
        {
            return RenderObject.GameXNA.GameTimeAtUpdate().TotalRealTime;
        }

        public static void MsgBox(string pText)
        {
        }

        /// <summary>
        /// Maps 0 to 2π onto 0 to 255 with truncation; for example, π gives 127.
        /// </summary>
        public static byte SingleToByte(float pSingle)
        {
            pSingle /= 2 * (float)Math.PI;

            return (byte)(pSingle * 255);
        }

        /// <summary>
        /// Returns false when no gamer is signed in at that index or the gamer is not signed in to
        /// Live; otherwise the purchase-content privilege decides.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            SignedInGamer signedInGamer = Gamer.SignedInGamers[player];
            if (signedInGamer == null) return false;
            if (!signedInGamer.IsSignedInToLive) return false;
            return signedInGamer.Privileges.AllowPurchaseContent;
        }

        /// <summary>
        /// Inverse of SingleToByte: 127 gives about 3.13, so a round trip loses up to one step of
        /// 2π/255.
        /// </summary>
        public static float ByteToSingle(byte pByte)
        {
            float result = (float)pByte;
            result /= 255;
            result *= 2 * (float)Math.PI;

            return result;
        }

        /// <summary>
        /// Returns the angle of (pDx, pDy) measured from +X toward +Y, in 0 to 2π; a zero offset
        /// returns 0.
        /// </summary>
        public static float DistanceToRadiant(float pDx, float pDy)
        {
            vecTravail.X = pDx;
            vecTravail.Y = pDy;

            if (vecTravail.Length() <= 0) return 0;

            vecTravail.Normalize();

            // Clamping keeps any rounding error after Normalize within the domain of Asin and
            // Acos.
            if (vecTravail.X > 1)
                vecTravail.X = 1;
            if (vecTravail.Y > 1)
                vecTravail.Y = 1;

            if (vecTravail.X < -1)
                vecTravail.X = -1;
            if (vecTravail.Y < -1)
                vecTravail.Y = -1;

            float rad = 0;
            // The quadrant is chosen by the signs of the offset. (-1, -1) takes the third branch,
            // where Acos(0.707) = π/4, giving 5π/4; (0, -1) falls to the last branch and gives
            // 3π/2.
            if (pDx >= 0 && pDy >= 0)
                rad = (float)Math.Asin(vecTravail.Y);
            else if (pDy >= 0)
                rad = (float)(Math.PI / 2 + (float)Math.Asin(-vecTravail.X));
            else if (pDx < 0)
                rad = (float)Math.PI + (float)Math.Acos(-vecTravail.X);
            else
                rad = (float)(3 * Math.PI / 2 + (float)Math.Acos(-vecTravail.Y));

            return rad;
        }

        public static void FindDockedData(ref float dockBaseRad, ref float dockRadius, float dockPixelX, float dockPixelY, float dockCenterPixelX, float dockCenterPixelY)
        {
            float dx = dockPixelX - dockCenterPixelX;
            float dy = dockPixelY - dockCenterPixelY;

            // The radius is converted from pixels to units by UNIT_SIZE: a point 96 pixels right
            // of the centre gives radius 2 and angle 0.
            dockRadius = (float)Math.Sqrt(dx*dx + dy*dy)/modConst.UNIT_SIZE;

            dockBaseRad = DistanceToRadiant(dx, dy);
        }

        public static void FindDockedPos(ref float retX, ref float retY, float dockRadius, float dockBaseRad, float baseX, float baseY, float baseRad)
        {
            // Adds the base's rotation to the stored angle. dockRadius is in units, so retX and
            // retY come out in the same units as baseX and baseY.
            retX = baseX + dockRadius * (float)Math.Cos(dockBaseRad + baseRad);
            retY = baseY + dockRadius * (float)Math.Sin(dockBaseRad + baseRad);
        }
    }
