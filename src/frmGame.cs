/*
 * Holds state fields for a game window. The constructor and both surface methods have empty
 * bodies, so creating this object sets none of its fields.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

public class frmGame
{	
	public bool isActive;
	private Game m_game;
	private bool m_activated;
	private RenderObject m_DX9RenderObj;

	public frmGame()
	{
	}

	private void CreateSurfaces()
	{
	}

	private void DestroySurfaces()
	{
	}
}
