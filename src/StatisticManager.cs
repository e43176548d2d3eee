/*
 * Turns GameData counters into display strings for elapsed time, progress percentage and kills.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;

public class StatisticManager
{
    private GameData m_gameData;

    public StatisticManager(GameData pGameData)
    {
        this.m_gameData = pGameData;
    }

    public string getTimeCompleted
    {
        get
        {
			// Tick is divided by 60 before the seconds are added, which drops partial seconds:
			// Tick 3725 gives 62 seconds, a 00:01:02 span, which modConst.timeSpanToString then
			// formats.
			DateTime origin = new DateTime(2000, 1, 1);
			return modConst.timeSpanToString(origin.AddSeconds((double)(this.m_gameData.Tick/60)).Subtract(origin));
        }
    }

    public string getTimeAndPercentage
    {
        get
        {
            return this.getTimeCompleted + " ( " + this.getTimePercentageText + " )";
        }
    }

    public string getTimePercentageText
    {
        get
        {
            return this.getTimePercentage + " %";
        }
    }

    public int getTimePercentage
    {
        get
        {
			long tickTemp = this.m_gameData.Tick;
			long highestTick = this.m_gameData.getSpawnManager.getHighestTick();
			// Past the highest spawn tick the value is capped at 99%: highestTick 1000 and Tick
			// 1200 give ceiling(990) = 990, which yields 99. Only a Tick equal to highestTick
			// reads 100.
			if (tickTemp > highestTick)
			{
				tickTemp = (long)Math.Ceiling(highestTick*0.99);
			}
			return (int)(100 * tickTemp / highestTick);
        }
    }

    public string getKillCount
    {
        get
        {
            return this.m_gameData.KillCount.ToString();
        }
    }

    public int getTotalEnnemyCount
    {
        get
        {
            // The total is kills plus the living enemies plus the spawn manager's
            // getEnnemyCount().
            return this.m_gameData.KillCount + this.m_gameData.getLivingEnnemies.Count + this.m_gameData.getSpawnManager.getEnnemyCount();
        }
    }

    public string getKillRatio(int pExceptionCount)
    {
        // pExceptionCount is subtracted from the total only, not from the kill count.
        return this.getKillCount + " / " + (this.getTotalEnnemyCount - pExceptionCount);
    }
}
