/*
 * Runs an enemy's pop-up phase. While the pop-up effect plays, the enemy is hidden and its
 * BlueAndGreen is mirrored onto the effect. Once the effect expires the enemy is shown, its ai is
 * replaced by the one built from aiOncePopped, and that new AI thinks in the same tick. Kill does
 * its work at most once and, when the post-pop AI is a turret description, also scatters
 * light-explosion and explosion effects around the enemy.
 */
using System;

public class GenericPoppingAI : BonomeAI
{
   Ennemy m_enn;
   AIDescription aiOncePopped;
   bool m_alreadyDead;

   public GenericPoppingAI(GameData pGameData, Ennemy pEnn, AIDescription pAIOncePopped)
      : base(pGameData, pEnn)
   {
      m_enn = pEnn;
      aiOncePopped = pAIOncePopped;
   }

   protected override void Kill()
   {
      // Stops a second Kill from re-running the base kill or spawning the effects again.
      if (m_alreadyDead) return;
      m_alreadyDead = true;

      base.Kill();

      if (aiOncePopped is TourelleAIDescription)
      {
         // Random point near the enemy centre: the radius goes from pixels to tiles by /48, and
         // the offset is Rnd times the diameter.
         float x = m_owner.centreX - m_owner.m_rayon / 48.0f +
            modConst.Rnd() * (m_owner.m_rayon * 2 / 48.0f);
         float y = m_owner.centreY - m_owner.m_rayon / 48.0f +
            modConst.Rnd() * (m_owner.m_rayon * 2 / 48.0f);

         float velocityX = modConst.Rnd() / 10.0f;
         float velocityY = modConst.Rnd() / 10.0f;
         BloodySFX sfx = this.m_gameData.dataSfxs.getExplosionLumiereSFXDesc.createSFXWithVelocity(m_gameData, x, y, 0, 4, velocityX, velocityY);
         sfx.rotationRad = (float)(modConst.Rnd() * 2 * Math.PI);
         sfx.masterAlpha = 9;
         sfx.BlueAndGreen = 255;
         sfx.m_redTone = 255;
         m_gameData.getSFXs.Add(sfx);

         sfx = this.m_gameData.dataSfxs.getExplosionLumiereSFXDesc.createSFXWithVelocity(m_gameData, x, y, 0, 3, velocityX, velocityY);
         sfx.rotationRad = (float)(modConst.Rnd() * 2 * Math.PI);
         sfx.masterAlpha = 9;
         sfx.BlueAndGreen = 255;
         sfx.m_redTone = 255;
         m_gameData.getSFXs.Add(sfx);

         // One explosion per scaling on the explosion description; starting from 120 and 128, each
         // is 20 lower in alpha and 20 higher in tint value than the last.
         byte alpha = 120;
         byte value = 128;
         foreach (float scl in m_gameData.dataSfxs.getExplosionSFXDesc.scalings)
         {
            float scal = scl;
            x = m_owner.centreX - m_owner.m_rayon / 48.0f +
            modConst.Rnd() * (m_owner.m_rayon * 2 / 48.0f);
            y = m_owner.centreY - m_owner.m_rayon / 48.0f +
               modConst.Rnd() * (m_owner.m_rayon * 2 / 48.0f);

            velocityX = modConst.Rnd() / 10.0f;
            velocityY = modConst.Rnd() / 10.0f;
            sfx = this.m_gameData.dataSfxs.getExplosionSFXDesc.createSFXWithVelocity(m_gameData, x, y, 0, scal, velocityX, velocityY);
            sfx.rotationRad = (float)(modConst.Rnd() * 2 * Math.PI);
            sfx.masterAlpha = alpha;
            sfx.BlueAndGreen = value;
            sfx.m_redTone = value;

            alpha -= 20;
            value += 20;
            m_gameData.getSFXs.Add(sfx);
         }            
      }

   }

   public override void Think()
   {
      base.Think();

      m_enn.popUpSFX.BlueAndGreen = m_enn.BlueAndGreen;

      if (m_enn.popUpSFX.isExpired)
      {
         // The new AI thinks at once, so the enemy acts in the tick its pop-up ends.
         m_enn.ai = aiOncePopped.getAI(m_gameData, m_enn);
         m_enn.invisible = false;
         m_enn.ai.Think();
      }
      else
      {
         m_enn.invisible = true;
      }
   }
      
}
