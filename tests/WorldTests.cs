/*
 * Exercises world rules through a shared game fixture. The two collision tests need no game, while
 * every other test calls StartLevel to open the classic level on Easy, builds objects straight
 * into the returned GameData, then drives one manager, AI or camera by hand. Tests move gd.Tick
 * forward themselves, since expiry and timed sequences are checked against it. Each game test
 * returns to the main menu in a finally block, so the next test starts from the same state even
 * after a failed assertion.
 */
using System.Collections.Generic;
using GameInstanceNameSpace;
using world.Boule;
using ZombieGame;
using Xunit;

/// <summary>
/// Rules carried by the world's classes: circle collision, boule expiry, a power-up's activation
/// and the enemies' reactions. Each game test starts a level the way level select does, works on
/// its world, then goes back to the main menu.
/// </summary>
[Collection("Game")]
public class WorldTests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so every test here uses this single
    /// game one after another.
    /// </summary>
    private readonly GameFixture m_game;

    public WorldTests(GameFixture pGame)
    {
        m_game = pGame;
    }

    private GameData StartLevel()
    {
        Level level = m_game.StartLevel(LevelFactory.LEVEL_CLASSIC, modConst.Difficulty.Easy);
        // Checks that the fixture's GameData now holds the level just started, so the world the
        // test edits is the live one.
        Assert.Same(level, m_game.Data.CurrentLevel);
        return m_game.Data;
    }

    private static Ennemy CreateEnnemy(GameData pGameData, EnnemyDescription pEnnDesc, float pX, float pY)
    {
        // The new enemy faces Up for both orientation arguments.
        Ennemy enn = pEnnDesc.createEnnemi(pX, pY, new clsOrientation(Orientation.Up), new clsOrientation(Orientation.Up), pGameData);
        // Only created, not spawned, so the test adds it to the living list itself.
        pGameData.getLivingEnnemies.Add(enn);
        return enn;
    }

    /// <summary>
    /// A hero plasma bullet standing still with its hit circle centred on (pX, pY).
    /// </summary>
    private static Bullet AddHeroBullet(GameData pGameData, float pX, float pY)
    {
        Bullet bullet = pGameData.getHero.Gun.createBullet(0, 0, pX, pY);
        // Added to gd.Bullets so that HandleBullets processes it.
        pGameData.Bullets.Add(bullet);
        return bullet;
    }

    [Fact]
    public void CirclesThatTouchCollide()
    {
        // Radii 10 and 14, centres 24 pixels apart: the edges just touch.
        Cercle a = new Cercle(100, 100, 10, 100);
        // The centre distance of 24 equals 10 + 14, so a true result shows that exact touching
        // counts as a collision. In both circles the last argument is the square of the radius.
        Cercle b = new Cercle(124, 100, 14, 196);

        Assert.True(modCollision.circleToCircle(a, b));
    }

    [Fact]
    public void CirclesApartDoNotCollide()
    {
        // Radii 10 and 14, centres 18 pixels apart on each axis: about 25.5 pixels.
        Cercle a = new Cercle(100, 100, 10, 100);
        // The distance is sqrt(18² + 18²) = sqrt(648), about 1.5 pixels past the 24 needed to
        // touch.
        Cercle b = new Cercle(118, 118, 14, 196);

        Assert.False(modCollision.circleToCircle(a, b));
    }

    [Fact]
    public void BouleManagerRemovesABouleOnceItExpires()
    {
        GameData gd = StartLevel();
        try
        {
            // Taken before the shield is created, so expiry is measured from this tick.
            long start = gd.Tick;
            List<Boule> shield = BouleFactory.CreateBouleShieldDescription(gd).createBoules();
            gd.getBoules.AddRange(shield);

            // At start + lifeTime - 1 the boule must stay, and at start + lifeTime it must go, so
            // the limit is inclusive. With a lifeTime of 300, it is kept at start + 299 and
            // removed at start + 300.
            gd.Tick = start + shield[0].m_BoulDesc.lifeTime - 1;
            gd.getBouleManager.Tick();
            Assert.Contains(shield[0], gd.getBoules);

            gd.Tick = start + shield[0].m_BoulDesc.lifeTime;
            gd.getBouleManager.Tick();
            Assert.DoesNotContain(shield[0], gd.getBoules);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void HeartHealsTheHeroWhoTouchesIt()
    {
        GameData gd = StartLevel();
        try
        {
            Hero hero = gd.getHero;
            hero.ReduceHPWithNoEffect(100);
            // Put on the hero's centre so that the next manager tick finds the hero touching it.
            PowerUp heart = gd.dataPows.getPowDescHeart.getPowerUp(hero.centreX, hero.centreY);
            gd.getPowerUps.Add(heart);

            gd.getPowManager.Tick();

            // Expects 460 HP after the 100 lost above, and the heart is used up.
            Assert.Equal(460, hero.getHP);
            Assert.DoesNotContain(heart, gd.getPowerUps);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void TriceratopsHeadStopsABulletWithoutHarm()
    {
        GameData gd = StartLevel();
        try
        {
            Ennemy tricera = CreateEnnemy(gd, gd.dataEnns.getEnnDescTriceratops_Easy, 12, 12);
            // As its pop-in does once it has landed.
            tricera.ai = new BullAIDescription(true).getAI(gd, tricera);
            TriceratopsAI ai = (TriceratopsAI)tricera.ai;
            int hp = tricera.getHP;
            BouleTete head = ai.m_bouleTete;

            // On the front of the head, clear of the shoulder behind it.
            float x = tricera.centreX + (head.m_x_centre - tricera.centreX) * 1.3f;
            float y = tricera.centreY + (head.m_y_centre - tricera.centreY) * 1.3f;
            Bullet bullet = AddHeroBullet(gd, x, y);
            // Bullets are handled before Think, so the AI sees the hit on the head during the same
            // step.
            gd.getBulletManager.HandleBullets();
            ai.Think();

            Assert.DoesNotContain(bullet, gd.Bullets);
            Assert.Equal(hp, tricera.getHP);
            // The head's blueAndGreen value must fall below 128 after the hit.
            Assert.True(head.blueAndGreen < 128);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void TriceratopsBodyIsHurtDespiteItsInvincibility()
    {
        GameData gd = StartLevel();
        try
        {
            Ennemy tricera = CreateEnnemy(gd, gd.dataEnns.getEnnDescTriceratops_Easy, 12, 12);
            tricera.ai = new BullAIDescription(true).getAI(gd, tricera);
            int hp = tricera.getHP;

            AddHeroBullet(gd, tricera.centreX, tricera.centreY);
            gd.getBulletManager.HandleBullets();

            // The enemy stays flagged invincible, yet its HP must still drop from a body hit.
            Assert.True(tricera.Invincible);
            Assert.True(tricera.getHP < hp);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void FishLetsOutAPuffWhileItSwims()
    {
        GameData gd = StartLevel();
        try
        {
            Ennemy fish = CreateEnnemy(gd, gd.dataEnns.getEnnDescPoisson, gd.getHero.centreX + 5, gd.getHero.centreY + 5);
            SFXDescription petDesc = gd.dataSfxs.getPetPoissonSFXDesc;

            // Runs for at most 60 ticks and stops as soon as a puff effect with this description
            // exists.
            for (int i = 0; i < 60 && !gd.getSFXs.Exists(s => s.sfxDesc == petDesc); i++)
            {
                gd.Tick = gd.Tick + 1;
                fish.ai.Think();
            }

            Assert.True(fish.m_Is_Moving);
            Assert.Contains(gd.getSFXs, s => s.sfxDesc == petDesc);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void TurretRisesThroughItsPopUpEffectThenFights()
    {
        GameData gd = StartLevel();
        try
        {
            new PrecisePositionEnnemySpawnRequest(0, gd.dataEnns.getEnnDescTourelle, 10, 10, Orientation.Up, 0).Spawn(gd);
            // Spawn appends the turret, so it is the last living enemy.
            Ennemy turret = gd.getLivingEnnemies[gd.getLivingEnnemies.Count - 1];
            Assert.IsType<TurretPopUpSFX>(turret.popUpSFX);

            // 320 ticks of pop-up, then one more for the turret to take over.
            for (int i = 0; i < 321; i++)
            {
                gd.Tick = gd.Tick + 1;
                gd.getHeroMover.MoveHero();
                gd.getSFXManager.gererSFX(gd);
            }

            Assert.True(turret.popUpSFX.isExpired);
            Assert.IsType<TourelleAI>(turret.ai);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void TrainDeathCameraBlowsUpEveryWagon()
    {
        GameData gd = StartLevel();
        try
        {
            Ennemy train = CreateEnnemy(gd, EnnemiDescriptionFactory.CreerEnnDescTrain_Easy(gd), 13, 12);
            TrainAI ai = (TrainAI)train.ai;
            // Both counts are read before the death, to compare against the effects it adds.
            int wagonCount = ai.m_wagons.Count;
            int sfxCount = gd.getSFXs.Count;

            // Deals a strike carrying the train's full current HP, bypassing invincibility, so the
            // death sequence starts.
            ai.HurtBypassInvincible(new DamageStrike(new Cercle(0, 0, 1, 1), 0, 0, 0, train.getHP, false));
            for (int i = 0; i < 300; i++)
            {
                gd.Tick = gd.Tick + 1;
                gd.getCamera.Think();
            }

            // After 300 camera ticks, no train boule may remain.
            Assert.DoesNotContain(gd.getBoules, b => b is BouleTrain);
            // One wreck per wagon, and one for the head.
            Assert.Equal(sfxCount + wagonCount + 1, gd.getSFXs.Count);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }
}
