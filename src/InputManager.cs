/*
 * Routes each frame's input. The real keyboard can open the pause menu; otherwise input goes to
 * the hero when no menu is open, or to the current menu. Hero input comes through getKBReader,
 * whose state is also written to getKBWriter each frame.
 */
using ZombieGame;
using Microsoft.Xna.Framework.Input;

public class InputManager
{
    GameData m_gameData;
    public InputManager(GameData pGameData)
    {
        m_gameData = pGameData;
    }

    public void GererInput()
    {
        m_gameData.getRealKBReader.Poll();
        if (m_gameData.getRealKBReader.Keypress((int)Keys.T) || m_gameData.getRealKBReader.Keypress((int)Keys.K))
        {
            if (m_gameData.CurrentMenu == null)
            {
                m_gameData.CurrentMenu = new PausedGameMenu(m_gameData);
                // Returns at once, so the new menu receives no input until the next call.
                return;
            }
        }
        if (m_gameData.CurrentMenu == null)
        {
            GererInputJeu();
            return;
        }

        GererInputMenu();
    }

    private void GererInputMenu()
    {
        // During replay the hero still reads getKBReader while a menu is shown.
        if (m_gameData.IsReplaying)
        {
            GererInputJeu();
        }
        m_gameData.getRealKBReader.Poll();
        m_gameData.CurrentMenu.HandleInput();
    }

    private void GererInputJeu()
    {
        m_gameData.getKBReader.Poll();
        m_gameData.getKBWriter.writeLine(m_gameData.getKBReader);

        Hero h = m_gameData.getHero;
        h.m_Is_Moving = m_gameData.getKBReader.getIsMoving();
        h.m_Is_Shooting = m_gameData.getKBReader.getIsShooting();
        h.m_GunOrientation.Cardinal = Orientation.Radial;
        h.m_Orientation.Cardinal = Orientation.Radial;
        h.m_GunOrientation.Radial = m_gameData.getKBReader.getShootRad();
        h.m_Orientation.Radial = m_gameData.getKBReader.getMoveRad();
        h.moveSpeedPercentage = m_gameData.getKBReader.getMovePercentage();
    }
}
