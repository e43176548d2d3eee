/*
 * Shows a short pop-up effect at a power-up's position and then drops the actual power-up there.
 * Each Tick grows scaling linearly, switches between frames 1 and 2 every 3 ticks, and raises
 * BlueAndGreen up to a cap of 128. Once lifetime passes 30 it marks the effect expired and adds
 * the power-up built by the description at the effect's centre.
 */
namespace GameInstanceNameSpace
{
    public class PowerUpPopUpSFX : SFX
    {
        public PowerUp pow;

        public PowerUpPopUpSFX(GameData pGameData, PowerUp pPow) : 
            base(pGameData, 6, pPow.m_powDesc.m_popUpSFXDesc, pPow.m_x, pPow.m_y, 0, 0, 128, 0, 1)
        { 
            pow = pPow; 
        }

        public override void Tick()
        {
            BlueAndGreen += sfxDesc.BlueAndGreenRegen;
            if (BlueAndGreen > 128)
            {
                BlueAndGreen = 128;
            }
            lifetime++;

            if (!isExpired)
            {
                // Scaling example: lifetime 15 gives 0.75 and lifetime 30 gives 1.5.
                scaling = 1.5f * lifetime / 30;
                // Integer division: lifetime 3 to 5 gives frame 2, 6 to 8 gives frame 1, and so
                // on.
                if (lifetime / 3 % 2 == 0)
                {
                    currentFrame = 1;
                }
                else
                {
                    currentFrame = 2;
                }
                if (lifetime > 30)
                {
                    // isExpired is set before OnExpired and is checked by the guard above, so the
                    // power-up is added only once.
                    isExpired = true;
                    OnExpired();
                }
            }
        }

        protected override void OnExpired()
        {
            m_gamedata.getPowerUps.Add(pow.m_powDesc.getPowerUp(centreX, centreY));
        }

    }
}
