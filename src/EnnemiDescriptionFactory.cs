/*
 * Builds the EnnemyDescription for each enemy type from fixed numbers and from the tilesets, guns,
 * effects and sounds held in GameData, creating a new object on every call. Difficulty variants
 * are thin wrappers that pass their own values into a shared base builder, so the base holds
 * everything the variants share. Most builders first fill an ascending list of tick times and wrap
 * it in an SFX description for a pop-up or death effect. They then hand that, together with an AI
 * description object, to the description constructor, and set flags such as
 * copyRotationDataOnDeath or isImmobile on the result after construction. The class keeps no state
 * of its own; apart from literals, every input comes from the GameData passed in or from the
 * static factories it calls.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class EnnemiDescriptionFactory
{
    /// <summary>
    /// Hit-point value shared by two builders: the train head and CreerEnnDescSoleil both pass it
    /// in the argument slot where CreerEnnTriceratopsBase passes pHp, so changing it changes both.
    /// </summary>
    public const int TRAIN_MAX_HP = 50000;

    /// <summary>
    /// The four train variants differ only in the TrainDifficulty they pass; every timing value in
    /// the base builder is the same for all of them.
    /// </summary>
    public static EnnemyDescription CreerEnnDescTrain_Easy(GameData pGameData)
    {
        return CreerEnnDescTrain_Base(pGameData, TrainAIDescription.TrainDifficulty.Easy);
    }

    public static EnnemyDescription CreerEnnDescTrain_Medium(GameData pGameData)
    {
        return CreerEnnDescTrain_Base(pGameData, TrainAIDescription.TrainDifficulty.Medium);
    }

    public static EnnemyDescription CreerEnnDescTrain_Hard(GameData pGameData)
    {
        return CreerEnnDescTrain_Base(pGameData, TrainAIDescription.TrainDifficulty.Hard);
    }

    public static EnnemyDescription CreerEnnDescTrain_Extreme(GameData pGameData)
    {
        return CreerEnnDescTrain_Base(pGameData, TrainAIDescription.TrainDifficulty.Extreme);
    }

    /// <summary>
    /// Builds the train head: the fixed timings are packed with the difficulty into a
    /// TrainAIDescription, which becomes the AI of a description using the "TrainHead" tileset and
    /// null in the slot where other builders pass a gun description.
    /// </summary>
    private static EnnemyDescription CreerEnnDescTrain_Base(GameData pGameData, TrainAIDescription.TrainDifficulty pTrainDifficulty)
    {
        // These locals only label the constructor arguments; they are passed by position, so the
        // order in the TrainAIDescription call below must stay aligned with its parameter list.
        float timeSpentStanding = 0.56f;
        int nbActionsBeforeApproachingStop = 125;
        float approchingTime = 22.06f;

        float timeBetweenTurrets_Phase1 = 13.5f;
        bool orderNeededBeforeApproaching_Phase2 = false;
        float timeBetweenTurrets_Phase2 = 13.81f;
        float timeBetweenTurrets_Phase3 = 11.6f;
        float timeBetweenMortar_Phase3 = 18.8f;
        float timeLeftDuringPhase3_Phase3 = 17.00f;

        TrainAIDescription descAI = new TrainAIDescription(
            pTrainDifficulty,
            timeSpentStanding,
            nbActionsBeforeApproachingStop,
            approchingTime,
            timeBetweenTurrets_Phase1,
            orderNeededBeforeApproaching_Phase2,
            timeBetweenTurrets_Phase2,
            timeBetweenTurrets_Phase3,
            timeBetweenMortar_Phase3,
            timeLeftDuringPhase3_Phase3);

        // Passes SND_Unspecified in all three sound slots and null in the trailing effect slot
        // that most builders fill with a getSang... effect.
        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["TrainHead"],
            3, null, null,
            0.4f,
            false,
            TRAIN_MAX_HP,
            null,
            descAI,
            false, false,
            20000L, 0, 10, 1,
            null,
            new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Unspecified
            );

        return ennDesc;
    }

    /// <summary>
    /// Easy passes pEasy true and 750 hit points, Hard passes false and 1500, so the hard
    /// triceratops has twice the hit points.
    /// </summary>
    public static EnnemyDescription CreerEnnTriceratops_Easy(GameData pGameData)
    {
        return CreerEnnTriceratopsBase(pGameData, true, 750);
    }

    public static EnnemyDescription CreerEnnTriceratops_Hard(GameData pGameData)
    {
        return CreerEnnTriceratopsBase(pGameData, false, 1500);
    }

    /// <summary>
    /// Public, as CreerEnnDescLibelule_Base is, so callers can choose other pEasy and pHp pairs.
    /// The pop-up effect comes from FactorySfxDescription rather than a local tick list, and pEasy
    /// reaches the AI only through BullAIDescription, wrapped in a TriceratopsPoppingAIDescription.
    /// </summary>
    public static EnnemyDescription CreerEnnTriceratopsBase(GameData pGameData, bool pEasy, int pHp)
    {
        SFXDescription SFXDescTriceraFloor = FactorySfxDescription.CreerTriceratopsPopUpSfxDesc(pGameData);

        TriceratopsEnnemyDescription triceraEnn = new TriceratopsEnnemyDescription(
            pGameData.TileSets["BullBody128_64"],
            5, SFXDescTriceraFloor, null,
            0.22f,
            true, pHp, 
            null,
            new TriceratopsPoppingAIDescription(new BullAIDescription(pEasy)), 
            true, true, 40000L, 0, 50, 5,
            pGameData.dataSfxs.getSangRapideSFXDescription,
            pGameData.dataSnd.SND_Enn_Triceratops_Pop, pGameData.dataSnd.SND_Enn_Triceratops_Die, pGameData.dataSnd.SND_Enn_Triceratops_Hurt_Hero);
        return triceraEnn;
    }

    /// <summary>
    /// Standard little spider with both a pop-up and a death effect, 400 in the hit-point slot and
    /// a LittleSpiderPoppingAIDescription.
    /// </summary>
    public static EnnemyDescription CreerEnnDescLittleSpider(GameData pGameData)
    {
        // Nine ascending ticks: eight spaced 5 apart from 5 to 40, then a final 600. Every tick
        // list in this class is in ascending order.
        List<long> tickTimesAffichageSFXApparition = new List<long>();
        tickTimesAffichageSFXApparition.Add(5L);
        tickTimesAffichageSFXApparition.Add(10L);
        tickTimesAffichageSFXApparition.Add(15L);
        tickTimesAffichageSFXApparition.Add(20L);
        tickTimesAffichageSFXApparition.Add(25L);
        tickTimesAffichageSFXApparition.Add(30L);
        tickTimesAffichageSFXApparition.Add(35L);
        tickTimesAffichageSFXApparition.Add(40L);
        tickTimesAffichageSFXApparition.Add(600L);
        // The two long arguments, 70 and 530, add up to 600, the last tick of the list; every
        // BloodySFXDescription in this class keeps that sum equal to its list's final entry, so
        // change them together.
        BloodySFXDescription SFXDescNonsense64 = new BloodySFXDescription(pGameData.TileSets["littlesipderPop64"], 1, tickTimesAffichageSFXApparition, 5, 1, 70L, 530L, false, false, true);

        // Four ticks 5 apart, then 200; 60 + 140 below gives that 200.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(5L);
        tickTimesAffichageSFXDeath.Add(10L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(20L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescNonsense64D = new BloodySFXDescription(pGameData.TileSets["littlesipderD64"], 1, tickTimesAffichageSFXDeath, 20, 1, 60L, 140L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["littlesipder64"],
            4,
            SFXDescNonsense64,
            SFXDescNonsense64D,
            0.13f, true, 400,
            GunDescriptionFactory.CreerEnnemiLittleSpiderGunDescription(pGameData),
            new LittleSpiderPoppingAIDescription(), true, true, 75L, 0, 25, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Enn_LittleSpider_Die, pGameData.dataSnd.SND_Unspecified
            );
        // Set after construction, as in most builders that pass a death effect; the big spider,
        // turret, plant and Oeil builders leave it unset even though they pass one.
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Variant with the same tilesets, death effect and gun as CreerEnnDescLittleSpider, but no
    /// pop-up effect, 200 instead of 400 in the hit-point slot, the non-popping
    /// LittleSpiderAIDescription, and SND_Enn_LittleSpider_Pop in the first sound slot where the
    /// standard spider has SND_Unspecified.
    /// </summary>
    public static EnnemyDescription CreerEnnDescLittleSpider_PourSpiderBoss(GameData pGameData)
    {
        // Same ticks and BloodySFXDescription arguments as the standard little spider, rebuilt so
        // each description gets its own list.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(5L);
        tickTimesAffichageSFXDeath.Add(10L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(20L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescNonsense64D = new BloodySFXDescription(pGameData.TileSets["littlesipderD64"], 1, tickTimesAffichageSFXDeath, 20, 1, 60L, 140L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
             pGameData.TileSets["littlesipder64"], 4, null, SFXDescNonsense64D, 0.13f, true, 200,
            GunDescriptionFactory.CreerEnnemiLittleSpiderGunDescription(pGameData),
            new LittleSpiderAIDescription(), true, true, 75L, 0, 25, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_LittleSpider_Pop, pGameData.dataSnd.SND_Enn_LittleSpider_Die, pGameData.dataSnd.SND_Unspecified
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Across Easy, Medium, Hard and Extreme all three tick arguments shrink: 16/90/6, 12/60/4,
    /// 8/35/3, 4/25/2, for pTickBetweenAntenneShoot, pTickBetweenSpiderSpawn and
    /// pTickBetweenHeadShoot in that order.
    /// </summary>
    public static EnnemyDescription CreerEnnDescBigSpider_Easy(GameData pGameData)
    {
        return CreerEnnDescBigSpider_Base(pGameData, 16, 90, 6);
    }

    public static EnnemyDescription CreerEnnDescBigSpider_Medium(GameData pGameData)
    {
        return CreerEnnDescBigSpider_Base(pGameData, 12, 60, 4);
    }

    public static EnnemyDescription CreerEnnDescBigSpider_Hard(GameData pGameData)
    {
        return CreerEnnDescBigSpider_Base(pGameData, 8, 35, 3);
    }

    public static EnnemyDescription CreerEnnDescBigSpider_Extreme(GameData pGameData)
    {
        return CreerEnnDescBigSpider_Base(pGameData, 4, 25, 2);
    }

    /// <summary>
    /// Only the SpiderEnnemiAIDescription varies with difficulty; the tileset, the 20000 in the
    /// hit-point slot, the gun and the sounds are the same for every variant.
    /// SpiderEnnemyDescription takes no trailing effect or gun-position arguments.
    /// </summary>
    private static EnnemyDescription CreerEnnDescBigSpider_Base(GameData pGameData, int pTickBetweenAntenneShoot, int pTickBetweenSpiderSpawn, int pTickBetweenHeadShoot)
    {
        // Six ticks 3 apart from 40 to 55, then 6000.
        List<long> tickTimesAffichageSFXApparition = new List<long>();
        tickTimesAffichageSFXApparition.Add(40L);
        tickTimesAffichageSFXApparition.Add(43L);
        tickTimesAffichageSFXApparition.Add(46L);
        tickTimesAffichageSFXApparition.Add(49L);
        tickTimesAffichageSFXApparition.Add(52L);
        tickTimesAffichageSFXApparition.Add(55L);
        tickTimesAffichageSFXApparition.Add(6000L);
        SFXDescription SFXAppear = new SFXDescription(pGameData.TileSets["spiderD300_230"], 2, tickTimesAffichageSFXApparition, 5, false, true);

        SpiderEnnemiAIDescription descAI = new SpiderEnnemiAIDescription(pTickBetweenAntenneShoot, pTickBetweenSpiderSpawn, pTickBetweenHeadShoot);

        SpiderEnnemyDescription spiderDesc = new SpiderEnnemyDescription(
            pGameData.TileSets["spider300_230"], 5, null, SFXAppear, 0.1f, true, 20000,
            pGameData.dataGuns.getGunDescEnnemiOeil,
            descAI,
            true, true, 5000L, 10, 50, 5,
            pGameData.dataSnd.SND_Enn_BigSpider_Pop, 
            pGameData.dataSnd.SND_Enn_BigSpider_Die,
            pGameData.dataSnd.SND_Enn_BigSpider_Hurt_Hero);
        return spiderDesc;
    }

    /// <summary>
    /// Builds a ChargedEnnemyDescription with a green death effect, and passes
    /// getSparkSfxDescription where most builders pass a getSang... effect.
    /// </summary>
    public static EnnemyDescription CreerEnnDescAtomic(GameData pGameData)
    {
        // Seven ticks 3 apart from 1 to 19, with no long final entry unlike most lists here; 16 +
        // 3 below still adds up to the last tick, 19.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(1L);
        tickTimesAffichageSFXDeath.Add(4L);
        tickTimesAffichageSFXDeath.Add(7L);
        tickTimesAffichageSFXDeath.Add(10L);
        tickTimesAffichageSFXDeath.Add(13L);
        tickTimesAffichageSFXDeath.Add(16L);
        tickTimesAffichageSFXDeath.Add(19L);
        BloodySFXDescription SFXDescAtomicGreen64D = new BloodySFXDescription(pGameData.TileSets["atomicGreenD64"], 1, tickTimesAffichageSFXDeath, 15, 1, 16L, 3L, false, false, true);

        ChargedEnnemyDescription ennDesc = new ChargedEnnemyDescription(
            pGameData.TileSets["charged32"], 4, null, SFXDescAtomicGreen64D, 0.1f, true, 140, null, new ChargedEnnemyAIDescription(), true, true, 75L, 2, 45, 5,
            pGameData.dataSfxs.getSparkSfxDescription,
            pGameData.dataSnd.SND_Enn_Atom_Pop, pGameData.dataSnd.SND_Enn_Atom_Die, pGameData.dataSnd.SND_Enn_Atom_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Difficulty changes only pSpeed: 0.055 for Easy, 0.059 for Medium and 0.07 for Hard.
    /// </summary>
    public static EnnemyDescription CreerEnnDescLibelule_Easy(GameData pGameData)
    {
        return CreerEnnDescLibelule_Base(pGameData, 0.055f);
    }

    public static EnnemyDescription CreerEnnDescLibelule_Medium(GameData pGameData)
    {
        return CreerEnnDescLibelule_Base(pGameData, 0.059f);
    }

    public static EnnemyDescription CreerEnnDescLibelule_Hard(GameData pGameData)
    {
        return CreerEnnDescLibelule_Base(pGameData, 0.07f);
    }

    /// <summary>
    /// pSpeed is the only varying input, placed in the slot where other builders hard-code a value
    /// such as 0.1f.
    /// </summary>
    public static EnnemyDescription CreerEnnDescLibelule_Base(GameData pGameData, float pSpeed)
    {
        // Four ticks 4 apart, then 200; 40 + 160 below gives that 200.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(4L);
        tickTimesAffichageSFXDeath.Add(8L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(16L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescLibel48D = new BloodySFXDescription(pGameData.TileSets["libeluleD_48"], 1, tickTimesAffichageSFXDeath, 5, 1, 40L, 160L, false, false, true);
        // rotationCenter is set on the death effect after construction; only this builder and
        // CreerEnnDescAbeille do so, each with its own point.
        SFXDescLibel48D.rotationCenter = new Vector2(47, 61);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["libelule_48"], 5, null, SFXDescLibel48D,
            pSpeed,
            true, 200, null, new LibeluleAIDescription(), true, true, 75L, 1, 50, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_DragonFly_Pop, pGameData.dataSnd.SND_Enn_DragonFly_Die, pGameData.dataSnd.SND_Enn_DragonFly_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Single-difficulty builder with 30 in the hit-point slot and a fixed 0.07f speed, reusing the
    /// DragonFly sounds.
    /// </summary>
    public static EnnemyDescription CreerEnnDescAbeille(GameData pGameData)
    {
        // Eight ticks 3 apart from 3 to 24, then 200, matching 40 + 160 below.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(3L);
        tickTimesAffichageSFXDeath.Add(6L);
        tickTimesAffichageSFXDeath.Add(9L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(18L);
        tickTimesAffichageSFXDeath.Add(21L);
        tickTimesAffichageSFXDeath.Add(24L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescAbeille70_50D = new BloodySFXDescription(
            pGameData.TileSets["abeilleD70_50"],
            1, tickTimesAffichageSFXDeath, 5, 1, 40L, 160L, false, false, true);
        SFXDescAbeille70_50D.rotationCenter = new Vector2(35, 24);

        EnnemyDescription ennDesc = new EnnemyDescription(
             pGameData.TileSets["abeille55_36"], 6, null, SFXDescAbeille70_50D,
            0.07f, true, 30, null, new AbeilleAIDescription(), true, true, 75L, 1, 50, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_DragonFly_Pop, pGameData.dataSnd.SND_Enn_DragonFly_Die, pGameData.dataSnd.SND_Enn_DragonFly_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Speed and pMaxTurnSpeed rise with difficulty: 0.055/0.02, 0.075/0.025, 0.1/0.03, 0.12/0.03,
    /// so Hard and Extreme differ only in speed. The big-snake builders also call these to make the
    /// snake they pass to BigSnakeAIDescription.
    /// </summary>
    public static EnnemyDescription CreerEnnDescLittleSnake_Easy(GameData pGameData)
    {
        return CreerEnnDescLittleSnakeBase(pGameData, 0.055f, 0.02f);
    }

    public static EnnemyDescription CreerEnnDescLittleSnake_Medium(GameData pGameData)
    {
        return CreerEnnDescLittleSnakeBase(pGameData, 0.075f, 0.025f);
    }

    public static EnnemyDescription CreerEnnDescLittleSnake_Hard(GameData pGameData)
    {
        return CreerEnnDescLittleSnakeBase(pGameData, 0.1f, 0.03f);
    }

    public static EnnemyDescription CreerEnnDescLittleSnake_Extreme(GameData pGameData)
    {
        return CreerEnnDescLittleSnakeBase(pGameData, 0.12f, 0.03f);
    }

    /// <summary>
    /// pMaxTurnSpeed goes to LittleSnakeAIDescription and pSpeed to the description; the hit-point
    /// slot holds 1.
    /// </summary>
    private static EnnemyDescription CreerEnnDescLittleSnakeBase(GameData pGameData, float pSpeed, float pMaxTurnSpeed)
    {
        // Four ticks 5 apart, then 200, matching 40 + 160 below.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(5L);
        tickTimesAffichageSFXDeath.Add(10L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(20L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescLitteSnake64D = new BloodySFXDescription(pGameData.TileSets["miniserpentD30_80"], 1, tickTimesAffichageSFXDeath, 5, 1, 40L, 160L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["miniserpent21_64"], 2, null, SFXDescLitteSnake64D,
            pSpeed,
            true, 1, null,
            new LittleSnakeAIDescription(pMaxTurnSpeed), true, true, 75L, 0, 50, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_DragonFly_Pop, pGameData.dataSnd.SND_Enn_DragonFly_Die, pGameData.dataSnd.SND_Enn_DragonFly_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Uses getGunDescEnnemiOeil, the same gun description as the Planteur, big spider and Oeil
    /// builders.
    /// </summary>
    public static EnnemyDescription CreerEnnDescPoisson(GameData pGameData)
    {
        // Seven ticks 3 apart from 3 to 21, then 400; 40 + 360 below matches it.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(3L);
        tickTimesAffichageSFXDeath.Add(6L);
        tickTimesAffichageSFXDeath.Add(9L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(18L);
        tickTimesAffichageSFXDeath.Add(21L);
        tickTimesAffichageSFXDeath.Add(400L);
        BloodySFXDescription SFXDescCorpPoisson = new BloodySFXDescription(pGameData.TileSets["CorpPoissonDead"], 1, tickTimesAffichageSFXDeath, 5, 1, 40L, 360L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["CorpPoisson"], 5, null, SFXDescCorpPoisson,
            0.1f, true, 200, pGameData.dataGuns.getGunDescEnnemiOeil, new PoissonAIDescription(), true, true, 75L, 1, 50, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_Fish_Pop, pGameData.dataSnd.SND_Enn_Fish_Die, pGameData.dataSnd.SND_Unspecified
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Has 0.01f in the speed slot, the smallest value there in this class, 750 in the hit-point
    /// slot, and getSangMetalSFXDescription as its trailing effect.
    /// </summary>
    public static EnnemyDescription CreerEnnDescPlanteur(GameData pGameData)
    {
        // Three ticks 6 apart, then 400, matching 40 + 360 below.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(6L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(18L);
        tickTimesAffichageSFXDeath.Add(400L);
        BloodySFXDescription SFXDescCharPlanteur = new BloodySFXDescription(pGameData.TileSets["charPlanteur64D"], 1, tickTimesAffichageSFXDeath, 5, 1, 40L, 360L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["charPlanteur64"], 5, null, SFXDescCharPlanteur,
            0.01f, true, 750, pGameData.dataGuns.getGunDescEnnemiOeil, new PlanteurAIDescription(), true, true, 75L, 1, 50, 5,
            pGameData.dataSfxs.getSangMetalSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_Truck_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Enn_Truck_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }

    /// <summary>
    /// Standalone turret: a TourelleAIDescription wrapped in GenericPoppingAIDescription, the
    /// getGunDescEnnemiTourelle gun, a gun offset of (22, 0) instead of (0, 0), and isImmobile set
    /// after construction.
    /// </summary>
    public static EnnemyDescription CreerEnnDescTourelle(GameData pGameData)
    {
        // Thirty-two ticks 10 apart, from 10 to 320, with no long final entry; they feed a
        // TurretPopSFXDescription rather than a plain SFXDescription.
        List<long> tickTimesAffichageSFXApparition = new List<long>();
        tickTimesAffichageSFXApparition.Add(10L);
        tickTimesAffichageSFXApparition.Add(20L);
        tickTimesAffichageSFXApparition.Add(30L);
        tickTimesAffichageSFXApparition.Add(40L);
        tickTimesAffichageSFXApparition.Add(50L);
        tickTimesAffichageSFXApparition.Add(60L);
        tickTimesAffichageSFXApparition.Add(70L);
        tickTimesAffichageSFXApparition.Add(80L);
        tickTimesAffichageSFXApparition.Add(90L);
        tickTimesAffichageSFXApparition.Add(100L);
        tickTimesAffichageSFXApparition.Add(110L);
        tickTimesAffichageSFXApparition.Add(120L);
        tickTimesAffichageSFXApparition.Add(130L);
        tickTimesAffichageSFXApparition.Add(140L);
        tickTimesAffichageSFXApparition.Add(150L);
        tickTimesAffichageSFXApparition.Add(160L);
        tickTimesAffichageSFXApparition.Add(170L);
        tickTimesAffichageSFXApparition.Add(180L);
        tickTimesAffichageSFXApparition.Add(190L);
        tickTimesAffichageSFXApparition.Add(200L);
        tickTimesAffichageSFXApparition.Add(210L);
        tickTimesAffichageSFXApparition.Add(220L);
        tickTimesAffichageSFXApparition.Add(230L);
        tickTimesAffichageSFXApparition.Add(240L);
        tickTimesAffichageSFXApparition.Add(250L);
        tickTimesAffichageSFXApparition.Add(260L);
        tickTimesAffichageSFXApparition.Add(270L);
        tickTimesAffichageSFXApparition.Add(280L);
        tickTimesAffichageSFXApparition.Add(290L);
        tickTimesAffichageSFXApparition.Add(300L);
        tickTimesAffichageSFXApparition.Add(310L);
        tickTimesAffichageSFXApparition.Add(320L);
        SFXDescription SFXDescCanonPopUp64 = new TurretPopSFXDescription(pGameData.TileSets["CanonPopUp64"], 2, tickTimesAffichageSFXApparition, 5, false, true);
        // Steps by 6 up to 24, then by 4 to 32, then jumps to 400; 350 + 50 below adds up to that
        // 400.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(6L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(18L);
        tickTimesAffichageSFXDeath.Add(24L);
        tickTimesAffichageSFXDeath.Add(28L);
        tickTimesAffichageSFXDeath.Add(32L);
        tickTimesAffichageSFXDeath.Add(400L);
        BloodySFXDescription SFXDescTurretDeathD64 = new BloodySFXDescription(pGameData.TileSets["CanonDeath64"], 1, tickTimesAffichageSFXDeath, 5, 1, 350L, 50L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["canon64"], 3, SFXDescCanonPopUp64, SFXDescTurretDeathD64,
            0.1f, true, 2000, pGameData.dataGuns.getGunDescEnnemiTourelle, new GenericPoppingAIDescription(new TourelleAIDescription()), true, true, 75L, 0, 25, 4,
            pGameData.dataSfxs.getSangMetalSFXDescription,
            new RadialGunPositionDescriptor(new Vector2(22, 0)),
            pGameData.dataSnd.SND_Enn_Turret_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Unspecified
            );
        // isImmobile is set only here and in CreerEnnDescOeil.
        ennDesc.isImmobile = true;
        return ennDesc;
    }

    /// <summary>
    /// Uses the "turretPlanteur32" tileset for both the pop-up effect and the body, and wraps
    /// PlanteAIDescription in GenericPoppingAIDescription like the turret, but leaves isImmobile
    /// unset.
    /// </summary>
    public static EnnemyDescription CreerEnnDescPlante(GameData pGameData)
    {
        // Four ticks 15 apart, from 15 to 60.
        List<long> tickTimesAffichageSFXApparition = new List<long>();
        tickTimesAffichageSFXApparition.Add(15L);
        tickTimesAffichageSFXApparition.Add(30L);
        tickTimesAffichageSFXApparition.Add(45L);
        tickTimesAffichageSFXApparition.Add(60L);
        SFXDescription SFXDescTurretPlanteurPopUp32 = new SFXDescription(pGameData.TileSets["turretPlanteur32"], 2, tickTimesAffichageSFXApparition, 5, false, true);
        // Three ticks 5 apart, then 400; 250 + 150 below matches it.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(5L);
        tickTimesAffichageSFXDeath.Add(10L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(400L);
        BloodySFXDescription SFXDescTurretPlanteurD32 = new BloodySFXDescription(pGameData.TileSets["turretPlanteur32D"], 1, tickTimesAffichageSFXDeath, 5, 1, 250L, 150L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
             pGameData.TileSets["turretPlanteur32"], 3, SFXDescTurretPlanteurPopUp32, SFXDescTurretPlanteurD32,
            0.1f, true, 300, pGameData.dataGuns.getGunDescPlante, new GenericPoppingAIDescription(new PlanteAIDescription()), true, true, 75L, 0, 25, 4,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_Plant_Pop, pGameData.dataSnd.SND_Enn_Plant_Die, pGameData.dataSnd.SND_Unspecified
            );
        return ennDesc;
    }

    /// <summary>
    /// Each train-turret variant only picks its matching getGunDescTourelleTrain_* gun from
    /// pGameData.dataGuns and passes it to the shared base.
    /// </summary>
    public static EnnemyDescription CreerEnnDescTourellePourTrain_Easy(GameData pGameData)
    {
        return CreerEnnDescTourellePourTrain_Base(pGameData, pGameData.dataGuns.getGunDescTourelleTrain_Easy);
    }

    public static EnnemyDescription CreerEnnDescTourellePourTrain_Medium(GameData pGameData)
    {
        return CreerEnnDescTourellePourTrain_Base(pGameData, pGameData.dataGuns.getGunDescTourelleTrain_Medium);
    }

    public static EnnemyDescription CreerEnnDescTourellePourTrain_Hard(GameData pGameData)
    {
        return CreerEnnDescTourellePourTrain_Base(pGameData, pGameData.dataGuns.getGunDescTourelleTrain_Hard);
    }


    public static EnnemyDescription CreerEnnDescTourellePourTrain_Extreme(GameData pGameData)
    {
        return CreerEnnDescTourellePourTrain_Base(pGameData, pGameData.dataGuns.getGunDescTourelleTrain_Extreme);
    }

    /// <summary>
    /// Same tileset as the mortar builder, and the same 2000 in the hit-point slot, (30, 0) gun
    /// offset and sounds as the mortar and target builders; no pop-up, death or trailing effect is
    /// passed.
    /// </summary>
    private static EnnemyDescription CreerEnnDescTourellePourTrain_Base(GameData pGameData, clsGunDescription pGunDesc)
    {
        EnnemyDescription ennDesc = new EnnemyDescription(
             pGameData.TileSets["turretTrain_base56"], 4, null, null,
            0.1f, true, 2000, pGunDesc, new TrainTurretAIDescription(), true, true, 75L, 0, 25, 5, null,
            new RadialGunPositionDescriptor(new Vector2(30, 0)),
            pGameData.dataSnd.SND_Enn_Truck_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Unspecified
            );
        return ennDesc;
    }

    /// <summary>
    /// Mirrors the train-turret variants, picking the getGunDescMortarTrain_* gun for each
    /// difficulty.
    /// </summary>
    public static EnnemyDescription CreerEnnDescMortarPourTrain_Easy(GameData pGameData)
    {
        return CreerEnnDescMortarPourTrain_Base(pGameData, pGameData.dataGuns.getGunDescMortarTrain_Easy);
    }

    public static EnnemyDescription CreerEnnDescMortarPourTrain_Medium(GameData pGameData)
    {
        return CreerEnnDescMortarPourTrain_Base(pGameData, pGameData.dataGuns.getGunDescMortarTrain_Medium);
    }

    public static EnnemyDescription CreerEnnDescMortarPourTrain_Hard(GameData pGameData)
    {
        return CreerEnnDescMortarPourTrain_Base(pGameData, pGameData.dataGuns.getGunDescMortarTrain_Hard);
    }

    public static EnnemyDescription CreerEnnDescMortarPourTrain_Extreme(GameData pGameData)
    {
        return CreerEnnDescMortarPourTrain_Base(pGameData, pGameData.dataGuns.getGunDescMortarTrain_Extreme);
    }

    /// <summary>
    /// Identical to CreerEnnDescTourellePourTrain_Base except for the TrainMortarAIDescription.
    /// </summary>
    private static EnnemyDescription CreerEnnDescMortarPourTrain_Base(GameData pGameData, clsGunDescription pGunDesc)
    {
        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["turretTrain_base56"], 4, null, null,
            0.1f, true, 2000, pGunDesc, new TrainMortarAIDescription(), true, true, 75L, 0, 25, 5, null,
            new RadialGunPositionDescriptor(new Vector2(30, 0)),
            pGameData.dataSnd.SND_Enn_Truck_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Unspecified
            );
        return ennDesc;
    }

    /// <summary>
    /// Single-difficulty train piece with the "TrainCible" tileset, null in the gun slot and a
    /// TrainCibleAIDescription; otherwise built like the train turret and mortar.
    /// </summary>
    public static EnnemyDescription CreerEnnDescCiblePourTrain(GameData pGameData)
    {
        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["TrainCible"], 4, null, null,
            0.1f, true, 2000, null, new TrainCibleAIDescription(), true, true, 75L, 0, 25, 5, null,
            new RadialGunPositionDescriptor(new Vector2(30, 0)),
            pGameData.dataSnd.SND_Enn_Truck_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Unspecified
            );
        return ennDesc;
    }

    /// <summary>
    /// Immobile popping enemy whose pop-up effect is a BloodySFXDescription, with 100 and 20 where
    /// other builders pass smaller values such as 50 and 5, and getSangOeilSFXDescription as its
    /// trailing effect.
    /// </summary>
    public static EnnemyDescription CreerEnnDescOeil(GameData pGameData)
    {
        // This list feeds the pop-up effect SFXPopUpOeil, not a death effect: eleven ticks 3 apart
        // from 3 to 33, then 600, matching 70 + 530 below.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(3L);
        tickTimesAffichageSFXDeath.Add(6L);
        tickTimesAffichageSFXDeath.Add(9L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(15L);
        tickTimesAffichageSFXDeath.Add(18L);
        tickTimesAffichageSFXDeath.Add(21L);
        tickTimesAffichageSFXDeath.Add(24L);
        tickTimesAffichageSFXDeath.Add(27L);
        tickTimesAffichageSFXDeath.Add(30L);
        tickTimesAffichageSFXDeath.Add(33L);
        tickTimesAffichageSFXDeath.Add(600L);
        BloodySFXDescription SFXPopUpOeil = new BloodySFXDescription(pGameData.TileSets["oeilPop"], 1, tickTimesAffichageSFXDeath, 5, 1, 70L, 530L, false, false, true);
        // Six ticks 3 apart, then 1500; 1000 + 500 below adds up to it.
        List<long> tickTimesAffichageSFXDeath2 = new List<long>();
        tickTimesAffichageSFXDeath2.Add(3L);
        tickTimesAffichageSFXDeath2.Add(6L);
        tickTimesAffichageSFXDeath2.Add(9L);
        tickTimesAffichageSFXDeath2.Add(12L);
        tickTimesAffichageSFXDeath2.Add(15L);
        tickTimesAffichageSFXDeath2.Add(18L);
        tickTimesAffichageSFXDeath2.Add(1500L);
        BloodySFXDescription SFXDescOeilD = new BloodySFXDescription(pGameData.TileSets["oeilD"], 1, tickTimesAffichageSFXDeath2, 20, 1, 1000L, 500L, false, false, true);

        EnnemyDescription ennDesc = new EnnemyDescription(
             pGameData.TileSets["oeilFeuilles"], 4, SFXPopUpOeil, SFXDescOeilD,
            0.1f, true, 250, pGameData.dataGuns.getGunDescEnnemiOeil, new OeilPoppingAIDescription(), true, true, 75L, 0, 100, 20,
            pGameData.dataSfxs.getSangOeilSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_Eye_Pop, pGameData.dataSnd.SND_Enn_Turret_Die, pGameData.dataSnd.SND_Unspecified
            );
        ennDesc.isImmobile = true;
        return ennDesc;
    }

    /// <summary>
    /// Built with no pop-up, death or trailing effect, SND_Unspecified in every sound slot,
    /// TRAIN_MAX_HP in the hit-point slot, and 1L, 2, 0, 0 where most builders pass 75L followed by
    /// small values.
    /// </summary>
    public static EnnemyDescription CreerEnnDescSoleil(GameData pGameData)
    {
        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["SoleilMechant48"], 9, null, null,
            0.1f, false, TRAIN_MAX_HP, pGameData.dataGuns.getGunDescSoleil, new SunAIDescription(), true, true, 1L, 2, 0, 0,
            null,
            new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Unspecified
            );
        return ennDesc;
    }

    /// <summary>
    /// Each difficulty passes a spawn interval, a shoot interval and a little-snake description
    /// from the matching CreerEnnDescLittleSnake_* builder: Easy 180/4, Medium 120/3, Hard 90/2,
    /// Extreme 60/2.
    /// </summary>
    public static EnnemyDescription CreerEnnDescBigSnake_Easy(GameData pGameData)
    {
        return CreerEnnDescBigSnake(pGameData, 180, 4, CreerEnnDescLittleSnake_Easy(pGameData));
    }

    public static EnnemyDescription CreerEnnDescBigSnake_Medium(GameData pGameData)
    {
        return CreerEnnDescBigSnake(pGameData, 120, 3, CreerEnnDescLittleSnake_Medium(pGameData));
    }

    public static EnnemyDescription CreerEnnDescBigSnake_Hard(GameData pGameData)
    {
        return CreerEnnDescBigSnake(pGameData, 90, 2, CreerEnnDescLittleSnake_Hard(pGameData));
    }

    public static EnnemyDescription CreerEnnDescBigSnake_Extreme(GameData pGameData)
    {
        return CreerEnnDescBigSnake(pGameData, 60, 2, CreerEnnDescLittleSnake_Extreme(pGameData));
    }

    /// <summary>
    /// The little-snake description, built fresh for each call, goes into BigSnakeAIDescription
    /// with both intervals; the head itself has 45000 in the hit-point slot, null in the gun slot,
    /// and the triceratops sounds.
    /// </summary>
    private static EnnemyDescription CreerEnnDescBigSnake(GameData pGameData, int pTimeBetweenSpawn, int pTimeBetweenShoot, EnnemyDescription pEnnDescLittleSnake)
    {
        List<long> tickTimesAffichageSFXApparition = new List<long>();
        tickTimesAffichageSFXApparition.Add(15L);
        tickTimesAffichageSFXApparition.Add(20L);
        tickTimesAffichageSFXApparition.Add(30L);
        tickTimesAffichageSFXApparition.Add(45L);
        tickTimesAffichageSFXApparition.Add(6000L);
        SFXDescription SFXAppear = new SFXDescription(pGameData.TileSets["TeteSerpentD300"], 2, tickTimesAffichageSFXApparition, 5, false, true);

        BigSnakeAIDescription descAI = new BigSnakeAIDescription(pTimeBetweenSpawn, pTimeBetweenShoot, pEnnDescLittleSnake);

        EnnemyDescription snakeDesc = new EnnemyDescription(
            pGameData.TileSets["TeteSerpent256"],
            4, null, null, 0.22f, false, 45000, null,
            descAI, false, false,
            40000L, 0, 15, 1,
            pGameData.dataSfxs.getSangRapideSFXDescription,
            null,
            pGameData.dataSnd.SND_Enn_Triceratops_Pop, pGameData.dataSnd.SND_Enn_Triceratops_Die, pGameData.dataSnd.SND_Enn_Triceratops_Hurt_Hero
            );
        snakeDesc.copyRotationDataOnDeath = true;
        return snakeDesc;
    }

    /// <summary>
    /// Ninja1 to Ninja4 differ only in attack angle, given in degrees and turned into radians by
    /// multiplying by PI/180: 35 degrees gives about 0.611 and 12 about 0.209, and Ninja3 and
    /// Ninja4 are the negatives of Ninja2 and Ninja1.
    /// </summary>
    public static EnnemyDescription CreerEnnDescNinja1(GameData pGameData)
    {
        // The int 35 times the float cast of PI makes the whole expression float arithmetic,
        // matching the float parameter.
        return CreerEnnDescNinja(pGameData, 35 * (float)Math.PI / (180f));
    }

    public static EnnemyDescription CreerEnnDescNinja2(GameData pGameData)
    {
        return CreerEnnDescNinja(pGameData, 12 * (float)Math.PI / (180f));
    }

    public static EnnemyDescription CreerEnnDescNinja3(GameData pGameData)
    {
        return CreerEnnDescNinja(pGameData, -12 * (float)Math.PI / (180f));
    }

    public static EnnemyDescription CreerEnnDescNinja4(GameData pGameData)
    {
        return CreerEnnDescNinja(pGameData, -35 * (float)Math.PI / (180f));
    }

    /// <summary>
    /// pAngleAttaque goes only to NinjaAIDescription; everything else, including 35 in the
    /// hit-point slot and the DragonFly sounds, is the same for the four variants.
    /// </summary>
    private static EnnemyDescription CreerEnnDescNinja(GameData pGameData, float pAngleAttaque)
    {
        // Seven ticks 4 apart from 4 to 28, then 200; 40 + 160 below matches it.
        List<long> tickTimesAffichageSFXDeath = new List<long>();
        tickTimesAffichageSFXDeath.Add(4L);
        tickTimesAffichageSFXDeath.Add(8L);
        tickTimesAffichageSFXDeath.Add(12L);
        tickTimesAffichageSFXDeath.Add(16L);
        tickTimesAffichageSFXDeath.Add(20L);
        tickTimesAffichageSFXDeath.Add(24L);
        tickTimesAffichageSFXDeath.Add(28L);
        tickTimesAffichageSFXDeath.Add(200L);
        BloodySFXDescription SFXDescriptionNinja64D = new BloodySFXDescription(pGameData.TileSets["NinjaD64"], 1, tickTimesAffichageSFXDeath, 5, 1, 40L, 160L, false, false, true);
        EnnemyDescription ennDesc = new EnnemyDescription(
            pGameData.TileSets["Ninja64"], 5, null, SFXDescriptionNinja64D,
            0.1f, true, 35, null,
            new NinjaAIDescription(pAngleAttaque), true, true, 75L, 1, 50, 5,
            pGameData.dataSfxs.getSangSFXDescription, new RadialGunPositionDescriptor(new Vector2(0, 0)),
            pGameData.dataSnd.SND_Enn_DragonFly_Pop, pGameData.dataSnd.SND_Enn_DragonFly_Die, pGameData.dataSnd.SND_Enn_DragonFly_Hurt_Hero
            );
        ennDesc.copyRotationDataOnDeath = true;
        return ennDesc;
    }
}
