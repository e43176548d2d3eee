/// <summary>
/// A plain record of one turn of input: whether the mouse was used, whether moving and shooting,
/// the MoveRad and ShootRad values, and the move percentage, each set once by the constructor.
/// </summary>
public class ReplayTurnContent
{
    public bool UseMouse;
    public bool IsMoving;
    public bool IsShooting;
    public float MoveRad;
    public float ShootRad;
    public float MovePercentage;

    public ReplayTurnContent(bool pUseMouse,
                bool pIsMoving,
                bool pIsShooting,
                float pMoveRad,
                float pShootRad,
                float pMovePercentage)
    {
        UseMouse = pUseMouse;
        IsMoving = pIsMoving;
        IsShooting = pIsShooting;
        MoveRad = pMoveRad;
        ShootRad = pShootRad;
        MovePercentage = pMovePercentage;
    }
}
