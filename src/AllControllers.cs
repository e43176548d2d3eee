using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

    /// <summary>
    /// Defines all controllers
    /// </summary>
    public class AllControllers
    {
        /// <summary>
        /// Whether or not to use the video game controller vibration
        /// </summary>
        private const bool RUMBLE_ENABLED = false;


        /// <summary>
        /// Current Game pad
        /// </summary>
        private static AllControllers m_gpAll;
        /// <summary>
        /// Player index that was asserted
        /// </summary>
        public PlayerIndex m_respForKPEqTrue;

        /// <summary>
        /// Motor speed
        /// </summary>
        private ushort m_motorSpeed;


        // State variable
        /// <summary>
        /// State of controller 1
        /// </summary>
        private GamePadState m_state1, m_state2, m_state3, m_state4;
        /// <summary>
        /// The old state of controller 1
        /// </summary>
        private GamePadState m_oldState1, m_oldState2, m_oldState3, m_oldState4;

        /// <summary>
        /// Gets the GPA ll.
        /// </summary>
        /// <value>
        /// The GPA ll.
        /// </value>
        public static AllControllers GPALL
        {
            get
            {
                // Lazy singleton. It is not thread-safe, so it must be created from the game
                // thread.
                if (m_gpAll == null)
                    m_gpAll = new AllControllers();
                return m_gpAll;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [automatically poll state].
        /// </summary>
        /// <value>
        /// <c>true</c> if [automatically poll state]; otherwise, <c>false</c>.
        /// </value>
        public static bool AutomaticallyPollState
        {
            get { return m_automaticallyPollState; }
            set { m_automaticallyPollState = value; }
        }

        /// <summary>
        /// The update count at the last poll, see RenderObject.GameXNA updCount.
        /// </summary>
        private long m_updCountAtLastPoll = -1;
        // Avoids polling the gamepads more than once per update

        /// <summary>
        /// Logs the state of the gamepad. To be called once per tick, presumably from the GameXNA, and only called once.
        /// </summary>
        /// <returns>
        /// True if a controller was kind enough to answer our dispatch.
        /// </returns>
        public bool PollState()
        {
            // Polls at most once per update count. A second call in the same update keeps the
            // previous states, so "freshly pressed" detection stays valid.
            if (m_updCountAtLastPoll != RenderObject.GameXNA.updCount)
            {
                m_updCountAtLastPoll = RenderObject.GameXNA.updCount;
                m_oldState1 = m_state1;
                m_oldState2 = m_state2;
                m_oldState3 = m_state3;
                m_oldState4 = m_state4;
                m_state1 = GamePad.GetState(PlayerIndex.One);
                m_state2 = GamePad.GetState(PlayerIndex.Two);
                m_state3 = GamePad.GetState(PlayerIndex.Three);
                m_state4 = GamePad.GetState(PlayerIndex.Four);
            }
            // The return value reflects the latest states, even when no new poll happened.
            return m_state1.IsConnected || m_state2.IsConnected ||
                m_state3.IsConnected || m_state4.IsConnected;
        }

        /// <summary>
        /// Logs the state of the gamepad. To be called once per tick, presumably from the GameXNA, and only called once.
        /// if the static flag to do so is set. So it if has logged once this pass, it does nothing.
        /// </summary>
        /// <returns>
        /// True if a controller was kind enough to answer our dispatch.
        /// </returns>
        private bool PollStateInternal()
        {
            // When automatic polling is off, the caller must call PollState itself, or the states
            // go stale.
            if (AutomaticallyPollState)
                return PollState();
            return false;
        }
        /// <summary>
        /// Determines whether this controler object is connected.
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return PollState();
        }

        /// <summary>
        /// Determines whether [is button freshly pressed].
        /// </summary>
        /// <param name="buttonsToCheck">The buttons to check.</param>
        /// <returns></returns>
        public bool IsButtonFreshlyPressed(Buttons buttonsToCheck)
        {
            PollStateInternal();
            // Pads are checked in order 1 to 4, and the first match becomes the active player. A
            // press on two pads reports only the lowest one.
            if (m_state1.IsButtonDown(buttonsToCheck) && !m_oldState1.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.One;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.One;
                return true;
            }
            if (m_state2.IsButtonDown(buttonsToCheck) && !m_oldState2.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Two;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (m_state3.IsButtonDown(buttonsToCheck) && !m_oldState3.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Three;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (m_state4.IsButtonDown(buttonsToCheck) && !m_oldState4.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Four;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Four;
                return true;
            }
            else
                return false;


        }

        /// <summary>
        /// Determines whether [is button pressed] [the specified buttons to check].
        /// </summary>
        /// <param name="buttonsToCheck">The buttons to check.</param>
        /// <returns></returns>
        public bool IsButtonPressed(Buttons buttonsToCheck)
        {
            PollStateInternal();
            // Same priority order as IsButtonFreshlyPressed, but a button held down counts as
            // well.
            if (m_state1.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.One;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.One;
                return true;
            }
            if (m_state2.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Two;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Two;
                return true;
            }
            if (m_state3.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Three;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Three;
                return true;
            }
            if (m_state4.IsButtonDown(buttonsToCheck))
            {
                m_respForKPEqTrue = PlayerIndex.Four;
                Controller.GP1.m_activePlayerIndex = PlayerIndex.Four;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The automatically poll state
        /// </summary>
        private static bool m_automaticallyPollState = true;
    }
