/*
 * A damage strike that is never a wave and carries a move factor; when the factor is non-zero, the
 * constructor caps the scaled velocity at a maximum length and stores it back unscaled.
 */
using System;
using Microsoft.Xna.Framework;

public class DamageStrikeForcesHeroMove : DamageStrike
{
    public float moveFactor; // 1 = move at bullet velocity

    public DamageStrikeForcesHeroMove(Cercle pPosition, float pVelocityX, float pVelocityY, int pMass, int pDamage, float pMoveFactor, float pMaxVelocity)
        : base(pPosition, pVelocityX, pVelocityY, pMass, pDamage, false) 
    {
        this.moveFactor = pMoveFactor;

        // A zero factor skips the cap entirely, which also keeps the divisions below from dividing
        // by zero.
        if (this.moveFactor != 0.0f)
        {
            Vector2 vector = new Vector2(this.velocityX * this.moveFactor, this.velocityY * this.moveFactor);

            if (vector.Length() > pMaxVelocity)
            {
                vector.Normalize();

                vector = Vector2.Multiply(vector, pMaxVelocity);

                // Dividing by the factor keeps velocity times moveFactor equal to the capped
                // vector. For example, velocity (30,40), factor 2 and max 50 give scaled (60,80)
                // of length 100, capped to (30,40) and stored as (15,20).
                this.velocityX = vector.X / this.moveFactor;
                this.velocityY = vector.Y / this.moveFactor;
            }
        }
    }
}
