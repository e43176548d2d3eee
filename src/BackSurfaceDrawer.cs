/*
 * Renders one frame into the back surface in ordered passes. World layers 0 to 10 are drawn with
 * alpha blending, then the deferred lighting batch in its own lighting pass, then the deferred
 * normal batch, then a final alpha-blend pass for the HUD and any open menu. Both deferred
 * managers are opened before the layer loop so that draws made during it can be queued and flushed
 * afterwards.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class BackSurfaceDrawer
{
    private GameData m_gameData;

    private ZombieSurface m_backSurface;
    private Rectangle m_backRect;

    private const Boolean DRAW_FPS = true;
    private const Boolean DRAW_FPR_AI = true;
    private const Boolean DRAW_FPR_SFX = true;
    private const Boolean DRAW_FPR_BOULE = true;
    private const Boolean DRAW_FPR_BULLET = true;
    private const Boolean DRAW_FPR_DRAW = true;

    public BackSurfaceDrawer(GameData pGameData, ZombieSurface pBackSurface, Rectangle pBackRect)
    {
        this.m_gameData = pGameData;

        this.m_backSurface = pBackSurface;
        this.m_backRect = pBackRect;
    }

    public void DrawToBackSurface()
    {
        // The camera rectangle is computed once from the back rectangle's size and shared by every
        // draw call in this frame.
        Rectangle rectCam = m_gameData.getCamera.getRectangleCamera(m_backRect.Width, m_backRect.Height);

        m_gameData.getDeferredNormalDrawManager.Begin();
        m_gameData.getDeferredLightningDrawManager.Begin();
        RenderObject.GameXNA.BeginDrawAlphaBlend();

        // The bound is inclusive, so eleven layers are drawn. Within one layer the map goes first
        // and the SFX manager last, so later draws cover earlier ones.
        for(int i = 0; i <= 10; i++)
        {
            m_gameData.getCurrentMap.DrawLayer(i, m_backSurface, m_backRect, rectCam);
            m_gameData.getPowManager.DrawLayer(i, m_backSurface, rectCam, m_backRect);
            m_gameData.getHero.DrawLayer(i, m_backSurface, rectCam, m_backRect);

            foreach (Ennemy ENN in m_gameData.getLivingEnnemies)
            {
                if (ENN.layer == i)
                {
                    ENN.Draw(m_backSurface, rectCam, m_backRect);
                }
            }

            m_gameData.getBulletManager.DrawLayer(i, m_backSurface, rectCam, m_backRect);
            m_gameData.getBouleManager.DrawLayer(i, m_backSurface, rectCam, m_backRect);
            m_gameData.getSFXManager.DrawLayer(i, m_backSurface, rectCam, m_backRect);
        }

        RenderObject.GameXNA.EndDrawAlphaBlend();

        RenderObject.GameXNA.BeginDrawLightning();

        m_gameData.getDeferredLightningDrawManager.End();

        RenderObject.GameXNA.EndDrawLightning();
        RenderObject.GameXNA.BeginDrawAlphaBlend();

        m_gameData.getDeferredNormalDrawManager.End();

        RenderObject.GameXNA.EndDrawAlphaBlend();
        RenderObject.GameXNA.BeginDrawAlphaBlend();

        // This pass runs after both deferred batches, so the HUD sits above the world. Only the
        // health bar is always drawn; the boss bar, sun rage bar and menu are skipped when null.
        m_gameData.getHealthBar.Draw(m_backSurface);
        if (m_gameData.m_BossHealthBar != null)
            m_gameData.m_BossHealthBar.Draw(m_backSurface);
        if (m_gameData.m_SunRageBar != null)
            m_gameData.m_SunRageBar.Draw(m_backSurface);
        if (m_gameData.CurrentMenu != null)
        {
            m_gameData.CurrentMenu.Draw();
        }
        RenderObject.GameXNA.EndDrawAlphaBlend();
    }
}
