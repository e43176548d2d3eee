/*
 * Builds every effect description once, in the constructor, by calling one FactorySfxDescription
 * method per field with the same GameData. Each one is then exposed through a get-only property.
 * No field is assigned outside the constructor, so for the life of an instance each property
 * returns the object made at construction, and every caller reading that property shares it. The
 * fields fall into groups: power-up pickups, the Sang variants, spark and explosion, hero run
 * trails, and the death effects for the Serpent, Triceratops, Spider and TrainWagon parts.
 */
using GameInstanceNameSpace;
public class DataSfxs
{
    /// <summary>
    /// Heart and shield are stored as PowerUpSFXDescription, but their properties return
    /// SFXDescription, so callers see only the base type unless they cast.
    /// </summary>
    private PowerUpSFXDescription m_heartPowerUpDescription;
    private PowerUpSFXDescription m_shieldPowerUpDescription;
    /// <summary>
    /// The Bloody group is returned with its own BloodySFXDescription type, unlike the
    /// SFXDescription fields further down.
    /// </summary>
    private BloodySFXDescription m_SangDescription;
    private BloodySFXDescription m_FastSangDescription;
    private BloodySFXDescription m_SangMetalDescription;
    private BloodySFXDescription m_FastSangMetalDescription;
    private BloodySFXDescription m_sparkDescription;
    private BloodySFXDescription m_sangOeilDescription;
    private BloodySFXDescription m_explosionDescription;
    private BloodySFXDescription m_explosionLumiereDescription;
    private BloodySFXDescription m_teteSerpentDeathDesc;
    private BloodySFXDescription m_corpSerpentDeathDesc;
    private BloodySFXDescription m_queueSerpentDeathDesc;
    /// <summary>
    /// The three Triceratops fields are set by separate factory calls, so the parts are distinct
    /// objects even when two of them come from the same factory method.
    /// </summary>
    private SFXDescription m_TriceratopsCulDeathDesc;
    private SFXDescription m_TriceratopsEpauleDeathDesc;
    private SFXDescription m_TriceratopsTeteDeathDesc;
    private SFXDescription m_RailRoadSFXDesc;
    private SFXDescription m_PetPoissonSFXDesc;
    private SFXDescription m_chargedSFXDesc;
    /// <summary>
    /// Short and long hero run trails are kept apart so each can come from its own factory method.
    /// </summary>
    private SFXDescription m_heroShortRunTrailSFXDesc;
    private SFXDescription m_heroLongRunTrailSFXDesc;
    private SFXDescription m_chargedRedDeathSFXDesc;

    
    /// <summary>
    /// One description per Spider part. The left and right legs come from separate factory calls,
    /// so the two sides can differ.
    /// </summary>
    private SFXDescription m_spiderHeadDeathSFXDesc;
    private SFXDescription m_spiderCouDeathSFXDesc;
    private SFXDescription m_spiderAntenneDeathSFXDesc;
    private SFXDescription m_spiderLeftLegDeathSFXDesc;
    private SFXDescription m_spiderRightLegDeathSFXDesc;

    //meet_boss1
    private SFXDescription m_TrainWagonOuvertDeathSFXDesc;
    private SFXDescription m_TrainWagonFerme1DeathSFXDesc;
    private SFXDescription m_TrainWagonFerme2DeathSFXDesc;
    private SFXDescription m_TrainWagonHeadDeathSFXDesc;

