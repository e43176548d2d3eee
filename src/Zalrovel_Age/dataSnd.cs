/*
 * Builds the game's table of sound descriptors at construction and loads part of them. Each public
 * field holds one SNDDesc made from a wav file name and a numeric argument, and some entries also
 * pass a longer list of flags. The constructor then registers the bullet and most enemy
 * descriptors in m_snds, keyed by m_fileNameID, and calls LoadInMemory on each registered one. All
 * public fields are assigned in the constructor.
 */
using System.Collections.Generic;

namespace Zalrovel_Age
{
    public class dataSnd
    {
        GameData m_gamedata;
        public SNDDesc SND_Unspecified;
        public SNDDesc SND_Hero_Hurt;
        public SNDDesc SND_Hero_GunPromotion;

        public SNDDesc SND_Bullet_Plasma_Shoot;
        public SNDDesc SND_Bullet_Plasma_Hit;
        public SNDDesc SND_Bullet_Laser_Shoot;
        public SNDDesc SND_Bullet_Laser_Hit;
        public SNDDesc SND_Bullet_Rocket_Shoot;
        public SNDDesc SND_Bullet_Rocket_Hit;
        public SNDDesc SND_Bullet_Ennemy_Small_Shoot;
        public SNDDesc SND_Bullet_Ennemy_Small_Hit;
        public SNDDesc SND_Bullet_Ennemy_Big_Shoot;
        public SNDDesc SND_Bullet_Ennemy_Big_Hit;

        public SNDDesc SND_Enn_Bee_Buzz;
        public SNDDesc SND_Enn_Train_Rolling;
        public SNDDesc SND_Enn_DragonFly_Pop;
        public SNDDesc SND_Enn_DragonFly_Die;
        public SNDDesc SND_Enn_DragonFly_Hurt_Hero;
        public SNDDesc SND_Enn_Turret_Pop;
        public SNDDesc SND_Enn_Turret_Die;
        public SNDDesc SND_Enn_Atom_Pop;
        public SNDDesc SND_Enn_Atom_Die;
        public SNDDesc SND_Enn_Atom_Hurt_Hero;
        public SNDDesc SND_Enn_Atom_Collide;
        public SNDDesc SND_Enn_Triceratops_Pop;
        public SNDDesc SND_Enn_Triceratops_Die;
        public SNDDesc SND_Enn_Triceratops_Hurt_Hero;
        public SNDDesc SND_Enn_LittleSpider_Pop;
        public SNDDesc SND_Enn_LittleSpider_Die;
        public SNDDesc SND_Enn_BigSpider_Pop;
        public SNDDesc SND_Enn_BigSpider_Die;
        public SNDDesc SND_Enn_BigSpider_Hurt_Hero;
        public SNDDesc SND_Enn_Fish_Pop;
        public SNDDesc SND_Enn_Fish_Die;
        public SNDDesc SND_Enn_Truck_Pop;
        public SNDDesc SND_Enn_Truck_Die;
        public SNDDesc SND_Enn_Truck_Hurt_Hero;
        public SNDDesc SND_Enn_Plant_Pop;
        public SNDDesc SND_Enn_Plant_Die;
        public SNDDesc SND_Enn_Eye_Pop;
        public SNDDesc SND_Enn_Eye_Die;

        public SNDDesc SND_Sun;
        public SNDDesc SND_Sun_Pray;
        public SNDDesc SND_Sun_Toast;
        public SNDDesc SND_Sun_Burn;

        public SNDDesc SND_Shield_Duration;
        public SNDDesc SND_Shield_Pop;
        public SNDDesc SND_Heart_Duration;
        public SNDDesc SND_Heart_Pop;

        public SNDDesc SND_MenuClick;

        public SNDDesc SND_Pow_Wave_Shoot;
        public SNDDesc SND_Pow_Wave_Duration;
        public SNDDesc SND_Pow_Wave_Pop;

        /// <summary>
        /// Registry that drives the loading loop, keyed by each descriptor's m_fileNameID;
        /// Dictionary.Add throws ArgumentException if two registered descriptors share a key.
        /// </summary>
        Dictionary<string, SNDDesc> m_snds = new Dictionary<string, SNDDesc>();

