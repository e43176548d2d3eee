/*
 * Holds a texture loaded from a file name. Regenerate reloads it from the stored name, and
 * subclasses override Regenerate to use other sources.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


	public class ZombieSurface
	{
		public Texture2D tex;
		protected string m_fileName;

		/// <summary>
		/// Leaves tex null for subclasses that create their own texture.
		/// </summary>
		public ZombieSurface()
		{
		}

		public ZombieSurface(string pFileName)
		{
			m_fileName = pFileName;
			Regenerate();
		}

		public void Destroy()
		{
		}

		public virtual void Regenerate()
		{
			tex = RenderObject.RenderObj.LoadTextureFromFile(m_fileName);
		}


	}
