/*
 * A Boule subtype that adds a public gotHurtThisTurn flag and otherwise behaves as Boule; its
 * constructor and Draw pass straight through to the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

    public class BouleTete : Boule
    {
        /// <summary>
        /// Nothing in this class sets or reads this flag.
        /// </summary>
        public bool gotHurtThisTurn;

        public BouleTete(GameData pGameData, int pLayer, BouleDescription pBoulDesc, float pStartRad, long pExpiryTick)
            : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick)
        {

        }

        public override void Draw(ZombieSurface pDestSrf, Microsoft.Xna.Framework.Rectangle pMapRect, Microsoft.Xna.Framework.Rectangle pDestRect)
        {
            base.Draw(pDestSrf, pMapRect, pDestRect);
        }
    }
