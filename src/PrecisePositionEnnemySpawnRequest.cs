/*
 * Spawns one enemy at an exact position when its request comes due. The start orientation gets the
 * given radial angle, an optional pop-up effect is created at the same spot and linked to the
 * enemy, and the pop sound plays.
 */
using ZombieGame;
public class PrecisePositionEnnemySpawnRequest : SpawnRequest {
    private EnnemyDescription m_ennDesc;
    private float m_x;
    private float m_y;
    private Orientation m_startOrientation;
    private float m_startOrientationRad;

    public PrecisePositionEnnemySpawnRequest( long pSpawnTick, EnnemyDescription pEnnDesc, float pX, float pY, Orientation pStartOrientation, float pStartOrientationRad = 0 ) : base( pSpawnTick ) {
        m_ennDesc = pEnnDesc;
        m_x = pX;
        m_y = pY;
        m_startOrientation = pStartOrientation;
        m_startOrientationRad = pStartOrientationRad;
    }

    public override void Spawn( GameData pGameData ) {
        clsOrientation startOrientation = new clsOrientation( m_startOrientation );
        startOrientation.Radial = m_startOrientationRad;
        Ennemy ennemi = m_ennDesc.createEnnemi( m_x, m_y, startOrientation, new clsOrientation( Orientation.Up ), pGameData );
        // The enemy joins the living list in both branches; only the effect differs.
        if ( m_ennDesc.popUpSFXDesc == null ) {
            pGameData.getLivingEnnemies.Add( ennemi );
        } else {
            SFX sfx = m_ennDesc.popUpSFXDesc.createSFX( pGameData, m_x, m_y, 128, 1 );
            ennemi.popUpSFX = sfx;
            pGameData.getSFXs.Add( sfx );
            pGameData.getLivingEnnemies.Add( ennemi );
        }
        ennemi.EnnDesc.m_popSnd.PlaySound( 1, 0 );
    }
}
