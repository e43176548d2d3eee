// Stand-in for the XNA Framework 3.1 runtime, written for this project: the input namespace.
// Pad One is driven by lines of text (standard input, or GamePad.Feed); the other pads are not
// connected, the keyboard has nothing pressed and the mouse sits at (0, 0) with no button down.
//
// Line grammar (one line per input step, words separated by spaces or tabs, case-insensitive):
//   - '#' starts a comment; a line that is blank once the comment is removed is skipped;
//   - a button name of the Buttons enum (A, B, X, Y, Start, Back, LeftShoulder, RightShoulder,
//     LeftTrigger, RightTrigger, DPadUp, DPadDown, DPadLeft, DPadRight, LeftStick, RightStick,
//     LeftThumbstickUp/Down/Left/Right, RightThumbstickUp/Down/Left/Right) holds that button;
//   - LX=, LY=, RX=, RY= set the thumbsticks (-1..1, Y up); LT=, RT= set the triggers (0..1);
//   - a bare whole number is how many updates the line is held (default 1; 0 skips the line).
// Lines are used one after the other, one update at a time (Game.Run advances once before each
// Update); with none queued nothing is pressed. A stick past 0.5 also holds its thumbstick-
// direction button and a trigger past 0.5 its trigger button; a thumbstick-direction word pushes
// that stick fully that way and a trigger word pulls that trigger fully. While a Guide message box
// is visible the pad reads as released, and the next line to be used answers the box instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.Xna.Framework.GamerServices;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState
    {
        Released = 0,
        Pressed = 1
    }

    public enum KeyState
    {
        Up = 0,
        Down = 1
    }

    /// <summary>Keyboard key codes (Windows virtual-key numbers; the game compares them with ints).</summary>
    public enum Keys
    {
        Enter = 0x0D,
        Escape = 0x1B,
        Left = 0x25,
        Up = 0x26,
        Right = 0x27,
        Down = 0x28,
        A = 0x41,
        B = 0x42,
        K = 0x4B,
        L = 0x4C,
        M = 0x4D,
        R = 0x52,
        S = 0x53,
        T = 0x54,
        X = 0x58,
        Y = 0x59
    }

    [Flags]
    public enum Buttons
    {
        A = 1 << 0,
        B = 1 << 1,
        X = 1 << 2,
        Y = 1 << 3,
        Start = 1 << 4,
        Back = 1 << 5,
        LeftShoulder = 1 << 6,
        RightShoulder = 1 << 7,
        LeftTrigger = 1 << 8,
        RightTrigger = 1 << 9,
        DPadUp = 1 << 10,
        DPadDown = 1 << 11,
        DPadLeft = 1 << 12,
        DPadRight = 1 << 13,
        LeftStick = 1 << 14,
        RightStick = 1 << 15,
        LeftThumbstickUp = 1 << 16,
        LeftThumbstickDown = 1 << 17,
        LeftThumbstickLeft = 1 << 18,
        LeftThumbstickRight = 1 << 19,
        RightThumbstickUp = 1 << 20,
        RightThumbstickDown = 1 << 21,
        RightThumbstickLeft = 1 << 22,
        RightThumbstickRight = 1 << 23
    }

    public struct GamePadThumbSticks
    {
        readonly Vector2 m_left;
        readonly Vector2 m_right;

        internal GamePadThumbSticks(Vector2 left, Vector2 right)
        {
            m_left = left;
            m_right = right;
        }

        public Vector2 Left { get { return m_left; } }
        public Vector2 Right { get { return m_right; } }
    }

    public struct GamePadTriggers
    {
        readonly float m_left;
        readonly float m_right;

        internal GamePadTriggers(float left, float right)
        {
            m_left = left;
            m_right = right;
        }

        public float Left { get { return m_left; } }
        public float Right { get { return m_right; } }
    }

    public struct GamePadState
    {
        readonly bool m_connected;
        readonly Buttons m_buttons;
        readonly GamePadThumbSticks m_sticks;
        readonly GamePadTriggers m_triggers;

        internal GamePadState(bool connected, Buttons buttons, GamePadThumbSticks sticks, GamePadTriggers triggers)
        {
            m_connected = connected;
            m_buttons = buttons;
            m_sticks = sticks;
            m_triggers = triggers;
        }

        public bool IsConnected { get { return m_connected; } }
        public GamePadThumbSticks ThumbSticks { get { return m_sticks; } }
        public GamePadTriggers Triggers { get { return m_triggers; } }

        /// <summary>True when every button in the given set is held.</summary>
        public bool IsButtonDown(Buttons button)
        {
            return button != 0 && (m_buttons & button) == button;
        }
    }

    public static class GamePad
    {
        const float Threshold = 0.5f;

        static readonly object s_sync = new object();
        static readonly Queue<string> s_lines = new Queue<string>();
        static readonly GamePadState s_idle = new GamePadState(true, 0, new GamePadThumbSticks(), new GamePadTriggers());
        static GamePadState s_current = s_idle;
        static int s_remaining;
        static bool s_readingConsole;

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            if (playerIndex != PlayerIndex.One) return new GamePadState();
            if (Guide.IsVisible) return s_idle;
            lock (s_sync)
            {
                return s_current;
            }
        }

        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            return true;
        }

        /// <summary>
        /// Test hook: queues one input line for pad One, exactly as if it had been read from
        /// standard input. Comments are removed; blank lines are dropped.
        /// </summary>
        public static void Feed(string line)
        {
            int hash = line.IndexOf('#');
            if (hash >= 0) line = line.Substring(0, hash);
            line = line.Trim();
            if (line.Length == 0) return;
            lock (s_sync)
            {
                s_lines.Enqueue(line);
            }
        }

        /// <summary>
        /// Moves pad One to its next input step. The game loop calls it once before each Update.
        /// </summary>
        internal static void Advance()
        {
            string answer = null;
            lock (s_sync)
            {
                if (s_remaining > 0) s_remaining--;
                if (s_remaining > 0) return;
                s_current = s_idle;
                while (s_lines.Count > 0)
                {
                    string line = s_lines.Dequeue();
                    if (Guide.IsVisible)
                    {
                        answer = line;
                        break;
                    }
                    int count;
                    GamePadState state = Parse(line, out count);
                    if (count <= 0) continue;
                    s_current = state;
                    s_remaining = count;
                    break;
                }
            }
            if (answer != null) Guide.AnswerMessageBox(answer);
        }

        /// <summary>Starts (once) the background thread that feeds standard input lines; it stops at end of input.</summary>
        internal static void StartReadingConsole()
        {
            lock (s_sync)
            {
                if (s_readingConsole) return;
                s_readingConsole = true;
            }
            var reader = new Thread(ReadConsole);
            reader.IsBackground = true;
            reader.Name = "pad input reader";
            reader.Start();
        }

        static void ReadConsole()
        {
            try
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    Feed(line);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("pad input: standard input unreadable: " + e.Message);
            }
        }

        static GamePadState Parse(string line, out int count)
        {
            count = 1;
            Buttons buttons = 0;
            float lx = 0, ly = 0, rx = 0, ry = 0, lt = 0, rt = 0;
            foreach (string word in line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int number;
                if (int.TryParse(word, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                {
                    count = number;
                    continue;
                }
                int eq = word.IndexOf('=');
                if (eq > 0)
                {
                    string axis = word.Substring(0, eq).ToUpperInvariant();
                    float value;
                    if (float.TryParse(word.Substring(eq + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        if (axis == "LX") { lx = Clamp(value, -1, 1); continue; }
                        if (axis == "LY") { ly = Clamp(value, -1, 1); continue; }
                        if (axis == "RX") { rx = Clamp(value, -1, 1); continue; }
                        if (axis == "RY") { ry = Clamp(value, -1, 1); continue; }
                        if (axis == "LT") { lt = Clamp(value, 0, 1); continue; }
                        if (axis == "RT") { rt = Clamp(value, 0, 1); continue; }
                    }
                }
                else
                {
                    Buttons button;
                    if (Enum.TryParse(word, true, out button) && Enum.IsDefined(typeof(Buttons), button))
                    {
                        buttons |= button;
                        continue;
                    }
                }
                Console.Error.WriteLine("pad input: ignored '" + word + "' in line '" + line + "'");
            }

            // Direction and trigger words move the sticks and triggers fully.
            if ((buttons & Buttons.LeftThumbstickUp) != 0) ly = 1;
            if ((buttons & Buttons.LeftThumbstickDown) != 0) ly = -1;
            if ((buttons & Buttons.LeftThumbstickRight) != 0) lx = 1;
            if ((buttons & Buttons.LeftThumbstickLeft) != 0) lx = -1;
            if ((buttons & Buttons.RightThumbstickUp) != 0) ry = 1;
            if ((buttons & Buttons.RightThumbstickDown) != 0) ry = -1;
            if ((buttons & Buttons.RightThumbstickRight) != 0) rx = 1;
            if ((buttons & Buttons.RightThumbstickLeft) != 0) rx = -1;
            if ((buttons & Buttons.LeftTrigger) != 0) lt = 1;
            if ((buttons & Buttons.RightTrigger) != 0) rt = 1;

            // Sticks and triggers past the threshold hold the matching buttons.
            if (ly > Threshold) buttons |= Buttons.LeftThumbstickUp;
            if (ly < -Threshold) buttons |= Buttons.LeftThumbstickDown;
            if (lx > Threshold) buttons |= Buttons.LeftThumbstickRight;
            if (lx < -Threshold) buttons |= Buttons.LeftThumbstickLeft;
            if (ry > Threshold) buttons |= Buttons.RightThumbstickUp;
            if (ry < -Threshold) buttons |= Buttons.RightThumbstickDown;
            if (rx > Threshold) buttons |= Buttons.RightThumbstickRight;
            if (rx < -Threshold) buttons |= Buttons.RightThumbstickLeft;
            if (lt > Threshold) buttons |= Buttons.LeftTrigger;
            if (rt > Threshold) buttons |= Buttons.RightTrigger;

            return new GamePadState(true, buttons,
                new GamePadThumbSticks(new Vector2(lx, ly), new Vector2(rx, ry)),
                new GamePadTriggers(lt, rt));
        }

        static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }

    public struct KeyboardState
    {
        public KeyState this[Keys key] { get { return KeyState.Up; } }

        public Keys[] GetPressedKeys()
        {
            return new Keys[0];
        }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState()
        {
            return new KeyboardState();
        }
    }

    public struct MouseState
    {
        public int X { get { return 0; } }
        public int Y { get { return 0; } }
        public ButtonState LeftButton { get { return ButtonState.Released; } }
        public ButtonState RightButton { get { return ButtonState.Released; } }
    }

    public static class Mouse
    {
        public static MouseState GetState()
        {
            return new MouseState();
        }
    }
}
