/*
 * Builds a fresh clsGunDescription for each weapon, looking up tilesets by key and sounds from the
 * given GameData. Most builders follow the same steps: fill a list of increasing longs, wrap it
 * with an explosion tileset in an SFXDescription, then pass that and a row of literal settings to
 * the clsGunDescription constructor. No constant is shared between builders, so changing one
 * weapon changes no other. The train turret and mortar difficulty variants only forward a
 * different pCoolDown to a shared private builder.
 */
using System;
using System.Collections.Generic;

public class GunDescriptionFactory
{
    /// <summary>
    /// Passes null as the bullet tileset and the truck-die sound in both sound slots. Its list
    /// steps by 5 from 5 to 35, like the laser, grenade and train builders.
    /// </summary>
    public static clsGunDescription CreerInvisibleManualGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        // The fifth SFXDescription argument is true here and in every explosionLazer20 and train
        // effect. It is false for the plasma, bazooka and enemy projectile effects.
        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionLazer20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, null, sfxDesc, 0, 999, 0, false, true, false, 0.0f, 1000, null, pGameData.dataSnd.SND_Enn_Truck_Die, pGameData.dataSnd.SND_Enn_Truck_Die);
        // These two flags are set on the object after construction rather than passed to the
        // constructor; the boomerang builder sets the same pair.
        result.bulletDestructable = false;
        result.isWave = true;

        return result;
    }

    /// <summary>
    /// This is the only builder with an eleven-entry list, 1 to 11 in steps of one, paired with the
    /// explosionBazooka32 tileset and the rocket sounds.
    /// </summary>
    public static clsGunDescription CreerBazookaGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(1);
        tabTime.Add(2);
        tabTime.Add(3);
        tabTime.Add(4);
        tabTime.Add(5);
        tabTime.Add(6);
        tabTime.Add(7);
        tabTime.Add(8);
        tabTime.Add(9);
        tabTime.Add(10);
        tabTime.Add(11);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionBazooka32"], 10, tabTime, 0, false, false);

        // The fifth argument is 3 here, against 1 for plasma and 5 for the small enemy guns.
        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["bazooka22"], sfxDesc, 3, 6, 0.21f, true, true, false, 0.07f, 1000, null, pGameData.dataSnd.SND_Bullet_Rocket_Shoot, pGameData.dataSnd.SND_Bullet_Rocket_Hit);
        return result;
    }

    /// <summary>
    /// Plasma and Toto share the effect, the list (1, 2, 3, 5, 7, 9, 11) and the sounds. They
    /// differ only in bullet tileset, in the sixth argument (300 against 4) and in the eleventh
    /// (0.25f against 0.0f).
    /// </summary>
    public static clsGunDescription CreerPlasmaGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(1);
        tabTime.Add(2);
        tabTime.Add(3);
        tabTime.Add(5);
        tabTime.Add(7);
        tabTime.Add(9);
        tabTime.Add(11);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionPlasma20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["BALLEPLASMA"], sfxDesc, 1, 300, 0.28f, true, true, false, 0.25f, 35, null, pGameData.dataSnd.SND_Bullet_Plasma_Shoot, pGameData.dataSnd.SND_Bullet_Plasma_Hit);
        return result;
    }

    public static clsGunDescription CreerTotoGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(1);
        tabTime.Add(2);
        tabTime.Add(3);
        tabTime.Add(5);
        tabTime.Add(7);
        tabTime.Add(9);
        tabTime.Add(11);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionPlasma20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["ballePlasmaGeant"], sfxDesc, 1, 4, 0.28f, true, true, false, 0.0f, 35, null, pGameData.dataSnd.SND_Bullet_Plasma_Shoot, pGameData.dataSnd.SND_Bullet_Plasma_Hit);
        return result;
    }

    /// <summary>
    /// Every enemy builder below uses the AutreExplisonLaser_20 effect with the list 2 to 14 in
    /// steps of 2. This turret alone uses the big enemy sounds and BouletCannon16, with 40 in the
    /// fifth slot and 0.1f in the eleventh.
    /// </summary>
    public static clsGunDescription CreerEnnemiTourelleGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["BouletCannon16"], sfxDesc, 40, 300, 0.05f, true, false, true, 0.1f, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Big_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Big_Hit);
        return result;
    }

    /// <summary>
    /// The Oeil settings serve as the base for the next three builders, which each change one
    /// argument or none.
    /// </summary>
    public static clsGunDescription CreerEnnemiOeilGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["balleEnnemi9"], sfxDesc, 5, 300, 0.05f, true, false, true, 0, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }

    /// <summary>
    /// Produces a description identical, argument for argument, to CreerEnnemiOeilGunDescription.
    /// Editing one does not change the other.
    /// </summary>
    public static clsGunDescription CreerBigSnakeGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["balleEnnemi9"], sfxDesc, 5, 300, 0.05f, true, false, true, 0, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }

    /// <summary>
    /// Same as the Oeil description except the fifth argument, 100 instead of 5.
    /// </summary>
    public static clsGunDescription CreerEnnemiPlanteGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);
        
        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["balleEnnemi9"], sfxDesc, 100, 300, 0.05f, true, false, true, 0, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }

    /// <summary>
    /// Same as the Oeil description except the seventh argument, 0.16f instead of 0.05f.
    /// </summary>
    public static clsGunDescription CreerEnnemiLittleSpiderGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["balleEnnemi9"], sfxDesc, 5, 300, 0.16f, true, false, true, 0, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }

    /// <summary>
    /// The player laser passes false, true, false for the three flags after the float. The white
    /// laser below flips them to true, false, true and also changes 2, 0.18f and 0 to 10, 0.1f and
    /// 0.05f.
    /// </summary>
    public static clsGunDescription CreerLaserGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionLazer20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["LaserTrain_8_16"], sfxDesc, 2, 300, 0.18f, false, true, false, 0, 50, null, pGameData.dataSnd.SND_Bullet_Laser_Shoot, pGameData.dataSnd.SND_Bullet_Laser_Hit);
        return result;
    }

    /// <summary>
    /// This is the only builder with no list and a null SFXDescription. It passes a
    /// BulletBoomerangAIDescription in the thirteenth slot and SND_Unspecified as the second sound.
    /// </summary>
    public static clsGunDescription CreerBoomerangGunDescription(GameData pGameData)
    {
        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["Boomerang"], null, 20, 300, 0.25f, false, true, false, 0, 0, new BulletBoomerangAIDescription(), pGameData.dataSnd.SND_Pow_Wave_Shoot, pGameData.dataSnd.SND_Unspecified);
        result.isWave = true;
        result.bulletDestructable = false; // par définition les lames de lumiere sont indestructible <=> false #Boolean #Bool

        

        return result;
    }

    /// <summary>
    /// Starts from the boomerang setup, with the same tileset and AI description, and adds the
    /// explosionLazer20 effect. It sets 60 and 1000 where the boomerang has 20 and 0, and leaves
    /// isWave and bulletDestructable untouched.
    /// </summary>
    public static clsGunDescription CreerGrenadeGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionLazer20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["Boomerang"], sfxDesc, 60, 300, 0.25f, false, true, false, 0, 1000, new BulletBoomerangAIDescription(), pGameData.dataSnd.SND_Unspecified, pGameData.dataSnd.SND_Unspecified);
        return result;
    }

    public static clsGunDescription CreerWhiteLaserGunDescription(GameData pGameData)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["explosionLazer20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["LaserTrain_8_16"], sfxDesc, 10, 300, 0.1f, true, false, true, 0.05f, 50, null, pGameData.dataSnd.SND_Bullet_Laser_Shoot, pGameData.dataSnd.SND_Bullet_Laser_Hit);
        return result;
    }

    /// <summary>
    /// Each difficulty only picks the pCoolDown given to the shared builder: 80, 60, 40 or 25, from
    /// Easy to Extreme.
    /// </summary>
    public static clsGunDescription CreerTurretTrainGunDescription_Easy(GameData pGameData)
    {
        return CreerTurretTrainGunDescription_Base(pGameData, 80);
    }

    public static clsGunDescription CreerTurretTrainGunDescription_Medium(GameData pGameData)
    {
        return CreerTurretTrainGunDescription_Base(pGameData, 60);
    }

    public static clsGunDescription CreerTurretTrainGunDescription_Hard(GameData pGameData)
    {
        return CreerTurretTrainGunDescription_Base(pGameData, 40);
    }

    public static clsGunDescription CreerTurretTrainGunDescription_Extreme(GameData pGameData)
    {
        return CreerTurretTrainGunDescription_Base(pGameData, 25);
    }

    /// <summary>
    /// All four turret difficulties get the same small enemy bullet, effect and sounds. Only the
    /// fifth constructor argument varies, and it takes pCoolDown.
    /// </summary>
    private static clsGunDescription CreerTurretTrainGunDescription_Base(GameData pGameData, int pCoolDown)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["balleEnnemi9"], sfxDesc, pCoolDown, 300, 0.05f, true, false, true, 0, 30, 
                                null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }
    
    /// <summary>
    /// Same difficulty ladder as the turret: 80, 60, 40, 25.
    /// </summary>
    public static clsGunDescription CreerMortarTrainGunDescription_Easy(GameData pGameData)
    {
        return CreerMortarTrainGunDescription_Base(pGameData, 80);
    }

    public static clsGunDescription CreerMortarTrainGunDescription_Medium(GameData pGameData)
    {
        return CreerMortarTrainGunDescription_Base(pGameData, 60);
    }

    public static clsGunDescription CreerMortarTrainGunDescription_Hard(GameData pGameData)
    {
        return CreerMortarTrainGunDescription_Base(pGameData, 40);
    }

    public static clsGunDescription CreerMortarTrainGunDescription_Extreme(GameData pGameData)
    {
        return CreerMortarTrainGunDescription_Base(pGameData, 25);
    }

    /// <summary>
    /// Differs from the turret base in tileset (spiderCouD92), in a 0f seventh argument, in passing
    /// false for all three flags, and in a BulletGrenadeAIDescription in the thirteenth slot.
    /// </summary>
    private static clsGunDescription CreerMortarTrainGunDescription_Base(GameData pGameData, int pCoolDown)
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(5);
        tabTime.Add(10);
        tabTime.Add(15);
        tabTime.Add(20);
        tabTime.Add(25);
        tabTime.Add(30);
        tabTime.Add(35);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, true, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["spiderCouD92"], sfxDesc, pCoolDown, 300, 0f, false, false, false, 0, 30, 
                                new BulletGrenadeAIDescription(), pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }

    /// <summary>
    /// Uses the TrainTurretBullet13_32 tileset, 1 in the fifth slot and 0.18f in the seventh, with
    /// the small enemy sounds.
    /// </summary>
    public static clsGunDescription CreerEnnemiSoleilGunDescription(GameData pGameData  )
    {
        List<long> tabTime = new List<long>();
        tabTime.Add(2);
        tabTime.Add(4);
        tabTime.Add(6);
        tabTime.Add(8);
        tabTime.Add(10);
        tabTime.Add(12);
        tabTime.Add(14);

        SFXDescription sfxDesc = new SFXDescription(pGameData.TileSets["AutreExplisonLaser_20"], 10, tabTime, 0, false, false);

        clsGunDescription result = new clsGunDescription(pGameData, null, pGameData.TileSets["TrainTurretBullet13_32"], sfxDesc, 1, 300, 0.18f, true, false, true, 0.0f, 30, null, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Shoot, pGameData.dataSnd.SND_Bullet_Ennemy_Small_Hit);
        return result;
    }
}
