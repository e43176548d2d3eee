/// <summary>
/// Runs two start-up steps, each ending by setting a static flag on GameXNA. initFirstStuff loads
/// two SpriteFonts into the game's font fields and calls initMasterTex. It then loads a series of
/// Soleil textures through Content2() without keeping the results, which leaves them in that
/// content manager's cache for later loads of the same asset names. After that it calls LoadContent
/// on m_gameVB and, as its last step, sets m_threadedInitCompleted. initHardDriveStuff asks the
/// game data to load its stored data from the hard drive and then sets m_isInited. In both methods
/// the flag is written only after every call before it has returned.
/// </summary>
internal class ThreadedIniter
{
    public void initFirstStuff()
    {       
        RenderObject.GameXNA.m_font = RenderObject.GameXNA.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("HitTheRoad");       
        RenderObject.GameXNA.m_smallFont = RenderObject.GameXNA.Content.Load<Microsoft.Xna.Framework.Graphics.SpriteFont>("smallLindsey");       

        RenderObject.RenderObj.initMasterTex();

        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil1");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil1");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil2");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil3");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil5");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil6");

        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil1r");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil1r");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil2r");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil3r");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil5r");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil6r");

        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil4_back1");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil4_back2");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil4_back3");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil4_front1");
        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\soleil4_front2");

        RenderObject.GameXNA.Content2().Load<Microsoft.Xna.Framework.Graphics.Texture2D>("Images\\Soleil\\cacheOeil");

        RenderObject.GameXNA.m_gameVB.LoadContent(RenderObject.GameXNA);

        GameXNA.m_threadedInitCompleted = true;
    }


    public void initHardDriveStuff()
    {
        RenderObject.GameXNA.m_gameVB.m_gameData.LoadStuffFromHardDrive();
        GameXNA.m_isInited = true;
    }
}
