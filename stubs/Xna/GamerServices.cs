// Stand-in for the XNA Framework 3.1 runtime, written for this project: the gamer services
// namespace. The title runs in trial mode unless a test sets Guide.SimulateTrialMode to false; no
// gamer is signed in, so nothing can be bought. A message box is printed to standard output and
// answered by the next input line (see Input.cs): a number picks that button (0-based), anything
// else cancels it. The storage device selector completes at once (see Storage.cs).
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        Alert = 1
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public abstract class Gamer
    {
        static readonly SignedInGamerCollection s_signedInGamers = new SignedInGamerCollection();

        internal Gamer()
        {
        }

        public static SignedInGamerCollection SignedInGamers { get { return s_signedInGamers; } }
    }

    /// <summary>Exists for the callers' sake; the stand-in never signs a gamer in.</summary>
    public sealed class SignedInGamer : Gamer
    {
        internal SignedInGamer()
        {
            Privileges = new GamerPrivileges();
        }

        public bool IsSignedInToLive { get { return false; } }
        public GamerPrivileges Privileges { get; private set; }
    }

    public sealed class GamerPrivileges
    {
        internal GamerPrivileges()
        {
        }

        public bool AllowPurchaseContent { get { return false; } }
    }

    public sealed class SignedInGamerCollection
    {
        internal SignedInGamerCollection()
        {
        }

        /// <summary>No gamer is signed in on any controller.</summary>
        public SignedInGamer this[PlayerIndex index] { get { return null; } }
    }

    public static class Guide
    {
        static readonly object s_sync = new object();
        static bool s_simulateTrialMode = true;
        static MessageBoxResult s_openBox;

        /// <summary>Test hook as in XNA: the title is in trial mode while this is true (the default).</summary>
        public static bool SimulateTrialMode
        {
            get { lock (s_sync) { return s_simulateTrialMode; } }
            set { lock (s_sync) { s_simulateTrialMode = value; } }
        }

        public static bool IsTrialMode { get { return SimulateTrialMode; } }

        /// <summary>True while a message box waits for its answer.</summary>
        public static bool IsVisible { get { lock (s_sync) { return s_openBox != null; } } }

        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            var box = new MessageBoxResult(new List<string>(buttons));
            lock (s_sync)
            {
                if (s_openBox != null) throw new InvalidOperationException("The Guide is already visible.");
                s_openBox = box;
            }

            var output = new System.Text.StringBuilder();
            output.Append("--- message box: ").Append(title).Append('\n');
            output.Append(text).Append('\n');
            for (int i = 0; i < box.Buttons.Count; i++)
            {
                output.Append('[').Append(i).Append("] ").Append(box.Buttons[i]).Append('\n');
            }
            lock (Console.Out)
            {
                Console.Out.Write(output.ToString());
                Console.Out.Flush();
            }
            return box;
        }

        /// <summary>The chosen button's index, or null when the box was cancelled. Waits until answered.</summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            var box = (MessageBoxResult)result;
            box.AsyncWaitHandle.WaitOne();
            return box.Answer;
        }

        /// <summary>Called with the next input line while a box is visible.</summary>
        internal static void AnswerMessageBox(string line)
        {
            MessageBoxResult box;
            lock (s_sync)
            {
                box = s_openBox;
            }
            if (box == null) return;

            int index;
            int? answer = null;
            if (int.TryParse(line.Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out index)
                && index < box.Buttons.Count)
            {
                answer = index;
            }
            lock (Console.Out)
            {
                Console.Out.Write(answer.HasValue
                    ? "--- message box answered: [" + answer.Value + "] " + box.Buttons[answer.Value] + "\n"
                    : "--- message box cancelled\n");
                Console.Out.Flush();
            }
            // Completed before the Guide hides, so a reader never sees it hidden but not completed.
            box.Complete(answer);
            lock (s_sync)
            {
                if (s_openBox == box) s_openBox = null;
            }
        }

        /// <summary>
        /// Purchases never happen here (no gamer is signed in): the request is printed and the
        /// title stays in trial mode.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            lock (Console.Out)
            {
                Console.Out.Write("--- marketplace requested by player " + player + "\n");
                Console.Out.Flush();
            }
        }

        /// <summary>Completes at once.</summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            if (IsVisible) throw new InvalidOperationException("The Guide is already visible.");
            return new CompletedResult();
        }

        /// <summary>The device when the folder "Storage" exists in the working directory, else null (cancelled).</summary>
        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            var device = new StorageDevice();
            return device.IsConnected ? device : null;
        }

        sealed class CompletedResult : IAsyncResult
        {
            readonly ManualResetEvent m_done = new ManualResetEvent(true);

            public object AsyncState { get { return null; } }
            public WaitHandle AsyncWaitHandle { get { return m_done; } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }

        sealed class MessageBoxResult : IAsyncResult
        {
            readonly ManualResetEvent m_done = new ManualResetEvent(false);
            volatile bool m_completed;

            public MessageBoxResult(List<string> buttons)
            {
                Buttons = buttons;
            }

            public List<string> Buttons { get; private set; }
            public int? Answer { get; private set; }

            public object AsyncState { get { return null; } }
            public WaitHandle AsyncWaitHandle { get { return m_done; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return m_completed; } }

            public void Complete(int? answer)
            {
                Answer = answer;
                m_completed = true;
                m_done.Set();
            }
        }
    }
}
