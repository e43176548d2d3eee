/*
 * Builds Level objects from a level code and a difficulty, and maps codes and difficulties to
 * display names. createLevel switches on the code to one private builder per level. Each builder
 * creates the end-of-level condition and death menu for its kind of level, picks the spawn manager
 * class for the difficulty and passes them to the Level constructor with the map name "Arena".
 * Only the Classic level on Easy and Medium adds a ClassicStartMenu intro and a
 * TutorialGameInterruptor; every other combination passes null for both.
 */
using GameInstanceNameSpace;
using Zalrovel_Age;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;





using Microsoft.Xna.Framework.Input;



public class LevelFactory

{

	/// <summary>
	/// Level codes used as switch keys by createLevel and getLevelNameForUser; string switches
	/// match ordinally and case-sensitively, and LEVEL_BOSS_SPIDER's code is "Spider", not
	/// "BossSpider".
	/// </summary>
	public const string LEVEL_CLASSIC = @"Classic";
	public const string LEVEL_CLASSIC_FISH = @"ClassicFish";

	public const string LEVEL_CLASSIC_SPIDER = @"ClassicSpider";

	public const string LEVEL_ATOMIC = @"Atomic";
	public const string LEVEL_ATOMIC_FISH = @"AtomicFish";

	public const string LEVEL_ATOMIC_SPIDER = @"AtomicSpider";

	public const string LEVEL_BOSS_TRAIN = @"BossTrain";

	public const string LEVEL_BOSS_SPIDER = @"Spider";

	public const string LEVEL_BOSS_SNAKE = @"BossSnake";



	/// <summary>
	/// Display name for a difficulty; Extreme is shown as "Master", and any value outside the four
	/// named members gives an empty string.
	/// </summary>
	static public string getDifficultyNameForUser(modConst.Difficulty pDifficulty)

