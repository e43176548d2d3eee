using System;
using Xunit;

/// <summary>
/// The four spawn lists that completed their levels: each level is built by LevelFactory, started
/// the way level select starts it, and its list brings its enemies.
/// </summary>
[Collection("Game")]
public class SpawnListTests
{
    private readonly GameFixture m_game;

    public SpawnListTests(GameFixture pGame)
    {
        m_game = pGame;
    }

    [Theory]
    [InlineData(LevelFactory.LEVEL_CLASSIC_FISH, modConst.Difficulty.Medium, typeof(SM_ClassicFish_Medium), 200, typeof(PoissonAIDescription))]
    [InlineData(LevelFactory.LEVEL_ATOMIC_SPIDER, modConst.Difficulty.Medium, typeof(SM_AtomicSpider_Medium), 40, typeof(LibeluleAIDescription))]
    [InlineData(LevelFactory.LEVEL_BOSS_SPIDER, modConst.Difficulty.Easy, typeof(SM_BossSpider_Easy), 10, typeof(SpiderEnnemiAIDescription))]
    [InlineData(LevelFactory.LEVEL_BOSS_TRAIN, modConst.Difficulty.Extreme, typeof(SM_BossTrain_Extreme), 10, typeof(TrainAIDescription))]
    public void LevelSpawnListBringsItsEnemies(string pLevel, modConst.Difficulty pDifficulty, Type pSpawnManager, int pTick, Type pEnemyAI)
    {
        GameData gd = m_game.Data;
        try
        {
            // As level select's Start does; the game loop then starts the level.
            Level level = m_game.StartLevel(pLevel, pDifficulty);
            Assert.IsType(pSpawnManager, level.spawnList);
            int waiting = level.spawnList.getEnnemyCount();
            Assert.True(waiting > 0);
            Assert.Same(level, gd.CurrentLevel);
            Assert.False(gd.IsReplaying);

            gd.Tick = pTick;
            m_game.Play(1);

            Assert.True(level.spawnList.getEnnemyCount() < waiting);
            Assert.Contains(gd.getLivingEnnemies, e => e.EnnDesc.aIType != null && e.EnnDesc.aIType.GetType() == pEnemyAI);
            if (pEnemyAI == typeof(TrainAIDescription))
            {
                Assert.Contains(gd.getLivingEnnemies, e => e.EnnDesc.aIType is TrainAIDescription
                    && ((TrainAIDescription)e.EnnDesc.aIType).m_difficulty == TrainAIDescription.TrainDifficulty.Extreme);
            }
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }

    [Fact]
    public void AtomicFishOnHardOffersTheWaveInItsFirstPhase()
    {
        GameData gd = m_game.Data;
        try
        {
            m_game.StartLevel(LevelFactory.LEVEL_ATOMIC_FISH, modConst.Difficulty.Hard);
            // Past the end of the first phase, and through the power-up's pop-up effect.
            gd.Tick = 2100;
            m_game.Play(40);
            Assert.Contains(gd.getPowerUps, p => p.m_powDesc is WavePowerUpDescription);
        }
        finally
        {
            m_game.ToMainMenu();
        }
    }
}
