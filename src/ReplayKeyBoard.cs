/*
 * Plays back recorded input. The constructor reads every turn of a replay data set into a list,
 * and any read failure becomes NoValidReplayException. Each Poll moves to the next turn, whose
 * movement, shooting and mouse values the getters then report. Past the end of the recording, Poll
 * supplies a turn of false flags and zeros. Key-level queries return false or throw.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

public class ReplayKeyBoard : KeyBoardReader
{
    private List<ReplayTurnContent> m_lstTouches;
    private int m_currentPos;
    private ReplayTurnContent m_CurrentValues;

    public Boolean isWideScreen;

    public ReplayKeyBoard(GameData pGameData, ReplayDataSet pDsKb)
    {
        // Starts at -1 so the first Poll lands on turn 0. Poll must run before any getter, since
        // the getters read m_CurrentValues.
        m_currentPos = -1;
        m_lstTouches = new List<ReplayTurnContent>();
        isWideScreen = pDsKb.getIsWideScreen;

        try
        {
            for (int i = 0; i <= pDsKb.RowCount() - 1; i++)
            {
                m_lstTouches.Add(pDsKb.readTurn(i));
            }
        }
        catch
        {
            // Any failure while reading turns is reported as this exception, and the original
            // error is not kept.
            throw new NoValidReplayException();
        }
    }

    public PlayerIndex getPlayerIndexResponsibleForLastKeyPressEqualTrue()
    {
        return PlayerIndex.One;
    }

    /// <summary>
    /// Reads the first eight characters as flags: "0" gives false and any other character true. A
    /// string shorter than eight makes Substring throw.
    /// </summary>
    public bool[] StringToBool(string pStr)
    {
        bool[] lstToReturn = new bool[8];
        for (int i = 0; i <= 7; i++)
        {
            if (pStr.Substring(i, 1) == "0")
            {
                lstToReturn[i] = false;
            }
            else
            {
                lstToReturn[i] = true;
            }
        }

        return lstToReturn;
    }

    public bool Keypress(int Key)
    {
        return false;
    }

    private bool[] getDefaultValues()
    {
        // On initialise un tableau (vide !) pour retourner des renseignements sur
        // Keypress si par hasard on avait des valeurs incohérentes...
        bool[] lstPressedKeys;
        bool[] _with33 = new bool[8];
        lstPressedKeys = _with33;
        return lstPressedKeys;
    }

    public bool Poll()
    {
        m_currentPos++;

        if (m_currentPos < m_lstTouches.Count)
        {
            m_CurrentValues = m_lstTouches[m_currentPos];
        }
        else
        {
            // Past the end of the recording, every Poll yields this empty turn and still returns
            // true.
            m_CurrentValues = new ReplayTurnContent(false, false, false, 0, 0, 0);
        }

        return true;
    }

    public Keys[] getPressedKeys()
    {
        throw (new Exception("APPELLE PAS SA SUR UN REPLAY KB !"));
    }

    public Boolean getIsMoving()
    {
        return m_CurrentValues.IsMoving;
    }

    public Boolean getIsShooting()
    {
        return m_CurrentValues.IsShooting;
    }

    public float getMoveRad()
    {
        return m_CurrentValues.MoveRad;
    }

    public float getShootRad()
    {
        return m_CurrentValues.ShootRad;
    }

    public float getMovePercentage()
    {
        return m_CurrentValues.MovePercentage;
    }

    public Boolean UsesMouse()
    {
        return m_CurrentValues.UseMouse;
    }

    public Boolean hasAKeyPressed()
    {
        return false;
    }

    public Boolean getIsShootingBoomerang()
    {
        return false;
    }

}
