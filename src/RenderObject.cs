/*
 * Central drawing helper reached through static state, so InitRenderObject must run first: it
 * stores the game object used by the instance methods and creates the instance returned by
 * RenderObj. initLogoTex and initMasterTex then load the textures that drawLogo, drawUpSell and
 * the master-atlas sprite methods draw from, and those fields stay null until then. Most draw
 * methods wrap one SpriteBatch Draw in a Begin/End shader pair on GameXNA. Position, scale,
 * colour, source rectangle and rotation centre go through shared scratch fields that each call
 * overwrites.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class RenderObject
{
    Texture2D m_logoSansEclairTex;
    Texture2D m_logoAvecEclairTex;
    Texture2D m_masterTex;
    Texture2D m_upSellTex;

    private static RenderObject m_RenderObject;
    private static GameXNA m_gameXNA;

    public static GameXNA GameXNA { get { return m_gameXNA; } }

    public void initLogoTex()
    {
        m_logoAvecEclairTex = GameXNA.Content2().Load<Texture2D>("Images\\logoAvecEclair");
        m_logoSansEclairTex = GameXNA.Content2().Load<Texture2D>("Images\\logoSansEclair");
    }

    /// <summary>
    /// Must run before DrawSpriteFixed, DrawSpriteFixedWithFlip, DrawSunlite and drawUpSell, which
    /// read these two fields.
    /// </summary>
    public void initMasterTex()
    {
        m_masterTex = GameXNA.Content2().Load<Texture2D>("Images\\toto");
        m_upSellTex = GameXNA.Content2().Load<Texture2D>("Images\\ecranAchat");
    }



    /// <summary>
    /// Each call replaces the instance, so textures loaded into an earlier instance are not carried
    /// over. RenderObj is null until the first call.
    /// </summary>
    public static void InitRenderObject(GameXNA pGameXNA) 
    {
        m_RenderObject = new RenderObject();
        m_gameXNA = pGameXNA;
    }

    public static RenderObject RenderObj { get { return m_RenderObject; } }

    private SpriteEffects m_se;

    Vector2 m_dest = new Vector2(0, 0);
    Vector2 m_size = new Vector2(0, 0);
    Color m_color = new Color(0, 0, 0, 0);
    Rectangle m_srcRect = new Rectangle(0, 0, 0, 0);

    Vector2 m_rotCenter = new Vector2(0, 0);

    public static Color DefaultAlphaColor = new Color(128, 128, 128, 255);
    public static Vector2 DefaultScaling = new Vector2(1.0f,1.0f);

    /// <summary>
    /// Returns the middle of the source rectangle, e.g. 40 by 30 gives (20, 15).
    /// </summary>
    private Vector2 defaultRotationCenter(Rectangle pSrcRect)
    {       
        return new Vector2(pSrcRect.Width / 2f,pSrcRect.Height / 2f);
    }

    /// <summary>
    /// Turns a path into a content asset name. Each loop cuts through the first separator until
    /// none remain, leaving the part after the last '/' and then after the last '\'. The final four
    /// characters are then dropped and "Images/" is prefixed, so "gfx/sub\hero.png" becomes
    /// "Images/hero". A remaining name shorter than four characters makes Substring throw.
    /// </summary>
    string epurerFileName(String pFilename)
    {
        string path = pFilename;
        while (path.Contains("/")) path = path.Substring(path.IndexOf("/") + 1);
        while (path.Contains("\\")) path = path.Substring(path.IndexOf("\\") + 1);
        return "Images/" + path.Substring(0, path.Length - 4);
    }

    /// <summary>
    /// On any failure, including the Substring exception from epurerFileName, it shows the
    /// exception and then the requested file name in two message boxes and returns null, so callers
    /// must expect null.
    /// </summary>
    public Texture2D LoadTextureFromFile(String sTexFile)
    {
        try
        {
            return GameXNA.Content2().Load<Texture2D>(epurerFileName(sTexFile));
        }
        catch (Exception exX)
        {
            modGame.MsgBox(exX.ToString());
            modGame.MsgBox(sTexFile);
            return null;
        }
    }

    /// <summary>
    /// Builds a 1x1 texture holding only pColor. This suits DrawColoredRectangle, which samples
    /// that single texel and stretches it. On failure it reports the exception and returns null.
    /// </summary>
    public Texture2D LoadTextureFromColor(Color pColor)
    {
        try
        {
            Texture2D texture = new Texture2D(GameXNA.GraphicsDevice2(), 1, 1,1, TextureUsage.None,SurfaceFormat.Color);

            Color[] data = new Color[1];

            data[0] = pColor;
            
            texture.SetData(data);

            return texture;
        }
        catch (Exception exX)
        {
            modGame.MsgBox(exX.ToString());
            return null;
        }
    }

    /// <summary>
    /// pPos is a copy, so the caller's vector is untouched. For (100, 50) the outline colour is
    /// drawn at (98,48), (100,48), (102,48), (102,50), (102,52), (100,52) and (98,52), then pText
    /// is drawn in pColor at (100, 50) on top.
    /// </summary>
    public void DrawTextEntoure(Vector2 pPos, String pText,Color pColor,Color pColorContour)
    {
        pPos.X -= 2;
        pPos.Y -= 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.X += 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.X += 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.Y += 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.Y += 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.X -= 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.X -= 2;
        GameXNA.DrawText(pText, pPos, pColorContour);
        pPos.X += 2;
        pPos.Y -= 2;
        GameXNA.DrawText(pText, pPos, pColor);
    }

    public void DrawText(Vector2 pPos, String pText, Color pColor)
    {
        GameXNA.DrawText(pText, pPos, pColor);        
    }

    /// <summary>
    /// Same idea with 1-pixel diagonal offsets and a fixed white outline. For (10, 10) white copies
    /// go to (9,9), (11,9), (11,11) and (9,11), then pColor is drawn at (10, 10).
    /// </summary>
    public void DrawSmallTextEntoure(Vector2 pPos, String pText, Color pColor)
    {
        pPos.X -= 1;
        pPos.Y -= 1;
        GameXNA.DrawSmallText(pText, pPos, Color.White);
        pPos.X += 2;
        GameXNA.DrawSmallText(pText, pPos, Color.White);
        pPos.Y += 2;
        GameXNA.DrawSmallText(pText, pPos, Color.White);
        pPos.X -= 2;
        GameXNA.DrawSmallText(pText, pPos, Color.White);
        pPos.X += 1;
        pPos.Y -= 1;
        GameXNA.DrawSmallText(pText, pPos, pColor);
    }

    public void DrawSmallText(Vector2 pPos, String pText, Color pColor)
    {
        GameXNA.DrawSmallText(pText, pPos, pColor);
    }

    /// <summary>
    /// The source rectangle is the texture's top-left texel and the rectangle's size is passed as
    /// the scale, so a 1x1 texture covers the whole destination. pAlpha is cast unchecked to byte,
    /// so 300 becomes 44.
    /// </summary>
    public void DrawColoredRectangle(Rectangle pDestRect, Texture2D pTex,int pAlpha)
    {
        Vector2 dest = new Vector2(pDestRect.X, pDestRect.Y);
        Vector2 size = new Vector2(pDestRect.Width, pDestRect.Height);

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(pTex, dest, new Rectangle(0, 0, 1, 1), new Color(255, 255, 255, (byte)pAlpha), 0, new Vector2(0, 0), size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();
    }

    /// <summary>
    /// Same stretch, but the tint is the scratch m_color built from the given channels, each cast
    /// unchecked to byte.
    /// </summary>
    public void DrawColoredRectangle(Rectangle pDestRect, Texture2D pTex, int pAlpha, int pRedModulation, int pGreenModulation, int pBlueModulation)
    {
        m_dest.X = pDestRect.X;
        m_dest.Y = pDestRect.Y;
        m_size.X = pDestRect.Width;
        m_size.Y = pDestRect.Height;
        m_color.R = (byte)pRedModulation;
        m_color.G = (byte)pGreenModulation;
        m_color.B = (byte)pBlueModulation;
        m_color.A = (byte)pAlpha;

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(pTex, m_dest, new Rectangle(0, 0, 1, 1), m_color, 0, new Vector2(0, 0), m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();
    }

    /// <summary>
    /// Draws pSrcRect from the master atlas loaded by initMasterTex. pScalingX and pScalingY are
    /// scale factors, not pixel sizes, and pRotationCenter is measured in source-rectangle pixels.
    /// </summary>
    public void DrawSpriteFixed(float pDestX, float pDestY, Rectangle pSrcRect, float pScalingX, float pScalingY, byte pR, byte pG, byte pB, byte pA, float pRotationRadiant, Vector2 pRotationCenter)
    {
        m_dest.X = pDestX;
        m_dest.Y = pDestY;
        m_size.X = pScalingX;
        m_size.Y = pScalingY;
        m_color.R = pR;
        m_color.G = pG;
        m_color.B = pB;
        m_color.A = pA;

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(m_masterTex, m_dest, pSrcRect, m_color, pRotationRadiant, pRotationCenter, m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();
    }

    public void DrawSpriteAutreTexture(Texture2D pTex,float pDestX, float pDestY, Rectangle pSrcRect, float pScalingX, float pScalingY, byte pR, byte pG, byte pB, byte pA, float pRotationRadiant, Vector2 pRotationCenter)
    {
        m_dest.X = pDestX;
        m_dest.Y = pDestY;
        m_size.X = pScalingX;
        m_size.Y = pScalingY;
        m_color.R = pR;
        m_color.G = pG;
        m_color.B = pB;
        m_color.A = pA;

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(pTex, m_dest, pSrcRect, m_color, pRotationRadiant, pRotationCenter, m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();
    }

    public void DrawSpriteFixedWithFlip(float pDestX, float pDestY, Rectangle pSrcRect, float pScalingX, float pScalingY, byte pR, byte pG, byte pB, byte pA, float pRotationRadiant, Vector2 pRotationCenter, bool pFlipHorizontal, bool pFlipVertical)
    {
        m_dest.X = pDestX;
        m_dest.Y = pDestY;
        m_size.X = pScalingX;
        m_size.Y = pScalingY;
        m_color.R = pR;
        m_color.G = pG;
        m_color.B = pB;
        m_color.A = pA;

        if (pFlipHorizontal && pFlipVertical) m_se = SpriteEffects.FlipHorizontally | SpriteEffects.FlipVertically; else
            if (pFlipHorizontal) m_se = SpriteEffects.FlipHorizontally;
            else if (pFlipVertical) m_se = SpriteEffects.FlipVertically;
            else m_se = SpriteEffects.None;

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(m_masterTex, m_dest, pSrcRect, m_color, pRotationRadiant, pRotationCenter, m_size, m_se, 0);
        GameXNA.EndShaderAlphaBlend();
    }

    /// <summary>
    /// Takes the source rectangle and rotation centre as plain numbers and copies them into scratch
    /// fields. It then draws under the lightning shader pair instead of alpha blending.
    /// </summary>
    public void DrawSunlite(float pDestX, float pDestY, int pSrcRectLeft,int pSrcRectTop,int pSrcRectWidth,int pSrcRectHeight, float pScalingX, float pScalingY, byte pR, byte pG, byte pB, byte pA, float pRotationRadiant,float pRotationCenterX,float pRotationCenterY)
    {
        m_dest.X = pDestX;
        m_dest.Y = pDestY;
        m_size.X = pScalingX;
        m_size.Y = pScalingY;
        m_color.R = pR;
        m_color.G = pG;
        m_color.B = pB;
        m_color.A = pA;

        m_srcRect.X = pSrcRectLeft;
        m_srcRect.Y = pSrcRectTop;
        m_srcRect.Width = pSrcRectWidth;
        m_srcRect.Height = pSrcRectHeight;

        m_rotCenter.X = pRotationCenterX;
        m_rotCenter.Y = pRotationCenterY;
        
        GameXNA.BeginShaderLightning();
        GameXNA.SB().Draw(m_masterTex, m_dest, m_srcRect, m_color, pRotationRadiant, m_rotCenter, m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderLightning();
    }  

    /// <summary>
    /// This method calls no Begin/End pair, so a sprite batch must already be begun. It draws the
    /// 1280 by 768 area at scale 1 with a mid-grey tint.
    /// </summary>
    public void drawUpSell()
    {
        m_dest.X = 0;
        m_dest.Y = 0;
        m_size.X = 1;
        m_size.Y = 1;
        m_color.R = 128;
        m_color.G = 128;
        m_color.B = 128;
        m_color.A = 255;

        GameXNA.SB().Draw(m_upSellTex, m_dest, new Rectangle(0, 0, 1280, 768), m_color, 0, new Vector2(0, 0), m_size, SpriteEffects.None, 0);
    }

    /// <summary>
    /// Draws the dark base logo, then the second logo over it with tint and alpha driven by
    /// pLightPercentage. At 0.5, RGB is 128 + 25 = 153 and alpha is 127 (127.5 truncated); at 1,
    /// RGB is 178 and alpha is 255.
    /// </summary>
    public void drawLogo(float pLightPercentage)
    {
        m_dest.X = 0;
        m_dest.Y = 0;
        m_size.X = 1;
        m_size.Y = 1;
        m_color.R = 64;
        m_color.G = 64;
        m_color.B = 64;
        m_color.A = 255;


        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(m_logoSansEclairTex, m_dest, new Rectangle(0,0, 1280, 768), m_color, 0, new Vector2(0, 0), m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();

        m_color.R = (byte)(128 + ((pLightPercentage) * 50));
        m_color.G = (byte)(128 + ((pLightPercentage) * 50));
        m_color.B = (byte)(128 + ((pLightPercentage) * 50));
        m_color.A = (byte)(255 * pLightPercentage);

        GameXNA.BeginShaderAlphaBlend();
        GameXNA.SB().Draw(m_logoAvecEclairTex, m_dest, new Rectangle(0, 0, 1280, 768), m_color, 0, new Vector2(0, 0), m_size, SpriteEffects.None, 0);
        GameXNA.EndShaderAlphaBlend();
    }  
}
