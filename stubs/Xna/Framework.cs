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
    }

    public class GameTime
    {
        public GameTime(TimeSpan totalRealTime, TimeSpan elapsedRealTime, TimeSpan totalGameTime, TimeSpan elapsedGameTime, bool isRunningSlowly)
        {
            TotalRealTime = totalRealTime;
            TotalGameTime = totalGameTime;
        }

        public TimeSpan TotalRealTime { get; private set; }
        public TimeSpan TotalGameTime { get; private set; }
    }

    public class GameComponent
    {
        public GameComponent(Game game)
        {
        }
    }

    /// <summary>Keeps nothing: the one component the game adds, the gamer services, has nothing to run here.</summary>
    public class GameComponentCollection
    {
        internal GameComponentCollection()
        {
        }

        public void Add(GameComponent item)
        {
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
        public GraphicsDeviceManager(Game game)
        {
        }

        public bool IsFullScreen { get; set; }
        public bool SynchronizeWithVerticalRetrace { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }

        /// <summary>The stand-in creates no device, so it has none to rank.</summary>
        protected virtual void RankDevices(List<GraphicsDeviceInformation> foundDevices)
        {
        }
    }

    /// <summary>
    /// The game loop. Run() calls Initialize (whose base calls LoadContent), then once per 1/60 s
    /// of real time: advances the pad input, Update, Draw, and prints the frame's strings if they
    /// changed; after Exit(), UnloadContent.
    /// </summary>
    public class Game : IDisposable
    {
        static readonly TimeSpan Step = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        /// <summary>Number of updates run by any game loop so far (sound lengths count in updates).</summary>
        internal static long s_updateCount;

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

            while (!m_exitRequested)
            {
                TimeSpan now = clock.Elapsed;
                if (now < next)
                {
                    Thread.Sleep(next - now);
                    now = clock.Elapsed;
                }
                next += Step;

                RunStep(now);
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
            RunStep(m_gameTotal + Step);
        }

        bool m_initialized;
        long m_frame;
        TimeSpan m_gameTotal = TimeSpan.Zero;

        void EnsureInitialized()
        {
            if (m_initialized) return;
            m_initialized = true;
            Initialize();
        }

        void RunStep(TimeSpan real)
        {
            m_gameTotal += Step;
            GameTime time = new GameTime(real, TimeSpan.Zero, m_gameTotal, TimeSpan.Zero, false);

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
