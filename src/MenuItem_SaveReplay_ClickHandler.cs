/*
 * Finishes a level's end screen. The constructor decides whether the new run should replace the
 * stored replay. HandleClick works out which level and difficulty to preselect next, writes the
 * replay if allowed, and queues a level-select menu as the next menu.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

	public class MenuItem_SaveReplay_ClickHandler : IMenuClickHandler
	{
		/// <summary>
		/// The storage container path joined with "&lt;level name&gt;_&lt;difficulty as int&gt;".
		/// For example, level "Classic" with a difficulty value of 2 gives "Classic_2".
		/// </summary>
		private string m_pathAndFileName;
		/// <summary>
		/// Starts true and turns false only when a stored replay exists and ranks better.
		/// </summary>
		public bool m_saveReplay;
		private long m_rankingMaster;
		private long m_rankingDetail;
		public MenuItem_SaveReplay_ClickHandler(GameData pGameData, long pRankingMaster, long pRankingDetail)
		{
			this.m_rankingMaster = pRankingMaster;
			this.m_rankingDetail = pRankingDetail;
			string name = pGameData.CurrentLevel.Name;
			modConst.Difficulty difficulty = pGameData.CurrentLevel.Difficulty;
			string text = name + "_" + ((int)difficulty).ToString();
			this.m_pathAndFileName = Path.Combine(GameXNA.storageContainerPath(), text);
			this.m_saveReplay = true;
			ReplayDataSet replayHeader = pGameData.dataReps.getReplayHeader(name, difficulty);
			if (replayHeader.getExists)
			{
				// The stored replay is kept if the new master rank is lower, or if the master
				// ranks tie and the new detail is higher. So a higher master is better, and on a
				// tie a lower detail is better. Example: stored 5/100 against new 5/120 keeps the
				// stored replay. New 6/any replaces it.
				if (this.m_rankingMaster < replayHeader.getRankingMaster || (this.m_rankingMaster == replayHeader.getRankingMaster && this.m_rankingDetail > replayHeader.getRankingDetail))
				{
					this.m_saveReplay = false;
				}
			}
		}
		public void HandleClick(GameData pGameData)
		{
			// Timestamp saved along with the replay.
			long ticks = DateTime.Now.Ticks;
			string lvlTx;
			// Easy is the default. It stays the result when a finished level's difficulty matches
			// none of the checks below, for example Extreme in the first two branches.
			modConst.Difficulty lvlDiff = modConst.Difficulty.Easy;
			Level currentLevel = pGameData.CurrentLevel;
			// This branch is taken only for BossTrain in trial mode. A full-version BossTrain
			// falls through to the general branch further down.
			if (currentLevel.Name == "BossTrain" && Guide.IsTrialMode)
			{
				lvlTx = currentLevel.Name;
				if (currentLevel.EndOfLevelCondition.isOver())
				{
					// These checks read currentLevel.Difficulty, not lvlDiff, so they do not
					// cascade: Easy becomes Medium and stops. In trial mode Hard stays Hard here.
					if (currentLevel.Difficulty == modConst.Difficulty.Easy)
					{
						lvlDiff = modConst.Difficulty.Medium;
					}
					if (currentLevel.Difficulty == modConst.Difficulty.Medium)
					{
						lvlDiff = modConst.Difficulty.Hard;
					}
					if (currentLevel.Difficulty == modConst.Difficulty.Hard)
					{
						lvlDiff = modConst.Difficulty.Hard;
					}
				}
				else
				{
					lvlDiff = currentLevel.Difficulty;
				}
			}
			else
			{
				// Spider always stays on its own name and moves up one difficulty when finished,
				// up to Extreme. It does not check trial mode.
				if (currentLevel.Name == "Spider")
				{
					lvlTx = currentLevel.Name;
					if (currentLevel.EndOfLevelCondition.isOver())
					{
						if (currentLevel.Difficulty == modConst.Difficulty.Easy)
						{
							lvlDiff = modConst.Difficulty.Medium;
						}
						if (currentLevel.Difficulty == modConst.Difficulty.Medium)
						{
							lvlDiff = modConst.Difficulty.Hard;
						}
						if (currentLevel.Difficulty == modConst.Difficulty.Hard)
						{
							lvlDiff = modConst.Difficulty.Extreme;
						}
					}
					else
					{
						lvlDiff = currentLevel.Difficulty;
					}
				}
				else
				{
					// If the next level is already unlocked, the player stays on this level and
					// moves up one difficulty when it is finished. In trial mode a resulting
					// Extreme is capped back to Hard.
					if (pGameData.dataReps.getNextLevelIsUnlocked(currentLevel.Name))
					{
						lvlTx = currentLevel.Name;
						if (currentLevel.EndOfLevelCondition.isOver())
						{
							if (currentLevel.Difficulty == modConst.Difficulty.Easy)
							{
								lvlDiff = modConst.Difficulty.Medium;
							}
							if (currentLevel.Difficulty == modConst.Difficulty.Medium)
							{
								lvlDiff = modConst.Difficulty.Hard;
							}
							if (currentLevel.Difficulty == modConst.Difficulty.Hard)
							{
								lvlDiff = modConst.Difficulty.Extreme;
							}
							if (Guide.IsTrialMode && lvlDiff == modConst.Difficulty.Extreme)
							{
								lvlDiff = modConst.Difficulty.Hard;
							}
						}
						else
						{
							lvlDiff = currentLevel.Difficulty;
						}
					}
					else
					{
						// If the next level is still locked, finishing moves selection to the next
						// level's name at Easy. An unfinished run stays on the current level and
						// difficulty.
						if (currentLevel.EndOfLevelCondition.isOver())
						{
							lvlTx = pGameData.dataReps.getNextLevelsName(currentLevel.Name);
							lvlDiff = modConst.Difficulty.Easy;
						}
						else
						{
							lvlTx = currentLevel.Name;
							lvlDiff = currentLevel.Difficulty;
						}
					}
				}
			}
			// Maps the chosen name onto the level-select grid. Earth index 0 is the Classic group,
			// 1 the Atomic group and 2 the boss levels. Environment index 0 is the base set, 1 the
			// fish/snake set and 2 the spider set. Unmatched names stay at 0, 0.
			int selectedEarth = 0;
			int selectedEnvironment = 0;
			if (lvlTx == "Classic")
			{
				selectedEarth = 0;
				selectedEnvironment = 0;
			}
			else
			{
				if (lvlTx == "Atomic")
				{
					selectedEarth = 1;
					selectedEnvironment = 0;
				}
				else
				{
					if (lvlTx == "BossTrain")
					{
						selectedEarth = 2;
						selectedEnvironment = 0;
					}
					else
					{
						if (lvlTx == "ClassicFish")
						{
							selectedEarth = 0;
							selectedEnvironment = 1;
						}
						else
						{
							if (lvlTx == "AtomicFish")
							{
								selectedEarth = 1;
								selectedEnvironment = 1;
							}
							else
							{
								if (lvlTx == "BossSnake")
								{
									selectedEarth = 2;
									selectedEnvironment = 1;
								}
								else
								{
									if (lvlTx == "ClassicSpider")
									{
										selectedEarth = 0;
										selectedEnvironment = 2;
									}
									else
									{
										if (lvlTx == "AtomicSpider")
										{
											selectedEarth = 1;
											selectedEnvironment = 2;
										}
										else
										{
											if (lvlTx == "Spider")
											{
												selectedEarth = 2;
												selectedEnvironment = 2;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			if (this.m_saveReplay)
			{
				// The file is written only if the ranking check in the constructor allowed it. A
				// header-only copy from the writer is then stored as this level and difficulty's
				// header, so later constructor checks compare against it.
				pGameData.getKBWriter.Save(this.m_pathAndFileName, pGameData.CurrentLevel, this.m_rankingMaster, this.m_rankingDetail, ticks);
				pGameData.dataReps.setReplayHeader(pGameData.CurrentLevel.Name, pGameData.CurrentLevel.Difficulty, pGameData.getKBWriter.obtainCopyWithHeaderOnly());
			}
			// The level-select menu goes into m_nextMenu and the current menu is cleared, so the
			// switch depends on whoever reads m_nextMenu.
			pGameData.m_nextMenu = new LevelSelectMenu(pGameData, false, selectedEnvironment, selectedEarth, lvlDiff);
			pGameData.CurrentMenu = null;
		}
	}
