/*
 * Holds one gun description per weapon kind, all built eagerly by GunDescriptionFactory from the
 * GameData passed to the constructor, and hands them out through read-only properties. Every
 * property returns the same instance for the life of this object, so a change a caller makes to a
 * description is seen by every other user of that property. The train turret and train mortar each
 * come in four variants, Easy, Medium, Hard and Extreme, each with its own property; nothing here
 * selects a difficulty, so the caller picks the property it needs.
 */
using Microsoft.Xna.Framework.Graphics;

public class DataGuns
{
    /// <summary>
    /// Each field is assigned exactly once, in the constructor, and never reassigned in this class.
    /// </summary>
    private clsGunDescription m_gunDescLaser;
    private clsGunDescription m_gunDescEnnemiOeil;
    private clsGunDescription m_gunDescEnnemiTourelle;
    private clsGunDescription m_gunDescPlasma;
    private clsGunDescription m_gunDescToto;
    private clsGunDescription m_gunDescBazooka;
    private clsGunDescription m_gunDescPlante;
    private clsGunDescription m_gunDescBoomerang;
    private clsGunDescription m_gunDescBigSnake;
    private clsGunDescription m_gunDescInvisibleManual;
    private clsGunDescription m_gunDescSoleil;
    private clsGunDescription m_gunDescTourelleTrain_Easy;
    private clsGunDescription m_gunDescTourelleTrain_Medium;
    private clsGunDescription m_gunDescTourelleTrain_Hard;
    private clsGunDescription m_gunDescTourelleTrain_Extreme;
    private clsGunDescription m_gunDescMortarTrain_Easy;
    private clsGunDescription m_gunDescMortarTrain_Medium;
    private clsGunDescription m_gunDescMortarTrain_Hard;
    private clsGunDescription m_gunDescMortarTrain_Extreme;

    /// <summary>
    /// Descriptions are created in the order of the statements below rather than the field order,
    /// so the laser is built fifth; every factory receives the same GameData.
    /// </summary>
    public DataGuns(GameData pGameData)
    {
        m_gunDescEnnemiOeil = GunDescriptionFactory.CreerEnnemiOeilGunDescription(pGameData);
        m_gunDescEnnemiTourelle = GunDescriptionFactory.CreerEnnemiTourelleGunDescription(pGameData);
        m_gunDescPlasma = GunDescriptionFactory.CreerPlasmaGunDescription(pGameData);
        m_gunDescToto = GunDescriptionFactory.CreerTotoGunDescription(pGameData);
        m_gunDescLaser = GunDescriptionFactory.CreerLaserGunDescription(pGameData);
        m_gunDescBazooka = GunDescriptionFactory.CreerBazookaGunDescription(pGameData);
        m_gunDescPlante = GunDescriptionFactory.CreerEnnemiPlanteGunDescription(pGameData);
        m_gunDescBoomerang = GunDescriptionFactory.CreerBoomerangGunDescription(pGameData);
        m_gunDescBigSnake = GunDescriptionFactory.CreerBigSnakeGunDescription(pGameData);
        m_gunDescInvisibleManual = GunDescriptionFactory.CreerInvisibleManualGunDescription(pGameData);
        m_gunDescSoleil = GunDescriptionFactory.CreerEnnemiSoleilGunDescription(pGameData);
        // Each train weapon has one factory method per difficulty; adding a difficulty needs a new
        // field, a new factory call and a new property.
        m_gunDescTourelleTrain_Easy = GunDescriptionFactory.CreerTurretTrainGunDescription_Easy(pGameData);
        m_gunDescTourelleTrain_Medium = GunDescriptionFactory.CreerTurretTrainGunDescription_Medium(pGameData);
        m_gunDescTourelleTrain_Hard = GunDescriptionFactory.CreerTurretTrainGunDescription_Hard(pGameData);
        m_gunDescTourelleTrain_Extreme = GunDescriptionFactory.CreerTurretTrainGunDescription_Extreme(pGameData);
        m_gunDescMortarTrain_Easy = GunDescriptionFactory.CreerMortarTrainGunDescription_Easy(pGameData);
        m_gunDescMortarTrain_Medium = GunDescriptionFactory.CreerMortarTrainGunDescription_Medium(pGameData);
        m_gunDescMortarTrain_Hard = GunDescriptionFactory.CreerMortarTrainGunDescription_Hard(pGameData);
        m_gunDescMortarTrain_Extreme = GunDescriptionFactory.CreerMortarTrainGunDescription_Extreme(pGameData);
    }

    /// <summary>
    /// Properties are plain getters, with no lazy creation and no copying.
    /// </summary>
    public clsGunDescription getGunDescSoleil
    {
        get { return m_gunDescSoleil; }
    }

    /// <summary>
    /// The difficulty variants are separate instances, and choosing among them is left to the
    /// caller.
    /// </summary>
    public clsGunDescription getGunDescTourelleTrain_Easy
    {
        get { return m_gunDescTourelleTrain_Easy; }
    }
    public clsGunDescription getGunDescTourelleTrain_Medium
    {
        get { return m_gunDescTourelleTrain_Medium; }
    }
    public clsGunDescription getGunDescTourelleTrain_Hard
    {
        get { return m_gunDescTourelleTrain_Hard; }
    }
    public clsGunDescription getGunDescTourelleTrain_Extreme
    {
        get { return m_gunDescTourelleTrain_Extreme; }
    }

    public clsGunDescription getGunDescMortarTrain_Easy
    {
        get { return m_gunDescMortarTrain_Easy; }
    }
    public clsGunDescription getGunDescMortarTrain_Medium
    {
        get { return m_gunDescMortarTrain_Medium; }
    }
    public clsGunDescription getGunDescMortarTrain_Hard
    {
        get { return m_gunDescMortarTrain_Hard; }
    }
    public clsGunDescription getGunDescMortarTrain_Extreme
    {
        get { return m_gunDescMortarTrain_Extreme; }
    }


    public clsGunDescription getGunDescToto
    {
        get { return m_gunDescToto; }
    }

    public clsGunDescription getGunDescBigSnake
    {
        get { return m_gunDescBigSnake; }
    }

    public clsGunDescription getGunDescBoomerang
    {
        get { return m_gunDescBoomerang; }
    }

    public clsGunDescription getGunDescPlante
    {
        get { return m_gunDescPlante; }
    }

    public clsGunDescription getGunDescEnnemiOeil
    {
        get { return m_gunDescEnnemiOeil; }
    }
    public clsGunDescription getGunDescEnnemiTourelle
    {
        get { return m_gunDescEnnemiTourelle; }
    }
    public clsGunDescription getGunDescPlasma
    {
        get { return m_gunDescPlasma; }
    }

    public clsGunDescription getGunDescLaser
    {
        get { return m_gunDescLaser; }
    }

    public clsGunDescription getGunDescBazooka
    {
        get { return m_gunDescBazooka; }
    }

    public clsGunDescription getGunDescInvisibleManual
    {
        get { return m_gunDescInvisibleManual; }
    }
}
