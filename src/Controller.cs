/*
 * Wraps one XNA gamepad behind a lazily created shared instance, caching the current and previous
 * state so fresh presses can be told apart from held buttons.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

public class Controller {
    public static Controller GP1 {
        get {
            if(m_gamePad1 == null) {
                m_gamePad1 = new Controller();
            }
            return m_gamePad1;
        }
    }
    public PlayerIndex m_activePlayerIndex;
    private static Controller m_gamePad1 = null;
    private const bool RUMBLE_ENABLED = true;
    private ushort m_motorSpeed;

    public static bool AutomaticallyPollState {
        get {
            return m_automaticallyPollState;
        }
        set {
            m_automaticallyPollState = value;
        }
    }
    private static bool m_automaticallyPollState = true;

    private long m_updCountAtLastPoll = -1;
    private GamePadState m_state;
    private GamePadState m_oldState;

    public Controller() {
    }

    /// <summary>
    /// Reads the pad at most once per game update, so many queries in one update share one state
    /// pair and fresh-press detection still works. Returns whether the pad is connected.
    /// </summary>
    public bool PollState() {
        if(m_updCountAtLastPoll != RenderObject.GameXNA.updCount) {
            m_updCountAtLastPoll = RenderObject.GameXNA.updCount;
            m_oldState = m_state;
            m_state = GamePad.GetState(m_activePlayerIndex);
        }
        return m_state.IsConnected;
    }

    /// <summary>
    /// When automatic polling is off, callers must call PollState themselves, or the cached states
    /// stay as last read.
    /// </summary>
    private bool PollStateInternal() {
        return AutomaticallyPollState && PollState();
    }

    public bool IsConnected() {
        return PollState();
    }

    public ushort MotorSpeed {
        get {
            return m_motorSpeed;
        }
        set {
            m_motorSpeed = value;
            // Maps 0–65535 to 0–1 on both motors, e.g. 32768 gives about 0.5.
            GamePad.SetVibration(m_activePlayerIndex, value / 65535f, value / 65535f);
        }
    }

    public GamePadState State {
        get {
            PollStateInternal();
            return m_state;
        }
    }

    public bool IsButtonFreshlyPressed(Buttons buttonsToCheck) {
        PollStateInternal();
        return m_state.IsButtonDown(buttonsToCheck) && !m_oldState.IsButtonDown(buttonsToCheck);
    }

    public bool IsButtonPressed(Buttons buttonsToCheck) {
        PollStateInternal();
        return m_state.IsButtonDown(buttonsToCheck);
    }
}