        /// <summary>
        /// Order matters only for m_snds: each descriptor must be created before its Add, and the
        /// loading loop must come after all the Adds.
        /// </summary>
        public dataSnd(GameData pGameData)
        {
            m_gamedata = pGameData;
            // The placeholder descriptor uses a name without a wav extension and is never added to
            // m_snds, so the loading loop never calls LoadInMemory on it.
            SND_Unspecified = new SNDDesc(pGameData, "ThereIsNoSoundSpecifiedForThisDoNotMakeAFileWithThisName.notWav", 1);

            // This is the long constructor form: after the file name and numeric argument come
            // three flags, an integer, three more flags and a float. Most other sounds use only
            // the short two-argument form.
            SND_Hero_Hurt= new SNDDesc(pGameData, "SND_Hero_Hurt.wav", 1, false, false, 0, true, false, false, 0.0f);
            SND_Hero_GunPromotion = new SNDDesc(pGameData, "SND_Hero_GunPromotion.wav", 1);

            //Suns
            SND_Sun = new SNDDesc(pGameData, "SND_Sun.wav", 1);
            // The sun fields read files whose names differ from the field names, so renaming a
            // file means editing the string here, not the field.
            SND_Sun_Pray = new SNDDesc(pGameData, "SND_Enn_Sun_Pissed2.wav", 1);
            SND_Sun_Toast = new SNDDesc(pGameData, "SND_Enn_Sun_Rise.wav", 1);
            SND_Sun_Burn = new SNDDesc(pGameData, "SND_Enn_Sun_Burn.wav", 0.01f,true,false,1,true,true,false,0.0f);

            //Powerups
            SND_Shield_Duration = new SNDDesc(pGameData, "SND_Pow_Shield_Duration.wav", 1,false,false,0,true, true, false, 0.0f);
            // Hero, sun, power-up and menu descriptors are created in this part but none is added
            // to m_snds, so the loading loop at the end skips them.
            SND_Shield_Pop = new SNDDesc(pGameData, "SND_Pow_Shield_Pop.wav", 1);
            SND_Heart_Duration = new SNDDesc(pGameData, "SND_Pow_Heart_Duration.wav", 1);
            SND_Heart_Pop = new SNDDesc(pGameData, "SND_Pow_Heart_Pop.wav", 1);
            SND_Pow_Wave_Duration = new SNDDesc(pGameData, "SND_Pow_Wave_Duration.wav", 1, false, false, 0, true, true, false, 0.0f);
            SND_Pow_Wave_Pop = new SNDDesc(pGameData, "SND_Pow_Wave_Pop.wav", 1);
            SND_Pow_Wave_Shoot = new SNDDesc(pGameData, "SND_Pow_Wave_Shoot.wav", 1);

            //Menu
            SND_MenuClick = new SNDDesc(pGameData, "SND_MenuClick.wav", 1);

            //Bullet sounds
            SND_Bullet_Plasma_Shoot = new SNDDesc(pGameData, "SND_Gun_Plasma.wav", 0.3f,true,false,1,true,true,false,0.0f);
            SND_Bullet_Plasma_Hit = new SNDDesc(pGameData, "SND_Bullet_Plasma_Hit.wav", 0.4f);
            // The laser shoot entry matches the plasma shoot entry except for its file, and the
            // integer 2 where plasma passes 1.
            SND_Bullet_Laser_Shoot = new SNDDesc(pGameData, "SND_Gun_Laser.wav", 0.3f, true, false, 2, true, true, false, 0.0f);
            SND_Bullet_Laser_Hit = new SNDDesc(pGameData, "SND_Bullet_Laser_Hit.wav", 0.3f);
            SND_Bullet_Rocket_Shoot = new SNDDesc(pGameData, "SND_Bullet_Rocket_Shoot.wav", 0.25f);
            SND_Bullet_Rocket_Hit = new SNDDesc(pGameData, "SND_Bullet_Rocket_Hit.wav", 0.25f);
            SND_Bullet_Ennemy_Small_Shoot = new SNDDesc(pGameData, "SND_Bullet_Ennemy_Small_Shoot.wav", 0.25f);
            SND_Bullet_Ennemy_Small_Hit = new SNDDesc(pGameData, "SND_Bullet_Ennemy_Small_Hit.wav", 0.25f);
            SND_Bullet_Ennemy_Big_Shoot = new SNDDesc(pGameData, "SND_Bullet_Ennemy_Big_Shoot.wav", 0.25f);
            SND_Bullet_Ennemy_Big_Hit = new SNDDesc(pGameData, "SND_Bullet_Ennemy_Big_Hit.wav", 0.25f);

            //Ennemies Monodirectional sounds
            SND_Enn_Bee_Buzz = new SNDDesc(pGameData, "SND_Enn_Bee_Buzz.wav", 0.01f, true, false, 1, true, true, false, 0.0f);
            // Bee buzz and train rolling pass the same long-form arguments as the sun burn entry,
            // and neither is registered in m_snds.
            SND_Enn_Train_Rolling = new SNDDesc(pGameData, "SND_Enn_Train_Rolling.wav", 0.01f, true, false, 1, true, true, false, 0.0f);
            SND_Enn_DragonFly_Pop = new SNDDesc(pGameData, "SND_Enn_DragonFly_Pop.wav", 0.35f);
            SND_Enn_DragonFly_Die = new SNDDesc(pGameData, "SND_Enn_DragonFly_Die.wav", 0.75f);
            SND_Enn_DragonFly_Hurt_Hero = new SNDDesc(pGameData, "SND_Enn_DragonFly_Hurt_Hero.wav", 0.6f);
            SND_Enn_Turret_Pop = new SNDDesc(pGameData, "SND_Enn_Turret_Pop.wav", 0.5f);
            SND_Enn_Turret_Die = new SNDDesc(pGameData, "SND_Enn_Turret_Die.wav", 1);
            // The atom pop entry passes 15, while every other descriptor here passes a value of at
            // most 1.
            SND_Enn_Atom_Pop = new SNDDesc(pGameData, "SND_Enn_Atom_Pop.wav", 15);
            // The atom death descriptor gets eleven more file names, Die2 through Die12, added to
            // its m_fileNames list after the one given to the constructor; a new variant needs
            // another Add call here.
            SND_Enn_Atom_Die = new SNDDesc(pGameData, "SND_Enn_Atom_Die1.wav", 0.7f);
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die2.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die3.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die4.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die5.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die6.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die7.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die8.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die9.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die10.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die11.wav");
            SND_Enn_Atom_Die.m_fileNames.Add("SND_Enn_Atom_Die12.wav");

            SND_Enn_Atom_Hurt_Hero = new SNDDesc(pGameData, "SND_Enn_Atom_Hurt_Hero.wav", 0.2f);
            // The field is named Collide but reads SND_Enn_Atom_Collision.wav.
            SND_Enn_Atom_Collide = new SNDDesc(pGameData, "SND_Enn_Atom_Collision.wav", 1);
            SND_Enn_Triceratops_Pop = new SNDDesc(pGameData, "SND_Enn_Triceratops_Pop.wav", 1);
            SND_Enn_Triceratops_Die = new SNDDesc(pGameData, "SND_Enn_Triceratops_Die.wav", 1);
            SND_Enn_Triceratops_Hurt_Hero = new SNDDesc(pGameData, "SND_Enn_Triceratops_Hurt_Hero.wav", 1);
            SND_Enn_LittleSpider_Pop = new SNDDesc(pGameData, "SND_Enn_LittleSpider_Pop.wav", 0.15f);
            SND_Enn_LittleSpider_Die = new SNDDesc(pGameData, "SND_Enn_LittleSpider_Die.wav", 0.75f);
            SND_Enn_BigSpider_Pop = new SNDDesc(pGameData, "SND_Enn_BigSpider_Pop.wav", 0.5f);
            SND_Enn_BigSpider_Die = new SNDDesc(pGameData, "SND_Enn_BigSpider_Die.wav", 1);
            SND_Enn_BigSpider_Hurt_Hero = new SNDDesc(pGameData, "SND_Enn_BigSpider_Hurt_Hero.wav", 1);
            SND_Enn_Fish_Pop = new SNDDesc(pGameData, "SND_Enn_Fish_Pop.wav", 0.25f);
            SND_Enn_Fish_Die = new SNDDesc(pGameData, "SND_Enn_Fish_Die.wav", 0.5f);
            SND_Enn_Truck_Pop = new SNDDesc(pGameData, "SND_Enn_Truck_Pop.wav", 0.25f);
            SND_Enn_Truck_Die = new SNDDesc(pGameData, "SND_Enn_Truck_Die.wav", 0.5f);
            SND_Enn_Truck_Hurt_Hero = new SNDDesc(pGameData, "SND_Enn_Truck_Hurt_Hero.wav", 0.25f);
            SND_Enn_Plant_Pop = new SNDDesc(pGameData, "SND_Enn_Plant_Pop.wav", 0.5f);
            SND_Enn_Plant_Die = new SNDDesc(pGameData, "SND_Enn_Plant_Die.wav", 0.5f);
            SND_Enn_Eye_Pop = new SNDDesc(pGameData, "SND_Enn_Eye_Pop.wav", 0.6f);
            SND_Enn_Eye_Die = new SNDDesc(pGameData, "SND_Enn_Eye_Die.wav", 1f);

            // Registration starts with the ten bullet descriptors, and all ten are added.
            m_snds.Add(SND_Bullet_Plasma_Shoot.m_fileNameID, SND_Bullet_Plasma_Shoot);
            m_snds.Add(SND_Bullet_Plasma_Hit.m_fileNameID, SND_Bullet_Plasma_Hit);
            m_snds.Add(SND_Bullet_Laser_Shoot.m_fileNameID, SND_Bullet_Laser_Shoot);
            m_snds.Add(SND_Bullet_Laser_Hit.m_fileNameID, SND_Bullet_Laser_Hit);
            m_snds.Add(SND_Bullet_Rocket_Shoot.m_fileNameID, SND_Bullet_Rocket_Shoot);
            m_snds.Add(SND_Bullet_Rocket_Hit.m_fileNameID, SND_Bullet_Rocket_Hit);
            m_snds.Add(SND_Bullet_Ennemy_Small_Shoot.m_fileNameID, SND_Bullet_Ennemy_Small_Shoot);
            m_snds.Add(SND_Bullet_Ennemy_Small_Hit.m_fileNameID, SND_Bullet_Ennemy_Small_Hit);
            m_snds.Add(SND_Bullet_Ennemy_Big_Shoot.m_fileNameID, SND_Bullet_Ennemy_Big_Shoot);
            m_snds.Add(SND_Bullet_Ennemy_Big_Hit.m_fileNameID, SND_Bullet_Ennemy_Big_Hit);

            // Every enemy descriptor except bee buzz and train rolling is added, twenty-six in
            // all.
            m_snds.Add(SND_Enn_DragonFly_Pop.m_fileNameID, SND_Enn_DragonFly_Pop);
            m_snds.Add(SND_Enn_DragonFly_Die.m_fileNameID, SND_Enn_DragonFly_Die);
            m_snds.Add(SND_Enn_DragonFly_Hurt_Hero.m_fileNameID, SND_Enn_DragonFly_Hurt_Hero);
            m_snds.Add(SND_Enn_Turret_Pop.m_fileNameID, SND_Enn_Turret_Pop);
            m_snds.Add(SND_Enn_Turret_Die.m_fileNameID, SND_Enn_Turret_Die);
            m_snds.Add(SND_Enn_Atom_Pop.m_fileNameID, SND_Enn_Atom_Pop);
            m_snds.Add(SND_Enn_Atom_Die.m_fileNameID, SND_Enn_Atom_Die);
            m_snds.Add(SND_Enn_Atom_Hurt_Hero.m_fileNameID, SND_Enn_Atom_Hurt_Hero);
            m_snds.Add(SND_Enn_Atom_Collide.m_fileNameID, SND_Enn_Atom_Collide);
            m_snds.Add(SND_Enn_Triceratops_Pop.m_fileNameID, SND_Enn_Triceratops_Pop);
            m_snds.Add(SND_Enn_Triceratops_Die.m_fileNameID, SND_Enn_Triceratops_Die);
            m_snds.Add(SND_Enn_Triceratops_Hurt_Hero.m_fileNameID, SND_Enn_Triceratops_Hurt_Hero);
            m_snds.Add(SND_Enn_LittleSpider_Pop.m_fileNameID, SND_Enn_LittleSpider_Pop);
            m_snds.Add(SND_Enn_LittleSpider_Die.m_fileNameID, SND_Enn_LittleSpider_Die);
            m_snds.Add(SND_Enn_BigSpider_Pop.m_fileNameID, SND_Enn_BigSpider_Pop);
            m_snds.Add(SND_Enn_BigSpider_Die.m_fileNameID, SND_Enn_BigSpider_Die);
            m_snds.Add(SND_Enn_BigSpider_Hurt_Hero.m_fileNameID, SND_Enn_BigSpider_Hurt_Hero);
            m_snds.Add(SND_Enn_Fish_Pop.m_fileNameID, SND_Enn_Fish_Pop);
            m_snds.Add(SND_Enn_Fish_Die.m_fileNameID, SND_Enn_Fish_Die);
            m_snds.Add(SND_Enn_Truck_Pop.m_fileNameID, SND_Enn_Truck_Pop);
            m_snds.Add(SND_Enn_Truck_Die.m_fileNameID, SND_Enn_Truck_Die);
            m_snds.Add(SND_Enn_Truck_Hurt_Hero.m_fileNameID, SND_Enn_Truck_Hurt_Hero);
            m_snds.Add(SND_Enn_Plant_Pop.m_fileNameID, SND_Enn_Plant_Pop);
            m_snds.Add(SND_Enn_Plant_Die.m_fileNameID, SND_Enn_Plant_Die);
            m_snds.Add(SND_Enn_Eye_Pop.m_fileNameID, SND_Enn_Eye_Pop);
            m_snds.Add(SND_Enn_Eye_Die.m_fileNameID, SND_Enn_Eye_Die);

            //Load all the sounds
            foreach (SNDDesc i in m_snds.Values)
            {
                // LoadInMemory runs once per registered descriptor during construction, in the
                // dictionary's enumeration order.
                i.LoadInMemory();
            }
        }
        private int BooltoInt(bool pBool)
        {
            // Maps true to 1 and false to 0. IntToBool below reverses this for 0 and 1 and treats
            // any nonzero value, such as -3, as true.
            if (pBool) return 1; else return 0;
        }
        private bool IntToBool(int pInt)
        {
            if (pInt == 0) return false; else return true;
        }
    }
}
