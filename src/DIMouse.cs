/*
 * Holds a snapshot of the XNA mouse state: Poll copies the position and both button states into
 * fields, and the getters return those copies, so values change only when Poll runs.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using System;






public class DIMouse
{
	int m_x;
	int m_y;
	Boolean m_leftButtonpressed;
	Boolean m_rightButtonpressed;

	/// <summary>
	/// Returns true on every call.
	/// </summary>
	public Boolean Poll()
	{
		MouseState mouseState = Mouse.GetState();
		m_x = mouseState.X;
		m_y = mouseState.Y;
		m_leftButtonpressed = mouseState.LeftButton == ButtonState.Pressed;
		m_rightButtonpressed = mouseState.RightButton == ButtonState.Pressed;
		return true;
	}

	public int getMouseX()
	{
		return m_x;
	}

	public int getMouseY()
	{
		return m_y;
	}

	public Boolean getLeftMouseButtonPressed()
	{
		return m_leftButtonpressed;
	}

	public Boolean getRightMouseButtonPressed()
	{
		return m_rightButtonpressed;
	}
}
