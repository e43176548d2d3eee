/*
 * Builds ready-made effect descriptions on demand. Each static method takes the shared GameData
 * and looks up one tile set by its string key in pGameData.TileSets, or uses the hero tile set. It
 * fills a fresh List<long> of gabarit values and passes both, with fixed numbers, to an
 * SFXDescription, PowerUpSFXDescription, BloodySFXDescription or TriceratopsPopSFXDescription
 * constructor. The class has no fields, so calls may come in any order. Every call returns a new
 * object with its own list, and the later methods set tuning fields such as rotationCenter,
 * scalings, rotation speed bounds and velocity multipliers on that instance only.
 */
using GameInstanceNameSpace;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class FactorySfxDescription
{
    //
    // creer....DeathSfxDesc renvoie un corps mort particulier
    // creer....SfxDesc renvoie un corps de de vie particulier
    //

    // POWER UP
    //
    public static PowerUpSFXDescription creerHeartPowerUpSFXDesc(GameData pGameData)
    {
        // The heart and shield descriptions differ only in the tile-set key, and both pass null
        // where the other methods pass a gabarit list, so a tuning change meant for both power-ups
        // has to be made in both methods.
        return new PowerUpSFXDescription(pGameData.TileSets["heart_22"], 1, null, 1, false, false);
    }

    // POWER UP
    //
    public static PowerUpSFXDescription creerShieldPowerUpSFXDesc(GameData pGameData)
    {
        return new PowerUpSFXDescription(pGameData.TileSets["shield"], 1, null, 1, false, false);
    }

    public static SFXDescription CreerPowPopUpSfxDesc(GameData pGameData)
    {
        // Three entries rising evenly by 30, with 6, 0 and the flags false, true where the
        // power-ups pass 1, 1 and false, false.
        List<long> gabarits = new List<long>();
        gabarits.Add(30);
        gabarits.Add(60);
        gabarits.Add(90);
        return new SFXDescription(pGameData.TileSets["PowerUpSpawn_20"], 6, gabarits, 0, false, true);
    }

    public static SFXDescription creerRailRoadSfxDesc(GameData pGameData)
    {
        // Same numbers and flags as the power-up descriptions, but built as a plain
        // SFXDescription.
        return new SFXDescription(pGameData.TileSets["Rail"], 1, null, 1, false, false);
    }


    public static SFXDescription CreerHeroShortRunTrailSFXDesc(GameData pGameData)
    {
        // Three equal entries of 8 instead of the rising values used by most lists here.
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(8);
        gabaritlist.Add(8);
        gabaritlist.Add(8);
        // Uses pGameData.getHeroTileSet instead of a keyed lookup, and is returned as
        // SFXDescription although a BloodySFXDescription is built, so a caller needing its extra
        // fields must cast; 0 + 7 = 7 is one below the entry 8.
        return new BloodySFXDescription(pGameData.getHeroTileSet, 1, gabaritlist, 20, 1, 0, 7, false, false, false);
    }

    public static SFXDescription CreerHeroLongRunTrailSFXDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(20);
        gabaritlist.Add(20);
        gabaritlist.Add(20);
        // Identical to the short trail except that every 8 becomes 20 and the seventh argument
        // goes from 7 to 19, keeping the same offset of one below the entry.
        return new BloodySFXDescription(pGameData.getHeroTileSet, 1, gabaritlist, 20, 1, 0, 19, false, false, false);
    }

    //
    // CREATION DES SFX DESC POUR LES ENNEMIS
    //
    public static SFXDescription CreerTriceratopsTeteDeathSfxDesc(GameData pGameData)
    {
        // Three steps of 5, then a much larger final entry of 200.
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(5);
        gabaritlist.Add(10);
        gabaritlist.Add(15);
        gabaritlist.Add(200);
        // The two values before the flags, 24 and 176, add up to the last gabarit entry, 200. The
        // same sum pattern runs through the death descriptions below, such as 1824 + 176 = 2000
        // for the serpent and 5824 + 176 = 6000 for the spider.
        return new BloodySFXDescription(pGameData.TileSets["TeteTriceratopsDeath96"], 1, gabaritlist, 20, 1, 24, 176, false, false, true);
    }
    public static SFXDescription CreerTriceratopsCulDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(6);
        gabaritlist.Add(12);
        gabaritlist.Add(18);
        gabaritlist.Add(200);
        // Steps of 6 instead of 5, and 30 + 170 = 200, so the rear part ends on the same 200 as
        // the head.
        return new BloodySFXDescription(pGameData.TileSets["CulTriceratopsDeath_64"], 1, gabaritlist, 20, 1, 30, 170, false, false, true);
    }

    public static SFXDescription CreerTriceratopsPopUpSfxDesc(GameData pGameData) // pop up for ennemi
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(150);
        // A single entry of 150 and only four constructor arguments, because
        // TriceratopsPopSFXDescription has its own constructor.
        return new TriceratopsPopSFXDescription(pGameData.TileSets["BullHead"], 9, gabaritlist, 0);
    }

    public static BloodySFXDescription CreerCorpSerpentDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(8);
        gabaritlist.Add(16);
        gabaritlist.Add(24);
        gabaritlist.Add(32);
        gabaritlist.Add(2000);
        // Four steps of 8, then 2000, with 1824 + 176 = 2000. The three serpent parts share these
        // values but differ in their step lists and second argument (1, 2, 3).
        return new BloodySFXDescription(pGameData.TileSets["CorpSerpentD266_168"], 1, gabaritlist, 20, 1, 1824, 176, false, false, true);
    }

    public static BloodySFXDescription CreerQueueSerpentDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(8);
        gabaritlist.Add(16);
        gabaritlist.Add(24);
        gabaritlist.Add(32);
        gabaritlist.Add(40);
        gabaritlist.Add(2000);
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["QueueSerpentD210_230"], 2, gabaritlist, 20, 1, 1824, 176, false, false, true);
        // Pivot (105, 23), written as 7 + 98. Only this serpent part overrides rotationCenter; the
        // body and head keep whatever the constructor sets.
        result.rotationCenter = new Vector2(7 + 98, 23);
        return result;
    }

    public static BloodySFXDescription CreerTeteSerpentDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(10);
        gabaritlist.Add(20);
        gabaritlist.Add(30);
        gabaritlist.Add(40); 
        gabaritlist.Add(2000);
        // Steps of 10 up to 40, then 2000.
        return new BloodySFXDescription(pGameData.TileSets["TeteSerpentD300"], 3, gabaritlist, 20, 1, 1824, 176, false, false, true);
    }

    public static BloodySFXDescription CreerTrainWagonOuvertDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        // The four train parts below share every argument except the tile-set key: one entry of
        // 500, with 324 + 176 = 500.
        gabaritlist.Add(500);
        return new BloodySFXDescription(pGameData.TileSets["TrainWagonOuvertD"], 3, gabaritlist, 20, 1, 324, 176, false, false, true);
    }
    public static BloodySFXDescription CreerTrainWagonFerme1DeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(500);
        return new BloodySFXDescription(pGameData.TileSets["TrainWagonD"], 3, gabaritlist, 20, 1, 324, 176, false, false, true);
    }
    public static BloodySFXDescription CreerTrainWagonFerme2DeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(500);
        return new BloodySFXDescription(pGameData.TileSets["TrainWagon2D"], 3, gabaritlist, 20, 1, 324, 176, false, false, true);
    }
    public static BloodySFXDescription CreerTrainWagonHeadDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(500);
        return new BloodySFXDescription(pGameData.TileSets["TrainHeadD"], 3, gabaritlist, 20, 1, 324, 176, false, false, true);
    }

    //
    // BLOODY MONSTROUS ATOMIC SFX DESC
    //
    public static SFXDescription CreerChargedSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        // The single entry -1 is the only non-positive gabarit value in the file, and true here is
        // the only first flag set among the plain SFXDescription builds.
        gabaritlist.Add(-1);
        return new SFXDescription(pGameData.TileSets["AtomicSFX"], 8, gabaritlist, 0, true, false);
    }

    public static BloodySFXDescription CreerChargedRedDeathSFXDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(1);
        gabaritlist.Add(4);
        gabaritlist.Add(7);
        gabaritlist.Add(10);
        gabaritlist.Add(13);
        gabaritlist.Add(16);
        gabaritlist.Add(19);
        // Seven entries rising by 3 from 1 to 19, with 16 + 3 = 19 matching the last one; 15 sits
        // where the other bloody descriptions pass 20, 0 or 128.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["atomicRedD64"], 1, gabaritlist, 15, 1, 16, 3, false, false, true);
        return result;
    }

    //
    // PET
    //
    public static SFXDescription CreerPetPoissonSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(4);
        gabaritlist.Add(6);
        gabaritlist.Add(12);
        gabaritlist.Add(16);
        // Entries 4, 6, 12 and 16 are unevenly spaced; 5 is passed where the pop-up uses 6, with
        // the same false, true flags.
        SFXDescription result = new SFXDescription(pGameData.TileSets["PetPoisson64"], 5, gabaritlist, 0, false, true);
        return result;
    }

    //
    // SPIDER
    //
    public static BloodySFXDescription CreerSpiderHeadDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(5);
        gabaritlist.Add(10);
        gabaritlist.Add(15);
        gabaritlist.Add(20);
        gabaritlist.Add(25);
        gabaritlist.Add(30);
        gabaritlist.Add(6000);
        // Every spider part ends on 6000, with 5824 + 176 = 6000. The head has six steps of 5 and
        // the neck and antenna four, and the second argument is 1 for the head and legs and 2 for
        // the neck and antenna.
        return new BloodySFXDescription(pGameData.TileSets["spiderHD237_174"], 1, gabaritlist, 20, 1, 5824, 176, false, false, true);
    }
    public static BloodySFXDescription CreerSpiderCouDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(5);
        gabaritlist.Add(10);
        gabaritlist.Add(15);
        gabaritlist.Add(20);
        gabaritlist.Add(6000);
        return new BloodySFXDescription(pGameData.TileSets["spiderCouD92"], 2, gabaritlist, 20, 1, 5824, 176, false, false, true);
    }
    public static BloodySFXDescription CreerSpiderAntenneDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(5);
        gabaritlist.Add(10);
        gabaritlist.Add(15);
        gabaritlist.Add(20);
        gabaritlist.Add(6000);
        return new BloodySFXDescription(pGameData.TileSets["spiderAntenneD56"], 2, gabaritlist, 20, 1, 5824, 176, false, false, true);
    }
    public static BloodySFXDescription CreerSpiderLeftLegDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(3);
        gabaritlist.Add(6);
        gabaritlist.Add(9);
        gabaritlist.Add(12);
        gabaritlist.Add(15);
        gabaritlist.Add(6000);
        // The left leg steps by 3 from 3 to 15, and the right leg by 3 from 2 to 14, so the two
        // legs are offset by one.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["spiderLeftLegD150_119"], 1, gabaritlist, 20, 1, 5824, 176, false, false, true);
        // Pivot (96, 44), written as 6 + 90.
        result.rotationCenter = new Vector2(6 + 90, 44);
        return result;
    }
    public static BloodySFXDescription CreerSpiderRightLegDeathSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(2);
        gabaritlist.Add(5);
        gabaritlist.Add(8);
        gabaritlist.Add(11);
        gabaritlist.Add(14);
        gabaritlist.Add(6000);
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["spiderRightLegD150_119"], 1, gabaritlist, 20, 1, 5824, 176, false, false, true);
        // Pivot (50, 44), written as 44 + 6: the same y as the left leg but a different x.
        result.rotationCenter = new Vector2(44 + 6, 44);
        return result;
    }


    //
    // SANG
    //
    public static BloodySFXDescription CreerSangSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(4);
        gabaritlist.Add(8);
        gabaritlist.Add(12);
        gabaritlist.Add(16);
        gabaritlist.Add(20);
        gabaritlist.Add(24);
        gabaritlist.Add(28);
        gabaritlist.Add(600);
        // Seven steps of 4 up to 28, then 600. The sixth and seventh arguments, 28 and 572, add up
        // to 600, and 28 also equals the last short step.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["sang16"], 9, gabaritlist, 0, 4, 28, 572, false, true, false);
        result.rotationCenter = new Vector2(8, 8);
        // Two scalings, 3.0 then 2.0, against 1.0 and 0.8 for the spark and 1.8 and 1.3 for the
        // metal variants.
        result.scalings = new float[] { 3.0f, 2.0f };
        result.rotates = false;
        result.rotationSpeedDivisorPerTick = 1.0f;
        result.rotSpeedMinValue = 0.0f;
        result.rotSpeedMaxValue = 0.0f;
        // Equal minimum and maximum leave no spread between the two velocity bounds.
        result.InitialVelocityMinMultiplier = 1.0f;
        result.InitialVelocityMaxMultiplier = 1.0f;
        result.velocityModifierPerTick = 0.8f;
        result.usesRedValRandomization = true;
        return result;
    }

    public static BloodySFXDescription CreerSangRapideSfxDesc(GameData pGameData) // rapide arret
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(4);
        gabaritlist.Add(8);
        gabaritlist.Add(12);
        gabaritlist.Add(16);
        gabaritlist.Add(20);
        gabaritlist.Add(24);
        gabaritlist.Add(28);
        gabaritlist.Add(90);
        // Identical to CreerSangSfxDesc except 90 in place of 600 and 62 in place of 572, which
        // keeps 28 + 62 = 90; edits to the shared tuning belong in both methods.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["sang16"], 9, gabaritlist, 0, 4, 28, 62, false, true, false);
        result.rotationCenter = new Vector2(8, 8);
        result.scalings = new float[] { 3.0f, 2.0f };
        result.rotates = false;
        result.rotationSpeedDivisorPerTick = 1.0f;
        result.rotSpeedMinValue = 0.0f;
        result.rotSpeedMaxValue = 0.0f;
        result.InitialVelocityMinMultiplier = 1.0f;
        result.InitialVelocityMaxMultiplier = 1.0f;
        result.velocityModifierPerTick = 0.8f;
        result.usesRedValRandomization = true;
        return result;
    }

    public static BloodySFXDescription CreerSSparkSfxDesc(GameData pGameData) // petit étincelement
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(1);
        gabaritlist.Add(2);
        gabaritlist.Add(4);
        gabaritlist.Add(6);
        gabaritlist.Add(8);
        gabaritlist.Add(10);
        gabaritlist.Add(12);
        gabaritlist.Add(13);
        gabaritlist.Add(14);
        // Nine entries whose steps shrink from 2 to 1 near the end, with 2 + 12 = 14 matching the
        // last entry; 128 is passed where the blood passes 0.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["spark96"], 9, gabaritlist, 128, 1, 2, 12, false, true, false);
        // 96 / 2 is integer division, giving the pivot (0, 48).
        result.rotationCenter = new Vector2(0, 96 / 2);
        result.scalings = new float[] { 1.0f, 0.8f };
        result.rotates = false;
        result.rotationSpeedDivisorPerTick = 1.0f;
        result.rotSpeedMinValue = 0.0f;
        result.rotSpeedMaxValue = 0.0f;
        result.InitialVelocityMinMultiplier = 1.0f;
        result.InitialVelocityMaxMultiplier = 1.0f;
        result.velocityModifierPerTick = 0.8f;
        // Set to false explicitly, where both plain blood variants set true.
        result.usesRedValRandomization = false;
        return result;
    }

    public static BloodySFXDescription CreerSangMetalSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(30);
        gabaritlist.Add(600);
        // Only two entries, 30 and 600, again with 28 + 572 = 600; the first flag is true here
        // where the plain blood passes false.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["sang16Metal"], 9, gabaritlist, 0, 4, 28, 572, true, true, false);
        result.rotationCenter = new Vector2(8, 8);
        result.scalings = new float[] { 1.8f, 1.3f };
        result.rotates = true;
        result.rotationSpeedDivisorPerTick = 1.1f;
        result.rotSpeedMinValue = 0.0f;
        result.rotSpeedMaxValue = 2.0f;
        result.InitialVelocityMinMultiplier = 0;
        // The velocity multiplier bounds widen to 0 and 2, against 1.0 and 1.0 in the plain blood,
        // and rotation is on with speed bounds 0.0 to 2.0.
        result.InitialVelocityMaxMultiplier = 2;
        result.velocityModifierPerTick = 0.95f;
        result.usesRedValRandomization = true;
        return result;
    }

    public static BloodySFXDescription CreerSangMetalRapideSfxDesc(GameData pGameData) // rapide arret
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(30);
        gabaritlist.Add(90);
        // Same as CreerSangMetalSfxDesc with 90 and 62 in place of 600 and 572, the same change
        // the fast plain blood makes.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["sang16Metal"], 9, gabaritlist, 0, 4, 28, 62, true, true, false);
        result.rotationCenter = new Vector2(8, 8);
        result.scalings = new float[] { 1.8f, 1.3f };
        result.rotates = true;
        result.rotationSpeedDivisorPerTick = 1.1f;
        result.rotSpeedMinValue = 0.0f;
        result.rotSpeedMaxValue = 2.0f;
        result.InitialVelocityMinMultiplier = 0;
        result.InitialVelocityMaxMultiplier = 2;
        result.velocityModifierPerTick = 0.95f;
        result.usesRedValRandomization = true;
        return result;
    }

    public static BloodySFXDescription CreerSangOeilSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(30);
        gabaritlist.Add(600);
        // Same list and constructor numbers as the metal blood, on a different tile set.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["oeilSang"], 9, gabaritlist, 0, 4, 28, 572, true, true, false);
        result.rotationCenter = new Vector2(5, 5);
        // Eleven scalings falling by 0.05 from 1.8 to 1.30.
        result.scalings = new float[] { 1.8f, 1.75f, 1.7f, 1.65f, 1.6f, 1.55f, 1.5f, 1.45f, 1.4f, 1.35f, 1.30f };
        result.rotates = true;
        result.rotationSpeedDivisorPerTick = 1.1f;
        // The minimum rotation speed is 0.5 where the metal variants use 0.0, and the velocity
        // maximum is 1 instead of 2.
        result.rotSpeedMinValue = 0.5f;
        result.rotSpeedMaxValue = 2.0f;
        result.InitialVelocityMinMultiplier = 0;
        result.InitialVelocityMaxMultiplier = 1;
        result.velocityModifierPerTick = 0.95f;
        // usesRedValRandomization is not assigned here or in either explosion method, so it keeps
        // whatever value the constructor gives it.
        return result;
    }

    public static BloodySFXDescription CreerExplosionSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(3);
        gabaritlist.Add(6);
        gabaritlist.Add(9);
        gabaritlist.Add(12);
        gabaritlist.Add(15);
        gabaritlist.Add(120);
        // Steps of 3 up to 15, then 120, with 28 + 92 = 120; 1 is passed where the blood passes 4.
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["explosion200_185"], 9, gabaritlist, 0, 1, 28, 92, true, true, false);
        // Both explosions use the pivot (100, 92).
        result.rotationCenter = new Vector2(100, 92);
        result.scalings = new float[] { 1.3f, 1.0f, 0.7f };
        result.rotates = true;
        result.rotationSpeedDivisorPerTick = 1.1f;
        result.rotSpeedMinValue = 0.1f;
        result.rotSpeedMaxValue = 0.5f;
        result.InitialVelocityMinMultiplier = 0;
        result.InitialVelocityMaxMultiplier = 0.5f;
        result.velocityModifierPerTick = 0.95f;
        return result;
    }

    public static BloodySFXDescription CreerExplosionLumiereSfxDesc(GameData pGameData)
    {
        List<long> gabaritlist = new List<long>();
        gabaritlist.Add(3);
        gabaritlist.Add(6);
        gabaritlist.Add(9);
        gabaritlist.Add(12);
        gabaritlist.Add(15);
        gabaritlist.Add(18);
        BloodySFXDescription result = new BloodySFXDescription(pGameData.TileSets["explosionLumiere200_185"], 9, gabaritlist, 0, 1, 1, 17, true, true, false);
        result.rotationCenter = new Vector2(100, 92);
        // A single scaling of 5.0, the largest in the file, against 1.3 down to 0.7 for the plain
        // explosion.
        result.scalings = new float[] { 5.0f };
        result.rotates = true;
        result.rotationSpeedDivisorPerTick = 1.1f;
        result.rotSpeedMinValue = 0.1f;
        result.rotSpeedMaxValue = 0.5f;
        result.InitialVelocityMinMultiplier = 0;
        result.InitialVelocityMaxMultiplier = 0.5f;
        result.velocityModifierPerTick = 0.95f;
        return result;
    }

}