	{

		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy: return "Easy";

			case modConst.Difficulty.Medium: return "Medium";

			case modConst.Difficulty.Hard: return "Hard";

			case modConst.Difficulty.Extreme: return "Master";

			default: return "";

		}

	}



	/// <summary>
	/// Display name for a level code: Classic and Atomic return their code unchanged, the others
	/// gain a space or a "Boss" suffix, and an unknown or null code gives an empty string.
	/// </summary>
	static public string getLevelNameForUser(string pCodeLevelName)

	{

		switch (pCodeLevelName)

		{

			case LEVEL_CLASSIC: return LEVEL_CLASSIC;

			case LEVEL_CLASSIC_FISH: return @"Classic Fish";

			case LEVEL_CLASSIC_SPIDER: return @"Classic Spider";

			case LEVEL_ATOMIC: return LEVEL_ATOMIC;
			case LEVEL_ATOMIC_FISH: return @"Atomic Fish";

			case LEVEL_ATOMIC_SPIDER: return @"Atomic Spider";

			case LEVEL_BOSS_SPIDER: return @"Spider Boss";

			case LEVEL_BOSS_SNAKE: return @"Snake Boss";

			case LEVEL_BOSS_TRAIN: return @"Train Boss";

			default: return "";

		}

	}



	/// <summary>
	/// Dispatches to the builder for pName. A null or unmatched name falls out of the switch to
	/// return null, so callers must check the result before using it.
	/// </summary>
	static public Level createLevel(string pName, modConst.Difficulty pDifficulty, GameData pGameData)

	{

		switch (pName)

		{

			case LEVEL_CLASSIC: return classic(pGameData, pDifficulty);

			case LEVEL_CLASSIC_FISH: return classicFish(pGameData, pDifficulty);

			case LEVEL_CLASSIC_SPIDER: return classicSpider(pGameData, pDifficulty);

			case LEVEL_ATOMIC: return atomic(pGameData, pDifficulty);
			case LEVEL_ATOMIC_FISH: return atomicFish(pGameData, pDifficulty);

			case LEVEL_ATOMIC_SPIDER: return atomicSpider(pGameData, pDifficulty);

			case LEVEL_BOSS_SPIDER: return bossSpider(pGameData, pDifficulty);

			case LEVEL_BOSS_SNAKE: return bossSnake(pGameData, pDifficulty);

			case LEVEL_BOSS_TRAIN: return bossTrain(pGameData, pDifficulty);

		}

		



		return null;

	}



	/// <summary>
	/// Classic varies more than the spawn manager: Easy and Medium also get a ClassicStartMenu as
	/// the pausing menu and a TutorialGameInterruptor, while Hard and Extreme keep null for both.
	/// </summary>
	static private Level classic(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		// All Classic and Atomic variants use this kill-all-spawns condition with the arguments 1
		// and 400; the boss builders use a condition specific to their boss instead.
		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);

		Menu pausingMenu = null;

		// The same death menu instance fills two parameters of the Level constructor.
		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);

		SpawnManager spawnManager = null;

		TutorialGameInterruptor tutorialGameInterruptor = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_Classic_Easy(pGameData);

				// The intro is only constructed here; its textures and music load when it is
				// activated.
				pausingMenu = new ClassicStartMenu(pGameData, null);

				tutorialGameInterruptor = new TutorialGameInterruptor(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_Classic_Medium(pGameData);

				pausingMenu = new ClassicStartMenu(pGameData, null);

				tutorialGameInterruptor = new TutorialGameInterruptor(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_Classic_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_Classic_Extreme(pGameData);

				break;

		}



		// If pDifficulty matched no case, spawnManager is still null when it reaches Level.
		return new Level(LEVEL_CLASSIC, pDifficulty, spawnManager, "Arena", pGameData, pausingMenu, deathMenu, deathMenu, eolCondition, tutorialGameInterruptor);

	}



	/// <summary>
	/// Same shape as classic but with the spider spawn managers and null for both the pausing menu
	/// and the tutorial interruptor, whatever the difficulty.
	/// </summary>
	static private Level classicSpider(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);

		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_ClassicSpider_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_ClassicSpider_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_ClassicSpider_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_ClassicSpider_Extreme(pGameData);

				break;

		}



		return new Level(LEVEL_CLASSIC_SPIDER, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}


	/// <summary>
	/// Fish variant of the classic builder: only the spawn manager classes differ, with no intro or
	/// tutorial.
	/// </summary>
	static private Level classicFish(GameData pGameData, modConst.Difficulty pDifficulty)
	{
		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);
		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);
		SpawnManager spawnManager = null;

		switch (pDifficulty)
		{
			case modConst.Difficulty.Easy:
				spawnManager = new SM_ClassicFish_Easy(pGameData);
				break;
			case modConst.Difficulty.Medium:
				spawnManager = new SM_ClassicFish_Medium(pGameData);
				break;
			case modConst.Difficulty.Hard:
				spawnManager = new SM_ClassicFish_Hard(pGameData);
				break;
			case modConst.Difficulty.Extreme:
				spawnManager = new SM_ClassicFish_Extreme(pGameData);
				break;
		}

		return new Level(LEVEL_CLASSIC_FISH, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);
	}


	/// <summary>
	/// Atomic builder: same condition and death menu as classic, its own spawn managers, no intro
	/// or tutorial.
	/// </summary>
	static private Level atomic(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);

		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_Atomic_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_Atomic_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_Atomic_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_Atomic_Extreme(pGameData);

				break;

		}



		return new Level(LEVEL_ATOMIC, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}


	/// <summary>
	/// Fish variant of atomic; only the spawn manager classes differ.
	/// </summary>
	static private Level atomicFish(GameData pGameData, modConst.Difficulty pDifficulty)
	{
		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);
		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);
		SpawnManager spawnManager = null;

		switch (pDifficulty)
		{
			case modConst.Difficulty.Easy:
				spawnManager = new SM_AtomicFish_Easy(pGameData);
				break;
			case modConst.Difficulty.Medium:
				spawnManager = new SM_AtomicFish_Medium(pGameData);
				break;
			case modConst.Difficulty.Hard:
				spawnManager = new SM_AtomicFish_Hard(pGameData);
				break;
			case modConst.Difficulty.Extreme:
				spawnManager = new SM_AtomicFish_Extreme(pGameData);
				break;
		}

		return new Level(LEVEL_ATOMIC_FISH, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);
	}


	/// <summary>
	/// Spider variant of atomic; only the spawn manager classes differ.
	/// </summary>
	static private Level atomicSpider(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		EndOfLevelCondition_KillAllSpawnListWithExeception eolCondition = new EndOfLevelCondition_KillAllSpawnListWithExeception(pGameData, 1, 400);

		SimpleDeathMenu deathMenu = new SimpleDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_AtomicSpider_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_AtomicSpider_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_AtomicSpider_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_AtomicSpider_Extreme(pGameData);

				break;

		}



		return new Level(LEVEL_ATOMIC_SPIDER, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}



	/// <summary>
	/// Boss builders swap the kill-all condition for one named after the boss, with a single
	/// argument, and use a death menu specific to that boss.
	/// </summary>
	static private Level bossSpider(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		EndOfLevelCondition_NoSpiderAlive eolCondition = new EndOfLevelCondition_NoSpiderAlive(pGameData, 400);

		SpiderDeathMenu deathMenu = new SpiderDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_BossSpider_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_BossSpider_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_BossSpider_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_BossSpider_Extreme(pGameData);

				break;

		}



		return new Level(LEVEL_BOSS_SPIDER, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}



	/// <summary>
	/// Snake boss: same layout as the spider boss with the snake condition, death menu and spawn
	/// managers.
	/// </summary>
	static private Level bossSnake(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		EndOfLevelCondition_NoSnakeAlive eolCondition = new EndOfLevelCondition_NoSnakeAlive(pGameData, 400);

		SnakeDeathMenu deathMenu = new SnakeDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_BossSnake_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_BossSnake_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_BossSnake_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_BossSnake_Extreme(pGameData);

				break;

		}



		return new Level(LEVEL_BOSS_SNAKE, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}



	static private Level bossTrain(GameData pGameData, modConst.Difficulty pDifficulty)

	{

		// The train boss passes 600 where the spider and snake conditions pass 400.
		EndOfLevelCondition_NoTrainAlive eolCondition = new EndOfLevelCondition_NoTrainAlive(pGameData, 600);

		TrainDeathMenu deathMenu = new TrainDeathMenu(pGameData);

		SpawnManager spawnManager = null;



		switch (pDifficulty)

		{

			case modConst.Difficulty.Easy:

				spawnManager = new SM_BossTrain_Easy(pGameData);

				break;

			case modConst.Difficulty.Medium:

				spawnManager = new SM_BossTrain_Medium(pGameData);

				break;

			case modConst.Difficulty.Hard:

				spawnManager = new SM_BossTrain_Hard(pGameData);

				break;

			case modConst.Difficulty.Extreme:

				spawnManager = new SM_BossTrain_Extreme(pGameData);

				break;

		}



		// As in every builder, an unmatched difficulty leaves spawnManager null, and both death
		// menu slots share one TrainDeathMenu.
		return new Level(LEVEL_BOSS_TRAIN, pDifficulty, spawnManager, "Arena", pGameData, null, deathMenu, deathMenu, eolCondition, null);

	}

}
