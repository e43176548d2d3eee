/*
 * Hosts the XNA game loop. The constructor picks a 1280x720 or 1024x768 back buffer, and
 * LoadContent creates the render object and the Game instance. Until the first real update, Draw
 * shows a flickering logo. Update first waits for that logo frame. It then asks for a storage
 * device through the Guide and starts two background initialisation threads. It holds the game
 * back until both static init flags are set and five seconds of splash have passed, and from then
 * on Update and Draw hand each frame to the Game instance. The class also exposes the sprite
 * batch, the fonts and the begin/end helpers for two shader effects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

public class GameXNA : Microsoft.Xna.Framework.Game
{
    GraphicsDeviceManager graphics;
    SpriteBatch spriteBatch;
    public SpriteFont m_font;
    public SpriteFont m_smallFont;
    Microsoft.Xna.Framework.Graphics.Effect alphaBlendShader;
    Effect lightningShader;
    /// <summary>
    /// Brightness timeline for the splash logo. Draw reads one entry per 0.2 seconds, so the 80
    /// entries cover 16 seconds, after which 0.1 is used.
    /// </summary>
    static float[] m_timingEclair = new float[]{
      0.1f, 0.9f, 0.8f, 0.6f, 0.4f, 0.3f, 0.25f, 0.24f, 0.23f, 0.22f, 0.2f, 0.1f,
      0.7f, 0.9f, 0.6f, 0.8f, 0.9f, 0.7f, 0.8f, 0.7f, 0.8f, 0.6f, 0.5f, 0.7f,
      0.5f, 0.3f, 0.2f, 0.3f, 0.2f, 0.3f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f,
      0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.2f, 0.3f, 0.2f, 0.3f, 0.2f, 0.1f, 0.2f,
      0.1f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.2f, 0.3f,
      0.2f, 0.3f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f, 0.2f, 0.1f,
      0.2f, 0.1f, 0.2f, 0.2f, 0.3f, 0.2f, 0.3f, 0.2f
    };

    /// <summary>
    /// Static so that the static storageContainerPath and problemWithStorageDeviceDetected can read
    /// them without an instance.
    /// </summary>
    public static Microsoft.Xna.Framework.Storage.StorageDevice m_storageDevice = null;
    public static Microsoft.Xna.Framework.Storage.StorageContainer m_storageContainer = null;

    public Game m_gameVB;

    bool m_drawSuspended = true;
    /// <summary>
    /// Set by the first splash Draw. Until then, Update does nothing beyond its first-call setup.
    /// </summary>
    bool m_firstBackGroundShown = false;


    //Splash Static attributes
    public static bool m_isInited = false;
    /// <summary>
    /// Static startup flags polled by Update. Real game updates only run once both m_isInited and
    /// this flag are true.
    /// </summary>
    public static bool m_threadedInitCompleted = false;


    /// <summary>
    /// A tick-zero DateTime that marks m_timeOfSplashShow as not yet set.
    /// </summary>
    static DateTime DATE_DEFAUT = new DateTime(0);
    bool m_isSplashDraw = true;
    DateTime m_timeOfSplashShow = DATE_DEFAUT;
    bool m_storageDeviceRequestedOnce = false;
    bool m_storageDeviceRequestPending = false;
    IAsyncResult m_storageDeviceRequestResult;
    private bool m_firstRealUpdateCalled = false;
    public static long m_timeOfFirstGameTick = 0;
    bool m_isStorageDeviceReady = false;

    /// <summary>
    /// A zero-time GameTime, which GameTimeAtUpdate returns until the first real update stores the
    /// live one.
    /// </summary>
    GameTime m_gameTime = new GameTime(new TimeSpan(0), new TimeSpan(0), new TimeSpan(0), new TimeSpan(0), false);

    public static string storageContainerPath()
    {
        // With no container opened, a fixed non-null path string is returned instead of a
        // container path.
        if (m_storageContainer == null)
        {
            return "IDONOTEXISTANDWILLMAKEYOUCRASH!";
        }

        return m_storageContainer.Path;
    }

    public bool isWideScreen()
    {
        return GraphicsAdapter.DefaultAdapter.IsWideScreen;
    }

    public GameXNA()
    {
        graphics = new GraphicsDeviceManager(this);
     
        Components.Add(new GamerServicesComponent(this));
        m_timeOfSplashShow = DATE_DEFAUT;

        //For fps control.
        IsFixedTimeStep = true;  //C'est fixé par l'application, sinon c'est fixé par l'API (32 d'ailleurs -> pour update)
        graphics.SynchronizeWithVerticalRetrace = true;
        graphics.IsFullScreen = false;

        // The resolution is chosen from the default adapter's widescreen flag and written both to
        // modConst and to the back-buffer preferences.
        if (isWideScreen())
        {
            modConst.FIXED_WIDTH = 1280;
            modConst.FIXED_HEIGHT = 720;
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
        }
        else
        {
            modConst.FIXED_WIDTH = 1024;
            modConst.FIXED_HEIGHT = 768;
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
        }
        Content.RootDirectory = "Content";

    }

    public void Quitter()
    {
        Exit();
    }

    public ContentManager Content2()
    {
        return Content;
    }

    public GraphicsDevice GraphicsDevice2()
    {
        return GraphicsDevice;
    }

    public int getPreferredBackBufferWidth()
    {
        return graphics.PreferredBackBufferWidth;        
    }

    public int getPreferredBackBufferHeight()
    {
        return graphics.PreferredBackBufferHeight;
    }

    protected override void Initialize()
    {
        base.Initialize();
      
    }

    protected override void LoadContent()
    {
        // RenderObject is initialised before the Game instance and the logo texture are created.
        RenderObject.InitRenderObject(this);

        m_gameVB = new Game(this);


        RenderObject.RenderObj.initLogoTex();
        spriteBatch = new SpriteBatch(GraphicsDevice);
      
        
    }

    protected override void UnloadContent()
    {
        m_gameVB.UnloadContent();
        m_gameVB = null;
    }

    public GameTime GameTimeAtUpdate()
    {
        return this.m_gameTime;
    }

    long stw_update = 0;
    public long updCount = 0;
    protected override void Update(GameTime gameTime)
    {
        // On the first call only, both shaders are loaded and the splash sound plays. Draw's
        // splash path uses alphaBlendShader through BeginDrawAlphaBlend.
        if (updCount == 0)
        {
            alphaBlendShader = Content.Load<Effect>("brightness");
            lightningShader = Content.Load<Effect>("sun");
            SNDDesc splash = new SNDDesc(null, "SND_Splash.wav", 1);
            splash.ManualPlaySnd();
        }



        updCount++;

        // Nothing further runs until Draw has shown the splash at least once.
        if (!m_firstBackGroundShown)
        {
            return;
        }


        //Affichage du splash
        if (m_isSplashDraw && m_timeOfSplashShow.CompareTo(DATE_DEFAUT) != 0)
        {
            // The splash ends 5 seconds after its first frame was drawn.
            DateTime n2 = DateTime.Now;
            TimeSpan elapsed2 = n2.Subtract(m_timeOfSplashShow);
            if (elapsed2.TotalSeconds >= 5)
            {
                m_isSplashDraw = false;
            }
        }


        // While the device selector is pending, each update only polls it. Its result is taken
        // only once the first background thread has also finished.
        if (m_storageDeviceRequestPending)
        {
            // Check to see whether the save device selector asynchronous
            // operation has compeleted.
            if (m_storageDeviceRequestResult.IsCompleted && m_threadedInitCompleted)
            {
                m_storageDeviceRequestPending = false;

                m_storageDevice =
                    Guide.EndShowStorageDeviceSelector(m_storageDeviceRequestResult);

                // Open a storage container.
                if (m_storageDevice != null && m_storageDevice.IsConnected)
                {
                    m_storageContainer = m_storageDevice.OpenContainer("Zalrovel Age");
                }
                else
                {
                    // Without a connected device, no container is opened and the game data's
                    // m_SavingDeviceDiscarded flag is set.
                    m_gameVB.m_gameData.m_SavingDeviceDiscarded = true;
                }
            }
            return;
        }

        if (!m_storageDeviceRequestedOnce)
        {
            // The selector is requested only while the Guide is closed. If the request throws, the
            // flags stay unset and the next update tries again.
            if (!Guide.IsVisible)
            {
                try
                {
                    // Begin Show Device Selector
                    m_storageDeviceRequestResult = Guide.BeginShowStorageDeviceSelector(null, null);
                }
                catch
                {
                    return;
                }

                m_storageDeviceRequestedOnce = true;
                m_storageDeviceRequestPending = true;

                // initFirstStuff runs on a thread that is started once, while the selector request
                // is pending.
                ThreadedIniter ti = new ThreadedIniter();
                Thread newthread = new Thread(ti.initFirstStuff);
                newthread.Priority = ThreadPriority.Highest;
                newthread.Start();      
            }
            return;
        }

        // Once the selector has completed and the first thread's work is done, initHardDriveStuff
        // starts on a new thread. m_isStorageDeviceReady limits this to a single start.
        if (m_storageDeviceRequestResult.IsCompleted && (!m_isStorageDeviceReady && m_threadedInitCompleted))
        {
            ThreadedIniter ti = new ThreadedIniter();
            Thread newthread = new Thread(ti.initHardDriveStuff);
            newthread.Priority = ThreadPriority.Highest;
            newthread.Start();
            m_isStorageDeviceReady = true;
            return;
        }

        // Real updates wait for both init flags and for the end of the splash.
        if (!m_threadedInitCompleted || !m_isInited) return;
        if (m_isSplashDraw) return;

        m_drawSuspended = false;        

        Stopwatch gameUpdateCpuTimer = new Stopwatch();        
        gameUpdateCpuTimer.Start();

        //Stocke cette info pour des calculs de fps
        m_gameTime = gameTime;
        // Recorded once, from modGame.Now(), at the first real update.
        if (m_timeOfFirstGameTick == 0)
        {
            m_timeOfFirstGameTick = modGame.Now().Ticks;
        }
        // Setting m_firstRealUpdateCalled after this call switches Draw from the splash to the
        // game.
        m_gameVB.Update();   
        m_firstRealUpdateCalled = true;

        gameUpdateCpuTimer.Stop();
        stw_update = gameUpdateCpuTimer.ElapsedMilliseconds;

        base.Update(gameTime);
    }

    public void DrawText(string pText, Vector2 pPos, Microsoft.Xna.Framework.Graphics.Color pColor)
    {
        // Only 'é' is replaced, and all other characters reach the font unchanged.
        pText = pText.Replace("é", "e");
        spriteBatch.DrawString(m_font, pText, pPos, pColor);
    }

    public void DrawSmallText(string pText, Vector2 pPos, Microsoft.Xna.Framework.Graphics.Color pColor)
    {
        pText = pText.Replace("é", "e");
        spriteBatch.DrawString(m_smallFont, pText, pPos, pColor);
    }

    long stw_draw = 0;
    long drawCount = 0;



    protected override void Draw(GameTime gameTime)
    {
        //Dessin du splash
        if (!m_firstRealUpdateCalled)
        {
            GraphicsDevice.Clear(new Microsoft.Xna.Framework.Graphics.Color(0,0, 0, 255));
            BeginDrawAlphaBlend();
            // Seconds times 5 gives the table index. For example, 1.3 seconds gives index 6 and a
            // brightness of 0.25 before jitter.
            int tps = (int)(gameTime.TotalGameTime.TotalSeconds * 5);
            float v = 0.1f;
            if (tps < m_timingEclair.Length) v = m_timingEclair[tps];
            // Adds Rnd()/10 - 0.05 as flicker, then clamps the result to the range 0 to 1.
            v += modConst.Rnd() / 10 - 0.05f;
            if (v < 0) v = 0;
            if (v > 1) v = 1;
            RenderObject.RenderObj.drawLogo(v);

            // The first splash frame starts the 5-second splash timer that Update checks.
            if (m_timeOfSplashShow.CompareTo(DATE_DEFAUT) == 0)
            {
                m_timeOfSplashShow = DateTime.Now;
            }

            EndDrawAlphaBlend();
            base.Draw(gameTime);
            m_firstBackGroundShown = true;
            return;
        }


        //Dessin du jeu normal
        //**************************************************

        GraphicsDevice.Clear(new Microsoft.Xna.Framework.Graphics.Color(128, 128, 128,255));

       Stopwatch gameDrawCpuTimer = new Stopwatch();
       gameDrawCpuTimer.Start();
        m_gameVB.Draw();
        gameDrawCpuTimer.Stop();
        // Every draw duration is appended to test, but only draws over 16 ms update stw_draw and
        // drawCount.
        test.Add((int)(gameDrawCpuTimer.ElapsedMilliseconds));
        if ((gameDrawCpuTimer.ElapsedMilliseconds) > 16)
        {
            stw_draw = gameDrawCpuTimer.ElapsedMilliseconds;
            drawCount++;   
        }



        base.Draw(gameTime);
    }

    List<int> test = new List<int>();

   

    /// <summary>
    /// True when no device was chosen or the chosen one is disconnected.
    /// </summary>
    public static bool problemWithStorageDeviceDetected()
    {
        return m_storageDevice == null || !m_storageDevice.IsConnected;
    }

    /// <summary>
    /// The effect is begun inside the sprite batch, and EndDrawAlphaBlend ends them in reverse
    /// order.
    /// </summary>
    public void BeginDrawAlphaBlend()
    {
        spriteBatch.Begin(SpriteBlendMode.AlphaBlend);

        alphaBlendShader.Begin();
    }

    public void EndDrawAlphaBlend()
    {
        alphaBlendShader.End();
        spriteBatch.End();
    }

    public void BeginShaderAlphaBlend()
    {
        alphaBlendShader.CurrentTechnique.Passes[0].Begin();
    }

    public void EndShaderAlphaBlend()
    {
        alphaBlendShader.CurrentTechnique.Passes[0].End();
    }

    /// <summary>
    /// Same pairing as the alpha-blend helpers, using the lightning effect.
    /// </summary>
    public void BeginDrawLightning()
    {
        spriteBatch.Begin(SpriteBlendMode.AlphaBlend);

        lightningShader.Begin();
    }

    public void EndDrawLightning()
    {
        lightningShader.End();
        spriteBatch.End();
    }

    public void BeginShaderLightning()
    {
        lightningShader.CurrentTechnique.Passes[0].Begin();
    }

    public void EndShaderLightning()
    {
        lightningShader.CurrentTechnique.Passes[0].End();
    }

    public SpriteBatch SB()
    {
        return spriteBatch;
    }
}
