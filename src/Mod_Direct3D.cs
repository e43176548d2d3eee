/*
 * Holds the graphics device and screen size in static fields that any code reads through the
 * getters once InitializeDirectX has stored them; FinalizeGame clears only the device.
 */
using Microsoft.Xna.Framework.Graphics;

public static class Mod_Direct3D
{

    static GraphicsDevice d3d_device;
    static int iScreenWidth;
    static int iScreenHeight;

    //this object will need to be initialized and set externally
    public static GraphicsDevice D3DDevice
    {
        get { return d3d_device; }
    }

    public static int ScreenWidth
    {
        get { return iScreenWidth; }
    }


    public static int ScreenHeight
    {
        get { return iScreenHeight; }
    }

    public static Microsoft.Xna.Framework.Graphics.Color BackColor =
   Microsoft.Xna.Framework.Graphics.Color.DarkGreen;

    static bool mWindowed = false;
    public static bool Windowed
    {
        get
        {
            return mWindowed;
        }
    }

    /// <summary>
    /// Always returns true and stores the values unchecked; until it runs, the getters give 0 and
    /// null.
    /// </summary>
    public static bool InitializeDirectX(int intScreenWidth, int intScreenHeight, Microsoft.Xna.Framework.Graphics.GraphicsDevice pDevice)
    {
        iScreenWidth = intScreenWidth;
        iScreenHeight = intScreenHeight;
        d3d_device = pDevice;

        return true;
    }

    public static void FinalizeGame()
    {
        d3d_device = null;
    }
}
