/*
 * Adds two animations on top of the base power-up tick. A rotation angle grows by 0.01 radians
 * each tick. A front frame advances every 8 game ticks through 1, 2 and 3, then wraps back to 1.
 */
namespace GameInstanceNameSpace
{
    public class ShieldPowerUp : PowerUp
    {
        private float m_rotRad;
        private long m_tickOfNextFrontFrame;
        private int m_currentFrontFrame = 1; //spécifique a cet effet 2 dans 1 (qui n'existe pas dans les autres classes)

        public ShieldPowerUp(int pLayer, float pX, float pY, long pExpiryTick, GameData pGameData, PowerUpDescription pPowerUpDescription) :
            base(pLayer, pX, pY, pExpiryTick, pGameData, pPowerUpDescription)
        {
            m_tickOfNextFrontFrame = m_gameData.Tick + 8;
        }

        public override void Tick()
        {
            base.Tick();
            m_rotRad += 0.01f;

            if (m_gameData.Tick >= m_tickOfNextFrontFrame)
            {
                // The next due tick is counted from the previous due tick, not from the current
                // tick, so the 8-tick rhythm holds. If calls fall behind, the frame advances one
                // step per call until it has caught up.
                m_tickOfNextFrontFrame = m_tickOfNextFrontFrame + 8;
                m_currentFrontFrame = m_currentFrontFrame + 1;
                if (m_currentFrontFrame >= 4)
                {
                    m_currentFrontFrame = 1;
                }
            }
        }
    }
}
