/*
 * Advances the hero and every living enemy by one step. The hero first applies its forced
 * velocity. Then, if canMove is set, it takes its proposed position clamped to stay 1.6 units
 * inside each map edge. Each enemy is ticked and its AI runs Think; after that the enemy moves or
 * tries to shoot according to its m_Is_Moving and m_Is_Shooting flags.
 */
namespace GameInstanceNameSpace
{
    public class HeroManager
    {
        private GameData m_gameData;

        public HeroManager(GameData pGameData)
        {
            m_gameData = pGameData;
        }

        public void MoveHero()
        {
            m_gameData.getHero.moveFromForcedVelocity();
            if (m_gameData.getHero.canMove)
            {
                SinglePosition sp = m_gameData.getHero.getMovePosition();
                float x = sp.x;
                float y = sp.y;

                // Clamp range example: on a map 40 wide, x is held between 1.6 and 38.4.
                float marginX = 1.6f;
                float maxX = m_gameData.getCurrentMap.Width - marginX;
                float marginY = 1.6f;
                float maxY = m_gameData.getCurrentMap.Height - marginY;

                if (x < marginX) x = marginX;
                if (x > maxX) x = maxX;
                if (y < marginY) y = marginY;
                if (y > maxY) y = maxY;

                m_gameData.getHero.centreX = x;
                m_gameData.getHero.centreY = y;
            }

            // The loop walks from the end, so removing the current or a later entry during this
            // step leaves the indexes still to visit unchanged. Unlike the hero, enemy positions
            // are not clamped.
            for (int i = m_gameData.getLivingEnnemies.Count - 1; i >= 0; i--)
            {
                Ennemy e = m_gameData.getLivingEnnemies[i];
                e.Tick();
                e.ai.Think();
                if (e.m_Is_Moving)
                {
                    SinglePosition sp = e.getMovePosition();
                    e.centreX = sp.x;
                    e.centreY = sp.y;
                }
                if (e.m_Is_Shooting)
                {
                    e.Gun.TryShoot();
                }
            }
        }

        private void moveBonome(Bonome pBonome)
        {
        }

    }
}
