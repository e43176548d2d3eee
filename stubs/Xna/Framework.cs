// Stand-in for the XNA Framework 3.1 runtime, written for this project: the core namespace
// (game loop, game time, components, device manager, math types). It draws nothing; the loop
// runs Update and Draw 60 times a second in real time until Exit().
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public static class MathHelper
    {
        public const float Pi = (float)Math.PI;
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y);
        }

        /// <summary>Scales to length 1; a zero vector gives NaN components, as division by 0 does.</summary>
        public void Normalize()
        {
            float inverse = 1f / Length();
            X *= inverse;
            Y *= inverse;
        }

        public static Vector2 Multiply(Vector2 value1, float scaleFactor)
        {
            return new Vector2(value1.X * scaleFactor, value1.Y * scaleFactor);
        }

        public override string ToString()
        {
            return "{X:" + X + " Y:" + Y + "}";
        }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int Left { get { return X; } }
        public int Right { get { return X + Width; } }
        public int Top { get { return Y; } }
        public int Bottom { get { return Y + Height; } }

        public override string ToString()
        {
            return "{X:" + X + " Y:" + Y + " Width:" + Width + " Height:" + Height + "}";
        }
    }

    public class GameTime
    {
        public GameTime(TimeSpan totalRealTime, TimeSpan elapsedRealTime, TimeSpan totalGameTime, TimeSpan elapsedGameTime, bool isRunningSlowly)
        {
            TotalRealTime = totalRealTime;
            ElapsedRealTime = elapsedRealTime;
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
            IsRunningSlowly = isRunningSlowly;
        }

        public TimeSpan TotalRealTime { get; private set; }
        public TimeSpan ElapsedRealTime { get; private set; }
        public TimeSpan TotalGameTime { get; private set; }
        public TimeSpan ElapsedGameTime { get; private set; }
        public bool IsRunningSlowly { get; private set; }
    }

    public interface IGameComponent
    {
        void Initialize();
    }

    public class GameComponent : IGameComponent
    {
        public GameComponent(Game game)
        {
        }

        public virtual void Initialize()
        {
        }
    }

    public class GameComponentCollection
    {
        readonly List<IGameComponent> m_items = new List<IGameComponent>();

        internal GameComponentCollection()
        {
        }

        public void Add(IGameComponent item)
        {
            if (item == null) throw new ArgumentNullException("item");
            m_items.Add(item);
        }

        internal IGameComponent[] ToArray()
        {
            return m_items.ToArray();
        }
    }

    public class GraphicsDeviceInformation
    {
        public GraphicsDeviceInformation()
        {
            PresentationParameters = new PresentationParameters();
        }

        public PresentationParameters PresentationParameters { get; set; }
    }

    public class GraphicsDeviceManager
    {
        readonly Game m_game;

        public GraphicsDeviceManager(Game game)
        {
            if (game == null) throw new ArgumentNullException("game");
            m_game = game;
            game.m_graphicsManager = this;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
        }

        public bool IsFullScreen { get; set; }
        public bool SynchronizeWithVerticalRetrace { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }

        /// <summary>The stand-in offers one mode, the preferred back buffer size; ranking keeps it.</summary>
        protected virtual void RankDevices(List<GraphicsDeviceInformation> foundDevices)
        {
        }

        /// <summary>Called by Game.Run before Initialize.</summary>
        internal void CreateDevice()
        {
            var info = new GraphicsDeviceInformation();
            info.PresentationParameters.BackBufferWidth = PreferredBackBufferWidth;
            info.PresentationParameters.BackBufferHeight = PreferredBackBufferHeight;
            var found = new List<GraphicsDeviceInformation>();
            found.Add(info);
            RankDevices(found);
        }
    }

    /// <summary>
    /// The game loop. Run() calls Initialize (whose base initialises the components and calls
    /// LoadContent), then once per 1/60 s of real time: advances the pad input, Update, Draw, and
    /// prints the frame's strings if they changed; after Exit(), UnloadContent.
    /// </summary>
    public class Game : IDisposable
    {
        static readonly TimeSpan Step = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);
        static readonly TimeSpan MaxLag = TimeSpan.FromMilliseconds(250);

        /// <summary>Number of updates run by any game loop so far (sound lengths count in updates).</summary>
        internal static long s_updateCount;

        internal GraphicsDeviceManager m_graphicsManager;
        volatile bool m_exitRequested;

        public Game()
        {
            Content = new ContentManager();
            Components = new GameComponentCollection();
            GraphicsDevice = new GraphicsDevice();
            IsFixedTimeStep = true;
        }

        public ContentManager Content { get; private set; }
        public GameComponentCollection Components { get; private set; }
        public GraphicsDevice GraphicsDevice { get; private set; }
        public bool IsFixedTimeStep { get; set; }
        public bool IsMouseVisible { get; set; }

        public void Run()
        {
            GamePad.StartReadingConsole();
            EnsureInitialized();

            Stopwatch clock = Stopwatch.StartNew();
            TimeSpan next = TimeSpan.Zero;
            TimeSpan lastReal = TimeSpan.Zero;

            while (!m_exitRequested)
            {
                TimeSpan now = clock.Elapsed;
                if (now < next)
                {
                    Thread.Sleep(next - now);
                    now = clock.Elapsed;
                }
                bool slow = now - next > Step;
                // After a long stall the schedule restarts from now instead of rushing to catch up.
                if (now - next > MaxLag) next = now;
                next += Step;

                RunStep(now, now - lastReal, slow);
                lastReal = now;
            }

            UnloadContent();
        }

        /// <summary>
        /// One update and draw at once, a step of game and real time after the last one: lets a
        /// test drive the game without the real-time loop.
        /// </summary>
        public void RunOneFrame()
        {
            EnsureInitialized();
            RunStep(m_gameTotal + Step, Step, false);
        }

        /// <summary>Whether Exit was called.</summary>
        public bool ExitRequested { get { return m_exitRequested; } }

        bool m_initialized;
        long m_frame;
        TimeSpan m_gameTotal = TimeSpan.Zero;

        void EnsureInitialized()
        {
            if (m_initialized) return;
            m_initialized = true;
            if (m_graphicsManager != null) m_graphicsManager.CreateDevice();
            Initialize();
        }

        void RunStep(TimeSpan real, TimeSpan elapsedReal, bool slow)
        {
            m_gameTotal += Step;
            GameTime time = new GameTime(real, elapsedReal, m_gameTotal, Step, slow);

            GamePad.Advance();
            Update(time);
            Interlocked.Increment(ref s_updateCount);
            if (m_exitRequested) return;

            m_frame++;
            Draw(time);
            SpriteBatch.EndFrame(m_frame);
        }

        public void Exit()
        {
            m_exitRequested = true;
        }

        protected virtual void Initialize()
        {
            foreach (IGameComponent component in Components.ToArray())
            {
                component.Initialize();
            }
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        protected virtual void UnloadContent()
        {
        }

        protected virtual void Update(GameTime gameTime)
        {
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }

        public void Dispose()
        {
        }
    }
}
