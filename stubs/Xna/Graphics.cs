// Stand-in for the XNA Framework 3.1 runtime, written for this project: the graphics namespace.
// Nothing is drawn. SpriteBatch.DrawString records the strings of each frame, and the game loop
// prints a frame's strings to standard output whenever they differ from the last printed ones.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Graphics
{
    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        public static Color Black { get { return new Color(0, 0, 0, 255); } }
        public static Color Blue { get { return new Color(0, 0, 255, 255); } }
        public static Color DarkGreen { get { return new Color(0, 100, 0, 255); } }
        public static Color DarkRed { get { return new Color(139, 0, 0, 255); } }
        public static Color Gray { get { return new Color(128, 128, 128, 255); } }
        public static Color LightBlue { get { return new Color(173, 216, 230, 255); } }
        public static Color Navy { get { return new Color(0, 0, 128, 255); } }
        public static Color Red { get { return new Color(255, 0, 0, 255); } }
        public static Color White { get { return new Color(255, 255, 255, 255); } }
    }

    public enum SpriteBlendMode
    {
        AlphaBlend = 1
    }

    [Flags]
    public enum SpriteEffects
    {
        None = 0,
        FlipHorizontally = 1,
        FlipVertically = 2
    }

    public enum SurfaceFormat
    {
        Color = 1
    }

    public enum TextureUsage
    {
        None = 0
    }

    public class GraphicsAdapter
    {
        static readonly GraphicsAdapter s_default = new GraphicsAdapter();

        GraphicsAdapter()
        {
        }

        public static GraphicsAdapter DefaultAdapter { get { return s_default; } }

        public bool IsWideScreen { get { return true; } }
    }

    public class PresentationParameters
    {
        public int BackBufferWidth { get; set; }
        public int BackBufferHeight { get; set; }
    }

    public class GraphicsDevice
    {
        internal GraphicsDevice()
        {
        }

        public void Clear(Color color)
        {
        }
    }

    public class Texture2D
    {
        public Texture2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, TextureUsage usage, SurfaceFormat format)
        {
        }

        /// <summary>A texture loaded by the ContentManager (a blank placeholder).</summary>
        internal Texture2D()
        {
        }

        public void SetData<T>(T[] data) where T : struct
        {
        }
    }

    public class SpriteFont
    {
        readonly float m_size;

        internal SpriteFont(float size)
        {
            m_size = size;
        }

        /// <summary>
        /// A plausible size from the font's point size: width = characters of the longest line *
        /// Size * 0.6, height = number of lines * Size * 1.25.
        /// </summary>
        public Vector2 MeasureString(string text)
        {
            if (text.Length == 0) return new Vector2(0, 0);
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            int longest = 0;
            foreach (string line in lines)
            {
                if (line.Length > longest) longest = line.Length;
            }
            return new Vector2(longest * m_size * 0.6f, lines.Length * m_size * 1.25f);
        }
    }

    public sealed class EffectPass
    {
        internal EffectPass()
        {
        }

        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public sealed class EffectPassCollection
    {
        readonly EffectPass[] m_passes;

        internal EffectPassCollection(EffectPass[] passes)
        {
            m_passes = passes;
        }

        public EffectPass this[int index] { get { return m_passes[index]; } }
    }

    public sealed class EffectTechnique
    {
        internal EffectTechnique()
        {
            Passes = new EffectPassCollection(new EffectPass[] { new EffectPass() });
        }

        public EffectPassCollection Passes { get; private set; }
    }

    /// <summary>A loaded effect: one technique with one pass; Begin and End do nothing.</summary>
    public class Effect
    {
        internal Effect()
        {
            CurrentTechnique = new EffectTechnique();
        }

        public EffectTechnique CurrentTechnique { get; private set; }

        public void Begin()
        {
        }

        public void End()
        {
        }
    }

    public class SpriteBatch
    {
        static readonly object s_frameLock = new object();
        static List<string> s_currentFrame = new List<string>();
        static string[] s_lastPrinted = new string[0];
        static string[] s_lastFrame = new string[0];

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
        }

        /// <summary>
        /// Test hook: the strings drawn in the last finished frame of the game loop, in drawing
        /// order; the same text drawn several times in a row (outlined text) is kept once.
        /// </summary>
        public static string[] LastFrameStrings
        {
            get
            {
                lock (s_frameLock)
                {
                    return (string[])s_lastFrame.Clone();
                }
            }
        }

        public void Begin(SpriteBlendMode blendMode)
        {
        }

        public void End()
        {
        }

        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
        {
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            lock (s_frameLock)
            {
                int count = s_currentFrame.Count;
                if (count > 0 && s_currentFrame[count - 1] == text) return;
                s_currentFrame.Add(text);
            }
        }

        /// <summary>
        /// Called by Game.Run after each Draw: keeps the frame's strings and, when they differ from
        /// the last printed list, prints "--- frame N" and then the strings, one a line (line
        /// breaks inside a string are written as \n).
        /// </summary>
        internal static void EndFrame(long frameNumber)
        {
            string[] strings;
            lock (s_frameLock)
            {
                strings = s_currentFrame.ToArray();
                s_currentFrame.Clear();
                s_lastFrame = strings;
                if (SameStrings(strings, s_lastPrinted)) return;
                s_lastPrinted = strings;
            }

            var output = new System.Text.StringBuilder();
            output.Append("--- frame ").Append(frameNumber).Append('\n');
            foreach (string s in strings)
            {
                output.Append(s.Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n")).Append('\n');
            }
            lock (Console.Out)
            {
                Console.Out.Write(output.ToString());
                Console.Out.Flush();
            }
        }

        static bool SameStrings(string[] a, string[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }
    }
}
