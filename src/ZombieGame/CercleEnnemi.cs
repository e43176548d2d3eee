/*
 * Pairs an enemy with a circle; both are public fields set by the constructor and can be
 * reassigned later.
 */
namespace ZombieGame
{
    public class CercleEnnemi
    {
        public Ennemy m_ennemi;
        public Cercle m_cercle;

        public CercleEnnemi(Ennemy pEnnemy, Cercle pCercle)
        {
            m_ennemi = pEnnemy;
            m_cercle = pCercle;
        }
    }
}
