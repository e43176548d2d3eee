/*
 * Plays a scripted intro of sun panels with speech bubbles, advanced by Enter, then hands over to
 * ControlsMenu. Activate loads textures into two parallel seven-entry lists indexed by panel
 * number and starts at panel -1 in fade mode. HandleInput runs each 30-call fade, bumps the panel
 * and rebuilds that panel's bubbles, and between fades waits for Enter. Panel 4 has null entries
 * in both lists, so drawOne renders it from the layered soleil4 animation, and HandleInput moves
 * past it on a timer. Draw reads the same panel, fade and counter fields HandleInput updates, so
 * fades and animations count HandleInput calls, while the Enter delay uses clock ticks.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using System;

using System.Collections.Generic;

using System.Linq;




public class ClassicStartMenu : Menu

{

	/// <summary>
	/// Calls spent on panel 4 before HandleInput moves on to panel 5 without a fade.
	/// </summary>
	const long SOLEIL4_DURATION = 120;

	/// <summary>
	/// Inclusive windows of m_timeSinceSoleil4 in which drawOne adds the four cacheOeil sprites:
	/// calls 20 to 40 and 80 to 90.
	/// </summary>
	const long SOLEIL4_CACHE1_DEBUT = 20;

	const long SOLEIL4_CACHE1_FIN = 40;

	const long SOLEIL4_CACHE2_DEBUT = 80;

	const long SOLEIL4_CACHE2_FIN = 90;

	/// <summary>
	/// Length of a fade in HandleInput calls; drawOne also uses it as the 30-call cycle of the
	/// three soleil4_back frames, 10 calls each.
	/// </summary>
	const int TRANSITION_DURATION = 30;



	/// <summary>
	/// Clock tick before which Enter is ignored; set to now plus 8,000,000 ticks at the end of
	/// every fade.
	/// </summary>
	long m_tickToNextInput = 0;

	/// <summary>
	/// Index into the texture lists: -1 before the first fade, and reaching the list count (7) ends
	/// the menu.
	/// </summary>
	int m_currentPanel;

	long m_timeOfCurrentPanelShown;

	/// <summary>
	/// Base image per panel; index 4 is null here and in m_lstAvecRayon, and that null is what
	/// sends drawOne down the soleil4 path.
	/// </summary>
	List<Texture2D> m_lstSansRayon = new List<Texture2D>();

	List<Texture2D> m_lstAvecRayon = new List<Texture2D>();

	/// <summary>
	/// Screen centre (half the preferred back buffer size), used as the draw point of every panel
	/// and as the origin of the bubble offsets.
	/// </summary>
	float m_destX;

	float m_destY;

	/// <summary>
	/// Midpoint of m_srcRect, so each 1280x768 panel is placed around m_destX/m_destY.
	/// </summary>
	Vector2 m_rotCenter = new Vector2(640, 384);

	Rectangle m_srcRect = new Rectangle(0, 0, 1280, 768);

	/// <summary>
	/// Incremented once per HandleInput call and reset only by DeActivate; drives the ray pulse and
	/// the soleil4 frame cycle.
	/// </summary>
	int m_timeSinceActivate;

	Random m_randomizer;

	int m_randomModifier;



	InfoBulleMenu m_infoBulleFilles1;

	InfoBulleMenu m_infoBulleFilles2;

	InfoBulleMenu m_infoBulleSoleil;

	InfoBulleMenu m_infoBulleHero;



	Texture2D m_soleil4CacheOeil;

	Rectangle m_srcRectCacheOeil = new Rectangle(0, 0, 60, 60);

	static Vector2 m_rotCenterCacheOeil = new Vector2(30, 30);

	List<Texture2D> m_lstSoleil4Back = new List<Texture2D>();

	List<Texture2D> m_lstSoleil4Front = new List<Texture2D>();

	/// <summary>
	/// Calls spent on panel 4, compared with SOLEIL4_DURATION and with the cacheOeil windows.
	/// </summary>
	long m_timeSinceSoleil4;



	/// <summary>
	/// True while fading to the next panel; it starts true so the first HandleInput calls fade
	/// panel 0 in from nothing.
	/// </summary>
	Boolean m_isTransitionning = true;

	int m_transitionTime;



	/// <summary>
	/// Only computes the draw centre and the random source; no textures load until Activate, so
	/// LevelFactory can construct this menu without loading content.
	/// </summary>
	public ClassicStartMenu(GameData pGameData, Menu pParentMenu)

		: base(pGameData)

	{

		m_destX = RenderObject.GameXNA.getPreferredBackBufferWidth() / 2;

		m_destY = RenderObject.GameXNA.getPreferredBackBufferHeight() / 2;

		m_randomizer = new Random();

	}



	/// <summary>
	/// Starts the music and fills the lists in panel order; panels 0 and 1 share the soleil1 art,
	/// so that step only changes the bubble. The lists are appended to, so DeActivate has to clear
	/// them before the next Activate for each list to hold seven entries again.
	/// </summary>
	override public void Activate()

	{

		base.Activate();



		m_gameData.dataMusic.MSC_Oasis.PlaySong();



		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil1"));

		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil1"));

		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil2"));

		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil3"));

		m_lstSansRayon.Add(null);

		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil5"));

		m_lstSansRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil6"));



		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil1r"));

		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil1r"));

		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil2r"));

		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil3r"));

		m_lstAvecRayon.Add(null);

		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil5r"));

		m_lstAvecRayon.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil6r"));



		m_lstSoleil4Back.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil4_back1"));

		m_lstSoleil4Back.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil4_back2"));

		m_lstSoleil4Back.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil4_back3"));

		m_lstSoleil4Front.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil4_front1"));

		m_lstSoleil4Front.Add(RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\soleil4_front2"));

		m_soleil4CacheOeil = RenderObject.GameXNA.Content2().Load<Texture2D>(@"Images\Soleil\cacheOeil");



		// Starting at -1 makes the first completed fade land on panel 0.
		m_currentPanel = -1;

		m_tickToNextInput = modGame.Now().Ticks;

		m_timeOfCurrentPanelShown = modGame.Now().Ticks;

		m_tickToNextInput = 0;

	}



	/// <summary>
	/// Drops the loaded textures and rearms the opening fade; m_currentPanel is reset by Activate
	/// instead.
	/// </summary>
	override public void DeActivate()

	{

		base.DeActivate();

		m_lstAvecRayon.Clear();

		m_lstSansRayon.Clear();

		m_lstSoleil4Back.Clear();

		m_lstSoleil4Front.Clear();

		m_soleil4CacheOeil = null;



		m_timeSinceActivate = 0;

		m_isTransitionning = true;

		m_transitionTime = 0;

	}



	override public Boolean FreezesGame()

	{

		return true;

	}



	/// <summary>
	/// Polls the pads, then either advances the running fade or serves the shown panel. Trace from
	/// Activate: calls 1 to 30 raise m_transitionTime to 30, the fade ends, m_currentPanel becomes
	/// 0 and its bubble is built; Enter then counts only after the 8,000,000-tick delay.
	/// </summary>
	override public void HandleInput()

	{

		m_gameData.getAllGamePadsReader.Poll();

		m_timeSinceActivate++;



		if (m_isTransitionning)

		{

			m_transitionTime++;

			if (m_transitionTime >= TRANSITION_DURATION)

			{

				m_isTransitionning = false;

				m_transitionTime = 0;

				// Each case below assigns all four bubble fields, so no bubble from the previous
				// panel carries over.
				m_currentPanel++;



				if (m_currentPanel == 0)

				{

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "Aahhhh !!!\r\nWhat a sunny,\r\nbeautiful day !", false, false, 1.3f, 1.2f, m_destX - 50, m_destY + 50, false, true);

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 1)

				{

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "Just me, my drink\r\n and MY beautiful sand !", false, false, 1.5f, 1.2f, m_destX - 50, m_destY + 50, false, true);

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 2)

				{

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "WHO\r\nTHE\r\nHELL...", false, false, 0.8f, 1.3f, m_destX - 50, m_destY + 50, false, true);

					m_infoBulleSoleil.ampMultiplier = 1.5f;

					m_infoBulleSoleil.speedMultiplier = 1.5f;



					m_infoBulleFilles1 = new InfoBulleMenu(m_gameData, "BLaBlabLa...", true, true, 0.8f, 0.6f, m_destX + 320, m_destY - 260, false, false);

					m_infoBulleFilles1.ampMultiplier = 0.5f;

					m_infoBulleFilles1.hasShadow = false;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 3)

				{

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "... DARES WALKING\r\nON MY SAND ? ? ?", false, true, 1.5f, 1.1f, m_destX + 20, m_destY - 20, false, true);

					m_infoBulleSoleil.frustrer = true;

					m_infoBulleSoleil.speedMultiplier = 2.5f;

					m_infoBulleSoleil.ampMultiplier = 2.5f;



					m_infoBulleFilles1 = new InfoBulleMenu(m_gameData, "BLaBlabLa...", true, true, 0.8f, 0.6f, m_destX + 320, m_destY - 260, false, false);

					m_infoBulleFilles1.ampMultiplier = 0.5f;

					m_infoBulleFilles1.hasShadow = false;



					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 4)

				{

					// Panel 4 shows no bubbles; it plays this sound once on arrival and the timer
					// branch further down moves it on.
					m_gameData.dataSnd.SND_Pow_Wave_Duration.PlaySound(1, 0f);



					m_infoBulleSoleil = null;

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

 					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 5)

				{

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "Hahaha !\r\nMY peaceful sand !", false, false, 1.3f, 1.2f, m_destX - 50, m_destY + 50, false, true);

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}

				else if (m_currentPanel == 6)

				{

					m_infoBulleSoleil = null;

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = new InfoBulleMenu(m_gameData, "OK !\r\nI better not go\r\non his sand !", false, false, 1.3f, 1.2f, m_destX - 205, m_destY + 65, false, true);

				}

				else if (m_currentPanel == 7)

				{

					m_infoBulleSoleil = null;

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

					m_infoBulleHero = null;

				}



				m_tickToNextInput = modGame.Now().Ticks + 8000000;

				// After panel 6 fades out m_currentPanel is 7, equal to the list count, so the
				// menu is replaced by ControlsMenu and the method returns before the index is used
				// again.
				if (m_currentPanel >= m_lstSansRayon.Count)

				{

					m_gameData.CurrentMenu = new ControlsMenu(m_gameData, null);

					return;

				}

			}

		}

		else

		{

			// Panel 4 ignores Enter and ticks no bubbles; after SOLEIL4_DURATION calls it jumps
			// straight to panel 5 and builds that bubble here, with no fade.
			if (m_currentPanel == 4)

			{

				m_timeSinceSoleil4++;

				if (m_timeSinceSoleil4 >= SOLEIL4_DURATION)

				{

					m_currentPanel++;

					m_infoBulleSoleil = new InfoBulleMenu(m_gameData, "Hahaha !\r\nPeaceful sand is peaceful", false, false, 1.3f, 1.2f, m_destX - 50, m_destY + 50, false, true);

					m_infoBulleFilles1 = null;

					m_infoBulleFilles2 = null;

				}

			}

			else

			{

				// A fade starts only on a fresh Enter press after the delay; a press during the
				// delay is dropped, not stored.
				if (m_gameData.getAllGamePadsReader.FreshKeypress((int)Microsoft.Xna.Framework.Input.Keys.Enter))

				{

					if (m_tickToNextInput <= modGame.Now().Ticks)

					{

						m_isTransitionning = true;

					}

				}



				// Bubbles animate only while a panel is shown, never during a fade or on panel 4.
				if (m_infoBulleFilles1 != null) m_infoBulleFilles1.Tick();

				if (m_infoBulleFilles2 != null) m_infoBulleFilles2.Tick();

				if (m_infoBulleSoleil != null) m_infoBulleSoleil.Tick();

				if (m_infoBulleHero != null) m_infoBulleHero.Tick();

			}

		}

	}



	/// <summary>
	/// During a fade, the current panel is drawn opaque under the next one fading in at
	/// m_transitionTime/30, e.g. 0.5 at m_transitionTime 15. At index -1 only the incoming panel is
	/// drawn.
	/// </summary>
	override public void Draw()

	{

		base.Draw();



		if (m_isTransitionning)

		{

			// The last panel fades itself out rather than fading in index 7, which the lists do
			// not have.
			if (m_currentPanel == 6)

			{

				float alpha = (float)m_transitionTime / (float)TRANSITION_DURATION;

				drawOne(m_currentPanel, 1 - alpha);

			}

			else

			{

				if (m_currentPanel >= 0)

					drawOne(m_currentPanel, 1);



				float alpha = (float)m_transitionTime / (float)TRANSITION_DURATION;

				drawOne(m_currentPanel + 1, alpha);

			}

		}

		else

		{

			drawOne(m_currentPanel, 1);

		}

	}



	/// <summary>
	/// Draws panel pPanel at opacity pAlpha (0 to 1). A panel with a base texture gets a
	/// grey-tinted base plus a ray layer with pulsing alpha; the null panel 4 gets the soleil4
	/// layers.
	/// </summary>
	void drawOne(int pPanel, float pAlpha)

	{

		if (m_lstSansRayon[pPanel] != null)

		{

			RenderObject.RenderObj.DrawSpriteAutreTexture(m_lstSansRayon[pPanel], m_destX, m_destY, m_srcRect, 1, 1, 120, 120, 120, (byte)(pAlpha * 255), 0, m_rotCenter);



			// light swings between 78 and 178 over about 75 calls (2π·12), so at pAlpha 1 the ray
			// alpha stays within a byte.
			int light = (int)(128 + 50 * Math.Sin(m_timeSinceActivate / 12f));

			int newRandom = m_randomizer.Next(-50, 50);

			if (newRandom - m_randomModifier > 5) m_randomModifier += 5;

			else if (m_randomModifier - newRandom > 5) m_randomModifier -= 5;

			else m_randomModifier = newRandom;



			RenderObject.RenderObj.DrawSpriteAutreTexture(m_lstAvecRayon[pPanel], m_destX, m_destY, m_srcRect, 1, 1, (byte)(136), (byte)(136), (byte)(136), (byte)(pAlpha * light), 0, m_rotCenter);



			// Bubbles are drawn only when no fade is running, in this order.
			if (m_isTransitionning == false)

			{

				if (m_infoBulleFilles2 != null) m_infoBulleFilles2.Draw();

				if (m_infoBulleFilles1 != null) m_infoBulleFilles1.Draw();

				if (m_infoBulleSoleil != null) m_infoBulleSoleil.Draw();

				if (m_infoBulleHero != null) m_infoBulleHero.Draw();

			}



		}

		else

		{

			// Blends three back frames over a 30-call cycle: m_timeSinceActivate 25 gives frameA
			// 2, frameB 0 (wrapped from 3) and alpha 0.5, so frame 0 lies half over frame 2.
			int frameA = (int)Math.Floor(((float)m_timeSinceActivate % TRANSITION_DURATION) / 10f);

			int frameB = frameA + 1;

			if (frameB == 3) frameB = 0;



			float alpha = ((float)m_timeSinceActivate % 10) / 10f;



			// The front frame alternates between 0 and 1 every 4 calls.
			int frontFrame = (int)Math.Floor(((float)m_timeSinceActivate % 8) / 4f);



			RenderObject.RenderObj.DrawSpriteAutreTexture(m_lstSoleil4Back[frameA], m_destX, m_destY, m_srcRect, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenter);

			RenderObject.RenderObj.DrawSpriteAutreTexture(m_lstSoleil4Back[frameB], m_destX, m_destY, m_srcRect, 1, 1, 128, 128, 128, (byte)(pAlpha * alpha * 255), 0, m_rotCenter);

			RenderObject.RenderObj.DrawSpriteAutreTexture(m_lstSoleil4Front[frontFrame], m_destX, m_destY, m_srcRect, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenter);

			// Inside either window, four 60x60 cacheOeil sprites go at fixed offsets from the
			// screen centre, each with m_rotCenterCacheOeil at the midpoint of its source
			// rectangle.
			if ((m_timeSinceSoleil4 >= SOLEIL4_CACHE1_DEBUT && m_timeSinceSoleil4 <= SOLEIL4_CACHE1_FIN)

				|| (m_timeSinceSoleil4 >= SOLEIL4_CACHE2_DEBUT && m_timeSinceSoleil4 <= SOLEIL4_CACHE2_FIN))

			{

				RenderObject.RenderObj.DrawSpriteAutreTexture(m_soleil4CacheOeil, m_destX + -316, m_destY + 52, m_srcRectCacheOeil, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenterCacheOeil);

				RenderObject.RenderObj.DrawSpriteAutreTexture(m_soleil4CacheOeil, m_destX + -217, m_destY + 52, m_srcRectCacheOeil, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenterCacheOeil);



				RenderObject.RenderObj.DrawSpriteAutreTexture(m_soleil4CacheOeil, m_destX + 181, m_destY + 34, m_srcRectCacheOeil, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenterCacheOeil);

				RenderObject.RenderObj.DrawSpriteAutreTexture(m_soleil4CacheOeil, m_destX + 284, m_destY + 34, m_srcRectCacheOeil, 1, 1, 128, 128, 128, (byte)(pAlpha * 255), 0, m_rotCenterCacheOeil);

			}

		}

	}

}