    /// <summary>
    /// Like every property here, it only returns the field. There is no null check and no lazy
    /// creation, so it gives null only if the factory call in the constructor returned null.
    /// </summary>
    public SFXDescription getTrainWagonOuvertDeathSFXDesc
    {
        get
        {
            return this.m_TrainWagonOuvertDeathSFXDesc;
        }
    }
    public SFXDescription getTrainWagonFerme1DeathSFXDesc
    {
        get
        {
            return this.m_TrainWagonFerme1DeathSFXDesc;
        }
    }
    public SFXDescription getTrainWagonFerme2DeathSFXDesc
    {
        get
        {
            return this.m_TrainWagonFerme2DeathSFXDesc;
        }
    }
    public SFXDescription getTrainWagonHeadDeathSFXDesc
    {
        get
        {
            return this.m_TrainWagonHeadDeathSFXDesc;
        }
    }
    /// <summary>
    /// Tete, Corp and Queue each get their own Bloody description, so each part's death effect can
    /// be set up on its own.
    /// </summary>
    public BloodySFXDescription getTeteSerpentDeathSfxDescription
    {
        get
        {
            return this.m_teteSerpentDeathDesc;
        }
    }
    public BloodySFXDescription getCorpSerpentDeathSfxDescription
    {
        get
        {
            return this.m_corpSerpentDeathDesc;
        }
    }
    public BloodySFXDescription getQueueSerpentDeathSfxDescription
    {
        get
        {
            return this.m_queueSerpentDeathDesc;
        }
    }
    /// <summary>
    /// The same shared instance comes back on every read, so any change made to it through one
    /// caller is seen by all the others.
    /// </summary>
    public BloodySFXDescription getSparkSfxDescription
    {
        get
        {
            return this.m_sparkDescription;
        }
    }
    /// <summary>
    /// Declared as SFXDescription although the field holds a PowerUpSFXDescription; code that needs
    /// the subtype must cast.
    /// </summary>
    public SFXDescription getHeartPowerUpSFXDesc
    {
        get
        {
            return this.m_heartPowerUpDescription;
        }
    }
    public SFXDescription getShieldPowerUpSFXDesc
    {
        get
        {
            return this.m_shieldPowerUpDescription;
        }
    }
    public SFXDescription getHeroShortRunTrailSFXDesc
    {
        get
        {
            return this.m_heroShortRunTrailSFXDesc;
        }
    }
    /// <summary>
    /// The property name is spelled with a lower-case l, unlike its short-trail counterpart, and
    /// callers must use it as spelled.
    /// </summary>
    public SFXDescription getHerolongRunTrailSFXDesc
    {
        get
        {
            return this.m_heroLongRunTrailSFXDesc;
        }
    }
    public BloodySFXDescription getExplosionSFXDesc
    {
        get
        {
            return this.m_explosionDescription;
        }
    }
    public BloodySFXDescription getExplosionLumiereSFXDesc
    {
        get
        {
            return this.m_explosionLumiereDescription;
        }
    }
    public SFXDescription getChargedSFXDesc
    {
        get
        {
            return this.m_chargedSFXDesc;
        }
    }
    /// <summary>
    /// There are four Sang variants: plain and Rapide, each with a Metal form. They map to the
    /// Sang, FastSang, SangMetal and FastSangMetal fields respectively.
    /// </summary>
    public BloodySFXDescription getSangSFXDescription
    {
        get
        {
            return this.m_SangDescription;
        }
    }
    public BloodySFXDescription getSangRapideSFXDescription
    {
        get
        {
            return this.m_FastSangDescription;
        }
    }
    public BloodySFXDescription getSangMetalSFXDescription
    {
        get
        {
            return this.m_SangMetalDescription;
        }
    }
    public BloodySFXDescription getSangMetalRapideSFXDescription
    {
        get
        {
            return this.m_FastSangMetalDescription;
        }
    }
    public BloodySFXDescription getSangOeilSFXDescription
    {
        get
        {
            return this.m_sangOeilDescription;
        }
    }
    /// <summary>
    /// Each Triceratops property returns its own field. Two of them may hold equal settings while
    /// still being separate objects.
    /// </summary>
    public SFXDescription getTriceratopsCulDeathSFXDesc
    {
        get
        {
            return this.m_TriceratopsCulDeathDesc;
        }
    }
    public SFXDescription getTriceratopsEpauleDeathSFXDesc
    {
        get
        {
            return this.m_TriceratopsEpauleDeathDesc;
        }
    }
    public SFXDescription getTriceratopsTeteDeathSFXDesc
    {
        get
        {
            return this.m_TriceratopsTeteDeathDesc;
        }
    }
    public SFXDescription getRailRoadSFXDesc
    {
        get
        {
            return this.m_RailRoadSFXDesc;
        }
    }
    public SFXDescription getPetPoissonSFXDesc
    {
        get
        {
            return this.m_PetPoissonSFXDesc;
        }
    }
    public SFXDescription getChargedRedDeathSFXDesc
    {
        get
        {
            return this.m_chargedRedDeathSFXDesc;
        }
    }
    /// <summary>
    /// The Spider properties return the five descriptions built in the spider block of the
    /// constructor, one per part.
    /// </summary>
    public SFXDescription getSpiderHeadDeathSFXDesc
    {
        get
        {
            return this.m_spiderHeadDeathSFXDesc;
        }
    }
    public SFXDescription getSpiderCouDeathSFXDesc
    {
        get
        {
            return this.m_spiderCouDeathSFXDesc;
        }
    }
    public SFXDescription getSpiderAntenneDeathSFXDesc
    {
        get
        {
            return this.m_spiderAntenneDeathSFXDesc;
        }
    }
    public SFXDescription getSpiderLeftLegDeathSFXDesc
    {
        get
        {
            return this.m_spiderLeftLegDeathSFXDesc;
        }
    }
    public SFXDescription getSpiderRightLegDeathSFXDesc
    {
        get
        {
            return this.m_spiderRightLegDeathSFXDesc;
        }
    }

