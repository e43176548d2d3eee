/*
 * Holds six solid-colour surfaces shared by menus and bars. The constructor creates each one once,
 * and read-only properties hand out those same instances to every caller. Destroy releases all six
 * together.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

public class DataMenus
{
    ZombieColoredSurface m_UnSelectedMenuSurface;
    ZombieColoredSurface m_SelectedMenuSurface;
    ZombieColoredSurface m_WhiteSurface;
    ZombieColoredSurface m_BlueSurface;
    ZombieColoredSurface m_RedSurface;
    ZombieColoredSurface m_greenSurface;

    public DataMenus(GameData pGameData)
    {
        m_UnSelectedMenuSurface = new ZombieColoredSurface(Color.LightBlue);
        // The selected-item surface and the blue surface share Color.Blue but are separate
        // instances, and Destroy destroys each on its own.
        m_SelectedMenuSurface = new ZombieColoredSurface(Color.Blue);
        m_WhiteSurface = new ZombieColoredSurface(Color.White);
        m_RedSurface = new ZombieColoredSurface(Color.Red);
        m_BlueSurface = new ZombieColoredSurface(Color.Blue);
        m_greenSurface = new ZombieColoredSurface(Color.DarkGreen);
    }

    /// <summary>
    /// Destroys every surface the constructor made; surfaces already returned by the getters must
    /// not be used after this call.
    /// </summary>
    public void Destroy()
    {
        m_SelectedMenuSurface.Destroy();
        m_UnSelectedMenuSurface.Destroy();
        m_WhiteSurface.Destroy();
        m_RedSurface.Destroy();
        m_BlueSurface.Destroy();
        m_greenSurface.Destroy();
    }

    public ZombieColoredSurface getWhiteSurface
    {
        get
        {
            return m_WhiteSurface;
        }
    }

    public ZombieColoredSurface  getGreenSurface
    {
        get
        {
            return m_greenSurface;
        }
    }

    public ZombieColoredSurface getBlueSurface
    {
        get
        {
            return m_BlueSurface;
        }
    }

    public ZombieColoredSurface getRedSurface
    {
        get 
        {
            return m_RedSurface;
        }
    }

    public ZombieColoredSurface getUnSelectedMenuSurface
    {
        get 
        {
            return m_UnSelectedMenuSurface;
        }
    }

    public ZombieColoredSurface getSelectedMenuSurface
    {
        get
        {
            return m_SelectedMenuSurface;
        }
    }
        
}
