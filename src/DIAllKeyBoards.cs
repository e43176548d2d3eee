/*
 * Answers keyboard-style input queries for KeyBoardReader by merging the keyboard, the shared
 * gamepad aggregate AllControllers.GPALL and, in hasAKeyPressed, the mouse. Poll refreshes both
 * GPALL and the stored keyboard snapshot, so it has to run once per update before any query;
 * otherwise Keypress, FreshKeypress and getPressedKeys read the previous snapshot. Each key query
 * tests the keyboard first and falls back to a fixed key-to-button mapping only when that key is
 * up. The movement and aiming members return constant values.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

public class DIAllKeyBoards : KeyBoardReader
{
    private PlayerIndex m_resp;
	/// <summary>
	/// Keyboard snapshot taken when the object is built and replaced only by Poll; every keyboard
	/// test in this class reads it rather than the live device.
	/// </summary>
	private KeyboardState KeyboardState = Keyboard.GetState();
	  
	public DIAllKeyBoards() 
	{ 
		  
	}

	/// <summary>
	/// Passes through the player index held in GPALL's m_respForKPEqTrue; no keyboard or mouse
	/// state in this class feeds into it.
	/// </summary>
	public PlayerIndex getPlayerIndexResponsibleForLastKeyPressEqualTrue()
	{
	    return AllControllers.GPALL.m_respForKPEqTrue;
	}
	
	/// <summary>
	/// Refreshes the gamepad state and reads the current keyboard state.
	/// </summary>
	public bool Poll()
	{
		// GPALL is refreshed before the keyboard so both snapshots come from the same call; the
		// result is always true.
		AllControllers.GPALL.PollState();
		KeyboardState = Keyboard.GetState();
	    return true;
	}
	
	public bool hasAKeyPressed()
	{
	    // A null array from getPressedKeys, which means the read failed, is treated the same as no
	    // keys pressed.
	    Keys[] inc = getPressedKeys();
		if (inc != null && inc.Length > 0)
			return true;

		// Any of these 24 gamepad buttons, read through GPALL, counts as a press; the Guide button
		// and BigButton are not checked.
		if (AllControllers.GPALL.IsButtonPressed(Buttons.A) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.B) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.Back) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.DPadDown) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.DPadLeft) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.DPadRight) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.DPadUp) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftShoulder) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightShoulder) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.Start) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftTrigger) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightTrigger) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightStick) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftStick) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.X) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.Y) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickDown) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickLeft) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickUp) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickRight) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickDown) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickLeft) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickUp) ||
			 AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickRight)
			 )
			return true;

		// The mouse is read live here rather than through Poll, and only its left and right
		// buttons count.
		MouseState inc2 = Mouse.GetState();
		if (inc2.LeftButton == ButtonState.Pressed ||
			 Mouse.GetState().RightButton == ButtonState.Pressed)
		{
			return true;
		}

		return false;
	}
	
	public Keys[] getPressedKeys()
	{
		// Any exception while reading the snapshot becomes a null return, so callers must check
		// for null as well as for an empty array.
		try{
	    	return KeyboardState.GetPressedKeys();
		}catch{
			return null;
		}
	}
	
	public bool Keypress(int Key)
	{
		// Key is cast straight to Keys, so it must be a Keys value; for example
		// Keypress((int)Keys.Up) is true if the up arrow is held, and otherwise if the D-pad or
		// either thumbstick points up.
		if (KeyboardState[(Keys)Key] == KeyState.Down)
			return true;
		
		if (Key == (int)Keys.Up)
			return AllControllers.GPALL.IsButtonPressed(Buttons.DPadUp)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickUp)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickUp);
		
		if (Key == (int)Keys.Down)
			return AllControllers.GPALL.IsButtonPressed(Buttons.DPadDown)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickDown)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickDown);
		
		if (Key == (int)Keys.Right)
			return AllControllers.GPALL.IsButtonPressed(Buttons.DPadRight)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickRight)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickRight);
		
		if (Key == (int)Keys.Left)
			return AllControllers.GPALL.IsButtonPressed(Buttons.DPadLeft)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.LeftThumbstickLeft)
				|| AllControllers.GPALL.IsButtonPressed(Buttons.RightThumbstickLeft);
		
		// Enter and A both map to gamepad button A, so either key reports true while A is held.
		if (Key == (int)Keys.Enter)
			return AllControllers.GPALL.IsButtonPressed(Buttons.A);
		
		if (Key == (int)Keys.B)
			return AllControllers.GPALL.IsButtonPressed(Buttons.B);
		
		if (Key == (int)Keys.A)
			return AllControllers.GPALL.IsButtonPressed(Buttons.A);
		
		if (Key == (int)Keys.X)
			return AllControllers.GPALL.IsButtonPressed(Buttons.X);
		
		if (Key == (int)Keys.Y)
			return AllControllers.GPALL.IsButtonPressed(Buttons.Y);
		
		// Keys L, M, R and S map to the left shoulder, left trigger, right shoulder and right
		// trigger; any other key with no mapping returns false when it is up on the keyboard.
		if (Key == (int)Keys.L)
			return AllControllers.GPALL.IsButtonPressed(Buttons.LeftShoulder);
		
		if (Key == (int)Keys.M)
			return AllControllers.GPALL.IsButtonPressed(Buttons.LeftTrigger);
		
		if (Key == (int)Keys.R)
			return AllControllers.GPALL.IsButtonPressed(Buttons.RightShoulder);
		
		if (Key == (int)Keys.S)
			return AllControllers.GPALL.IsButtonPressed(Buttons.RightTrigger);
		
		return false;
	}

    public bool FreshKeypress(int Key)
    {
        // The keyboard side is the same held-down test as in Keypress; only the gamepad fallback
        // below uses GPALL's freshly-pressed check, with the same key-to-button mapping.
        if (KeyboardState[(Keys)Key] == KeyState.Down)
            return true;

        if (Key == (int)Keys.Up)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.DPadUp)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftThumbstickUp)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightThumbstickUp);

        if (Key == (int)Keys.Down)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.DPadDown)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftThumbstickDown)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightThumbstickDown);

        if (Key == (int)Keys.Right)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.DPadRight)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftThumbstickRight)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightThumbstickRight);

        if (Key == (int)Keys.Left)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.DPadLeft)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftThumbstickLeft)
                || AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightThumbstickLeft);

        if (Key == (int)Keys.Enter)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.A);

        if (Key == (int)Keys.B)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.B);

        if (Key == (int)Keys.A)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.A);

        if (Key == (int)Keys.X)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.X);

        if (Key == (int)Keys.Y)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.Y);

        if (Key == (int)Keys.L)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftShoulder);

        if (Key == (int)Keys.M)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.LeftTrigger);

        if (Key == (int)Keys.R)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightShoulder);

        if (Key == (int)Keys.S)
            return AllControllers.GPALL.IsButtonFreshlyPressed(Buttons.RightTrigger);

        return false;
    }

    /// <summary>
    /// The members from here on give fixed answers: moving is always true, shooting and boomerang
    /// shooting are always false, both angles are 0, the move percentage is 1 and no mouse is used.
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
        return 1;
    }

    public bool UsesMouse()
    {
        return false;
    }

    public bool getIsShootingBoomerang()
    {
        return false;
    }
}
