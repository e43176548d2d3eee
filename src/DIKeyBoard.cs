/*
 * Presents the keyboard, the first gamepad (Controller.GP1) and the mouse through the
 * KeyBoardReader interface. Poll refreshes the pad state and takes a fresh keyboard snapshot, and
 * every keyboard query reads that snapshot, so Poll has to run before the queries of each frame.
 * Keypress and FreshKeyPress first test the keyboard key, then map a fixed set of key codes to pad
 * buttons. hasAKeyPressed accepts input from any of the three devices. The movement and shooting
 * getters return fixed values, apart from the boomerang query.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

	public class DIKeyBoard : KeyBoardReader
	{

		/// <summary>
		/// Filled when the object is built, so queries made before the first Poll still read a real
		/// snapshot.
		/// </summary>
		KeyboardState KeyboardState = Keyboard.GetState();

		public DIKeyBoard()
		{
		}

		/// <summary>
		/// Reports GP1's active player index even when the last press came from the keyboard.
		/// </summary>
		public PlayerIndex getPlayerIndexResponsibleForLastKeyPressEqualTrue()
		{
			return Controller.GP1.m_activePlayerIndex;
		}

		public bool Poll()
		{
			Controller.GP1.PollState();
			KeyboardState = Keyboard.GetState();
			return true;
		}
	
		/// <summary>
		/// Checks in order: any keyboard key, then any of the listed pad buttons, then the left or
		/// right mouse button. The first hit returns true.
		/// </summary>
		public bool hasAKeyPressed()
		{
			var keyList = getPressedKeys();
			// getPressedKeys yields null when the snapshot read throws, so null is treated as no
			// key.
			if (keyList != null)
				if(keyList.Length>0)
					return true;
			if (Controller.GP1.IsButtonPressed(Buttons.A)
				|| Controller.GP1.IsButtonPressed(Buttons.B)
				|| Controller.GP1.IsButtonPressed(Buttons.Back)
				|| Controller.GP1.IsButtonPressed(Buttons.DPadDown)
				|| Controller.GP1.IsButtonPressed(Buttons.DPadLeft)
				|| Controller.GP1.IsButtonPressed(Buttons.DPadRight)
				|| Controller.GP1.IsButtonPressed(Buttons.DPadUp)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftShoulder)
				|| Controller.GP1.IsButtonPressed(Buttons.RightShoulder)
				|| Controller.GP1.IsButtonPressed(Buttons.Start)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftTrigger)
				|| Controller.GP1.IsButtonPressed(Buttons.RightTrigger)
				|| Controller.GP1.IsButtonPressed(Buttons.RightStick)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftStick)
				|| Controller.GP1.IsButtonPressed(Buttons.X)
				|| Controller.GP1.IsButtonPressed(Buttons.Y)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickDown)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickLeft)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickUp)
				|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickRight)
				|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickDown)
				|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickLeft)
				|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickUp)
				|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickRight)
			)
				return true;

			MouseState ms = Mouse.GetState();
			if (ms.LeftButton == ButtonState.Pressed || Mouse.GetState().RightButton == ButtonState.Pressed)
				return true;
			return false;
		}

		/// <summary>
		/// Returns the keys held in the last polled snapshot, or null if that read throws.
		/// </summary>
		public Keys[] getPressedKeys()
		{
			try
			{
				return KeyboardState.GetPressedKeys();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The keyboard side tests for a held key in the snapshot. Only the pad side asks GP1
		/// whether the button went down this frame.
		/// </summary>
		public bool FreshKeyPress(int Key)
		{
			if (KeyboardState[(Keys)Key] == KeyState.Down)
				return true;

			// Each of the codes 0x25 to 0x28 maps to one direction on the D-pad and on both
			// thumbsticks, so any of the three counts.
			if (Key == 0x26)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.DPadUp)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftThumbstickUp)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.RightThumbstickUp)
				;
			if (Key == 0x28)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.DPadDown)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftThumbstickDown)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.RightThumbstickDown)
				;
			if (Key == 0x27)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.DPadRight)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftThumbstickRight)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.RightThumbstickRight)
				;
			if (Key == 0x25)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.DPadLeft)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftThumbstickLeft)
					|| Controller.GP1.IsButtonFreshlyPressed(Buttons.RightThumbstickLeft)
				;
			// Both Enter and A map to pad button A. L, M, R and S map to the shoulders and
			// triggers, T to Start and K to Back.
			if (Key == (int)Keys.Enter)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.A);
			if (Key == (int)Keys.B)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.B);
			if (Key == (int)Keys.A)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.A);
			if (Key == (int)Keys.X)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.X);
			if (Key == (int)Keys.Y)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.Y);
			if (Key == (int)Keys.L)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftShoulder);
			if (Key == (int)Keys.M)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.LeftTrigger);
			if (Key == (int)Keys.R)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.RightShoulder);
			if (Key == (int)Keys.S)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.RightTrigger);
			if (Key == (int)Keys.T)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.Start);
			if (Key == (int)Keys.K)
				return Controller.GP1.IsButtonFreshlyPressed(Buttons.Back);

			// Any other code with no keyboard hit returns false.
			return false;
		}

		/// <summary>
		/// Same mapping as FreshKeyPress, except that here a pad button only needs to be held.
		/// </summary>
		public bool Keypress(int Key)
		{
			if (KeyboardState[(Keys)Key] == KeyState.Down)
				return true; 

			if (Key == 0x26)
				return Controller.GP1.IsButtonPressed(Buttons.DPadUp)
					|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickUp)
					|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickUp)
				;
			if (Key == 0x28)
				return Controller.GP1.IsButtonPressed(Buttons.DPadDown)
					|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickDown)
					|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickDown)
				;
			if (Key == 0x27)
				return Controller.GP1.IsButtonPressed(Buttons.DPadRight)
					|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickRight)
					|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickRight)
				;
			if (Key == 0x25)
				return Controller.GP1.IsButtonPressed(Buttons.DPadLeft)
					|| Controller.GP1.IsButtonPressed(Buttons.LeftThumbstickLeft)
					|| Controller.GP1.IsButtonPressed(Buttons.RightThumbstickLeft)
				;
			if (Key == (int)Keys.Enter)
				return Controller.GP1.IsButtonPressed(Buttons.A);
			if (Key == (int)Keys.B)
				return Controller.GP1.IsButtonPressed(Buttons.B);
			if (Key == (int)Keys.A)
				return Controller.GP1.IsButtonPressed(Buttons.A);
			if (Key == (int)Keys.X)
				return Controller.GP1.IsButtonPressed(Buttons.X);
			if (Key == (int)Keys.Y)
				return Controller.GP1.IsButtonPressed(Buttons.Y);
			if (Key == (int)Keys.L)
				return Controller.GP1.IsButtonPressed(Buttons.LeftShoulder);
			if (Key == (int)Keys.M)
				return Controller.GP1.IsButtonPressed(Buttons.LeftTrigger);
			if (Key == (int)Keys.R)
				return Controller.GP1.IsButtonPressed(Buttons.RightShoulder);
			if (Key == (int)Keys.S)
				return Controller.GP1.IsButtonPressed(Buttons.RightTrigger);
			if (Key == (int)Keys.T)
				return Controller.GP1.IsButtonPressed(Buttons.Start);
			if (Key == (int)Keys.K)
				return Controller.GP1.IsButtonPressed(Buttons.Back);

			return false;
		}

		/// <summary>
		/// Fixed answers: always moving at full percentage, angle 0, never shooting, no mouse.
		/// </summary>
		public bool getIsMoving()
		{
			return true;
		}

		public bool getIsShooting()
		{
			return false;
		}

		public float getMoveRad()
		{
			return 0;
		}

		public float getShootRad()
		{
			return 0;
		}

		public float getMovePercentage()
		{
			return 1f;
		}

		public bool UsesMouse()
		{
			return false;
		}

		/// <summary>
		/// True when either analog trigger reads above zero, otherwise falls back to key code 0x20
		/// through Keypress.
		/// </summary>
		public bool getIsShootingBoomerang()
		{
			var ctrlState = Controller.GP1.State;
			GamePadTriggers triggers = ctrlState.Triggers;
			if (triggers.Left > 0 || Controller.GP1.State.Triggers.Right > 0)
			{
				return true;
			}
			return Keypress(0x20);
		}

	}
