/*
 * Records and replays per-turn input. writeLine appends one turn from a KeyBoardReader on each
 * call, and Save writes a version string, a header and every turn to a binary file. The file
 * constructor reads the file back, either header only or with all turns, and readTurn serves the
 * turns by index. The private copy constructor and a header-only read leave m_keys null, so
 * RowCount, writeLine, readTurn and Save need a set whose key list was started or loaded.
 */
using ZombieGame;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

public class ReplayDataSet
{
    public ReplayDataSet obtainCopyWithHeaderOnly()
    {
        // The copy has m_exists forced to true whatever the template holds, and it has no key
        // list.
        return new ReplayDataSet(this);
    }

    private ReplayDataSet(ReplayDataSet pTemplateRDS)
    {
        m_completed = pTemplateRDS.m_completed;
        m_completedPercentage = pTemplateRDS.m_completedPercentage;
        m_survivalTime = pTemplateRDS.m_survivalTime;
        m_levelName = pTemplateRDS.m_levelName;
        m_difficulty = pTemplateRDS.m_difficulty;
        m_rankingMaster = pTemplateRDS.m_rankingMaster;
        m_rankingDetail = pTemplateRDS.m_rankingDetail;
        m_dateTick = pTemplateRDS.m_dateTick;
        m_fileName = pTemplateRDS.m_fileName;
        m_gameData = pTemplateRDS.m_gameData;
        m_isWideScreen = pTemplateRDS.m_isWideScreen;
        m_exists = true;
    }

    private const int TABLE_HEADER = 0;
    private const int TABLE_KEYS = 1;
    private const string CURRENT_VERSION = "0.18";
    private List<ReplayTurnContent> m_keys;
    private bool m_completed;
    private int m_completedPercentage;
    private int m_survivalTime;
    private string m_levelName;
    private modConst.Difficulty m_difficulty;
    private long m_rankingMaster;
    private long m_rankingDetail;
    private long m_dateTick;
    private string m_fileName;
    private GameData m_gameData;
    private bool m_exists;
    private bool m_isWideScreen;

    /// <summary>
    /// Starts an empty recording with m_exists false and m_fileName null until Save runs.
    /// </summary>
    public ReplayDataSet(GameData pGameData)
    {
        m_gameData = pGameData;
        m_levelName = "Classic";
        m_difficulty = modConst.Difficulty.Easy;
        m_rankingMaster = 0;
        m_rankingDetail = 0;
        m_dateTick = 0;
        m_isWideScreen = RenderObject.GameXNA.isWideScreen();
        m_keys = new List<ReplayTurnContent>();
    }