    /// <summary>
    /// Each factory is called exactly once here. Constructing a second DataSfxs therefore makes a
    /// second, separate set of descriptions instead of reusing the first. Every call receives the
    /// same pGameData, so that object must already be able to serve all of these factory methods
    /// when this runs.
    /// </summary>
    public DataSfxs(GameData pGameData)
    {
        m_heartPowerUpDescription = FactorySfxDescription.creerHeartPowerUpSFXDesc(pGameData);
        this.m_shieldPowerUpDescription = FactorySfxDescription.creerShieldPowerUpSFXDesc(pGameData);
        // None of these assignments reads another field, so reordering them does not change which
        // object ends up in which field.
        this.m_SangDescription = FactorySfxDescription.CreerSangSfxDesc(pGameData);
        this.m_FastSangDescription = FactorySfxDescription.CreerSangRapideSfxDesc(pGameData);
        this.m_SangMetalDescription = FactorySfxDescription.CreerSangMetalSfxDesc(pGameData);
        this.m_FastSangMetalDescription = FactorySfxDescription.CreerSangMetalRapideSfxDesc(pGameData);
        this.m_sparkDescription = FactorySfxDescription.CreerSSparkSfxDesc(pGameData);
        this.m_sangOeilDescription = FactorySfxDescription.CreerSangOeilSfxDesc(pGameData);
        this.m_explosionDescription = FactorySfxDescription.CreerExplosionSfxDesc(pGameData);
        this.m_explosionLumiereDescription = FactorySfxDescription.CreerExplosionLumiereSfxDesc(pGameData);
        this.m_TriceratopsCulDeathDesc = FactorySfxDescription.CreerTriceratopsCulDeathSfxDesc(pGameData);
        this.m_TriceratopsEpauleDeathDesc = FactorySfxDescription.CreerTriceratopsCulDeathSfxDesc(pGameData);
        this.m_TriceratopsTeteDeathDesc = FactorySfxDescription.CreerTriceratopsTeteDeathSfxDesc(pGameData);
        this.m_RailRoadSFXDesc = FactorySfxDescription.creerRailRoadSfxDesc(pGameData);
        this.m_PetPoissonSFXDesc = FactorySfxDescription.CreerPetPoissonSfxDesc(pGameData);
        this.m_chargedSFXDesc = FactorySfxDescription.CreerChargedSfxDesc(pGameData);
        this.m_heroShortRunTrailSFXDesc = FactorySfxDescription.CreerHeroShortRunTrailSFXDesc(pGameData);
        this.m_heroLongRunTrailSFXDesc = FactorySfxDescription.CreerHeroLongRunTrailSFXDesc(pGameData);
        this.m_chargedRedDeathSFXDesc = FactorySfxDescription.CreerChargedRedDeathSFXDesc(pGameData);
        this.m_teteSerpentDeathDesc = FactorySfxDescription.CreerTeteSerpentDeathSfxDesc(pGameData);
        this.m_corpSerpentDeathDesc = FactorySfxDescription.CreerCorpSerpentDeathSfxDesc(pGameData);
        this.m_queueSerpentDeathDesc = FactorySfxDescription.CreerQueueSerpentDeathSfxDesc(pGameData);
        //spider
        this.m_spiderHeadDeathSFXDesc= FactorySfxDescription.CreerSpiderHeadDeathSfxDesc(pGameData);
        this.m_spiderCouDeathSFXDesc = FactorySfxDescription.CreerSpiderCouDeathSfxDesc(pGameData);
        this.m_spiderAntenneDeathSFXDesc = FactorySfxDescription.CreerSpiderAntenneDeathSfxDesc(pGameData);
        this.m_spiderLeftLegDeathSFXDesc = FactorySfxDescription.CreerSpiderLeftLegDeathSfxDesc(pGameData);
        this.m_spiderRightLegDeathSFXDesc = FactorySfxDescription.CreerSpiderRightLegDeathSfxDesc(pGameData);

        // The four TrainWagon descriptions are built last. Each has its own factory method and its
        // own field.
        this.m_TrainWagonOuvertDeathSFXDesc = FactorySfxDescription.CreerTrainWagonOuvertDeathSfxDesc(pGameData);
        this.m_TrainWagonFerme1DeathSFXDesc = FactorySfxDescription.CreerTrainWagonFerme1DeathSfxDesc(pGameData);
        this.m_TrainWagonFerme2DeathSFXDesc = FactorySfxDescription.CreerTrainWagonFerme2DeathSfxDesc(pGameData);
        this.m_TrainWagonHeadDeathSFXDesc = FactorySfxDescription.CreerTrainWagonHeadDeathSfxDesc(pGameData);

    }
}
