/// <summary>
/// Data for one hit: a circular position, a velocity split into X and Y, a mass, a damage amount
/// and a flag for wave hits, each copied from the constructor arguments.
/// </summary>
public class DamageStrike
{
    public Cercle position;
    public float velocityX;
    public float velocityY;
    public int mass;
    public int damage;
    public bool isWave;

    public DamageStrike(Cercle pPosition, float pVelocityX, float pVelocityY, int pMass, int pDamage, bool pIsWave)
    {
        this.position = pPosition;
        this.velocityX = pVelocityX;
        this.velocityY = pVelocityY;
        this.mass = pMass;
        this.damage = pDamage;
        this.isWave = pIsWave;
    }
}