    public ReplayDataSet(GameData pGameData, string pFileName, bool pHeaderOnly)
    {
        m_gameData = pGameData;
        m_fileName = pFileName;
        try
        {
            if (System.IO.File.Exists(pFileName))
            {
                BinaryReader br = new BinaryReader(System.IO.File.OpenRead(pFileName));
                try
                {
                    string version = br.ReadString();
                    // A mismatch throws into the catch below, so the set reports m_exists false
                    // and the finally still closes the reader.
                    if (version != CURRENT_VERSION) throw new Exception("WRONG REPLAY VERSION");

                    m_completed = br.ReadBoolean();
                    m_completedPercentage = br.ReadInt32();
                    // This Int32 slot is where Save writes m_keys.Count, so m_survivalTime
                    // receives the turn count of the recording.
                    m_survivalTime = br.ReadInt32();
                    m_levelName = br.ReadString();
                    m_difficulty = (modConst.Difficulty)br.ReadInt32();
                    m_rankingMaster = br.ReadInt64();
                    m_rankingDetail = br.ReadInt64();
                    m_dateTick = br.ReadInt64();
                    m_isWideScreen = br.ReadBoolean();
                    m_exists = true;
                    if (pHeaderOnly == false)
                    {
                        m_keys = new List<ReplayTurnContent>();
                        try
                        {
                            while (true)
                            {
                                // Arguments are read left to right, matching the three booleans
                                // and three floats that Save writes per turn. The loop ends on the
                                // first exception, normally end of stream, so a partial final
                                // record is dropped and m_exists stays true.
                                m_keys.Add(new ReplayTurnContent(br.ReadBoolean(), br.ReadBoolean(), br.ReadBoolean(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle()));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                    m_exists = false;
                }
                finally
                {
                    br.Close();
                }
            }
        }
        catch
        {
            m_exists = false;
        }
    }

    public bool getIsWideScreen
    {
        get { return m_isWideScreen; }
    }

    public bool getExists
    {
        get { return m_exists; }
    }

    public string getFileName
    {
        get { return m_fileName; }
    }

    public string getDateTime
    {
        // A zero tick gives an empty string; otherwise the ticks become a DateTime formatted by
        // ToString.
        get { if (m_dateTick == 0) { return ""; } else { return new DateTime(m_dateTick).ToString(); } }
    }

    public bool getCompleted
    {
        get { return m_completed; }
    }

    public int getCompletedPercentage
    {
        get { return m_completedPercentage; }
    }

    public long getRankingMaster
    {
        get { return m_rankingMaster; }
    }

    public long getRankingDetail
    {
        get { return m_rankingDetail; }
    }

    public string readTruncatedFileName()
    {
        // FileInfo.Name drops the directory part, and FileInfo throws on a null name, as in a new
        // recording that was never saved.
        FileInfo fi = new FileInfo(m_fileName);
        return fi.Name;
    }

    public void writeLine(KeyBoardReader pKB)
    {
        m_keys.Add(new ReplayTurnContent(pKB.UsesMouse(), pKB.getIsMoving(), pKB.getIsShooting(), pKB.getMoveRad(), pKB.getShootRad(), pKB.getMovePercentage()));
    }

    public modConst.Difficulty readDifficulty()
    {
        return m_difficulty;
    }

    public long readSurvivalTime()
    {
        return m_survivalTime;
    }

    public string readLevelName()
    {
        return m_levelName;
    }

    public int RowCount()
    {
        return m_keys.Count;
    }

    public bool Save(string pFileName, Level pLevel, long pRankingMaster, long pRankingDetail, long pDateTime)
    {
        try
        {
            // The header fields and m_exists are set before the write, so they stay changed even
            // when false is returned.
            m_exists = true;
            m_completed = pLevel.EndOfLevelCondition.isOver();
            m_completedPercentage = pLevel.EndOfLevelCondition.getCompletedPercentage();
            m_fileName = pFileName;
            m_rankingMaster = pRankingMaster;
            m_rankingDetail = pRankingDetail;
            m_dateTick = pDateTime;
            m_isWideScreen = RenderObject.GameXNA.isWideScreen();
            System.IO.File.Delete(pFileName);
            BinaryWriter bw = new BinaryWriter(System.IO.File.OpenWrite(pFileName));
            try
            {
                bw.Write(CURRENT_VERSION);
                bw.Write(m_completed);
                bw.Write(m_completedPercentage);
                // The order of header writes must match the reads in the file constructor field by
                // field.
                bw.Write(m_keys.Count);
                // pLevel.Name and pLevel.Difficulty are written to the file without updating
                // m_levelName or m_difficulty.
                bw.Write(pLevel.Name);
                bw.Write((int)pLevel.Difficulty);
                bw.Write(pRankingMaster);
                bw.Write(pRankingDetail);
                bw.Write(pDateTime);
                bw.Write(m_isWideScreen);
                foreach (ReplayTurnContent rtc in m_keys)
                {
                    bw.Write(rtc.UseMouse);
                    bw.Write(rtc.IsMoving);
                    bw.Write(rtc.IsShooting);
                    bw.Write(rtc.MoveRad);
                    bw.Write(rtc.ShootRad);
                    bw.Write(rtc.MovePercentage);
                }
            }
            finally
            {
                bw.Close();
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    public ReplayTurnContent readTurn(int plineNumber)
    {
        // A negative index passes this check and makes the list indexer throw.
        if (plineNumber < m_keys.Count)
        {
            return m_keys[plineNumber];
        }
        // Past the end of the recording, playback gets a neutral turn with every flag false and
        // every value 0.
        return new ReplayTurnContent(false, false, false, 0, 0, 0);
    }
}
