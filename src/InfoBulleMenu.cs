/*
 * Shows a modal speech bubble with up to five lines of text, pointing at a given spot. The
 * constructor pauses every sound, picks a pivot for the flip combination, and places the bubble at
 * an offset from the interest point. It also splits the text on CRLF and works out a centered
 * position for each line. HandleInput advances Tick, which grows the bubble from scale 0 toward
 * its target. On Escape or Enter it resumes the sounds and clears CurrentMenu. Draw adds a small
 * wobble, shadow layers and the body, and shows the text only once the bubble is nearly full size.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class InfoBulleMenu : Menu
{
    /// <summary>
    /// Both vectors are in bubble-tile pixels; the constructor replaces this pivot in all four flip
    /// cases.
    /// </summary>
    Vector2 m_rotCenter = new Vector2(165, 112);
    /// <summary>
    /// The offset from the interest point to the bubble position, before the flip sign and target
    /// scaling are applied.
    /// </summary>
    Vector2 m_centerToInterest = new Vector2(162, -112);
    string m_text;
    bool m_flipHorizontal;
    bool m_flipVertical;
    float m_scalingX;
    float m_scalingY;
    float m_aimedScalingX;
    float m_aimedScalingY;
    float m_interestPointX;
    float m_interestPointY;

    Vector2 m_posBulle;
    TileSet m_infoBulleTileSet;

    string m_textLn1;
    string m_textLn2;
    string m_textLn3;
    string m_textLn4;
    string m_textLn5;

    Vector2 m_textLn1Pos;
    Vector2 m_textLn2Pos;
    Vector2 m_textLn3Pos;
    Vector2 m_textLn4Pos;
    Vector2 m_textLn5Pos;
    Vector2 m_textLnContinuePos;
    bool m_firstLineIsRed;
    bool m_addContineLine;

    int m_internalTick;

    string m_textLnContinue = "Continue";

    /// <summary>
    /// Public tuning: hasShadow turns the shadow layers on or off, and the two multipliers scale
    /// the speed and size of the wobble in Draw.
    /// </summary>
    public bool hasShadow = true;
    public bool frustrer = true;
    public float speedMultiplier = 1;
    public float ampMultiplier = 1;

    public InfoBulleMenu(GameData pGameData, string pText, bool pFlipHorizontal, bool pFlipVertical, float pScalingX, float pScalingY, float pInterestPointX, float pInterestPointY, bool pFirstLineIsRed, bool pAddContinueLine)
        : base(pGameData)
    {
        m_text = pText;
        m_flipHorizontal = pFlipHorizontal;
        m_flipVertical = pFlipVertical;
        m_aimedScalingX = pScalingX;
        m_aimedScalingY = pScalingY;
        // Scaling starts at 0 so Tick can grow the bubble from nothing toward the target values.
        m_scalingX = 0;
        m_scalingY = 0;
      
        m_interestPointX = pInterestPointX;
        m_interestPointY = pInterestPointY;
        m_firstLineIsRed = pFirstLineIsRed;
        m_addContineLine = pAddContinueLine;

        m_infoBulleTileSet = m_gameData.TileSets["infoBulle308_251"];

        // Every sound is paused here and is resumed only in HandleInput when the bubble is
        // dismissed.
        foreach (SND s in pGameData.Snds)
        {
            s.Pause();
        }

        float flipHorizMul = 1;
        float flipVerticMul = 1;

        if (m_flipHorizontal) flipHorizMul = -1;
        if (m_flipVertical) flipVerticMul = -1;

        // The pivot mirrors with the flips: X is 142 when flipped horizontally, else 165; Y is 138
        // when flipped vertically, else 112.
        if(m_flipHorizontal && m_flipVertical)
        {
             m_rotCenter.X = 142;
            m_rotCenter.Y = 138;
        }
        else if (m_flipHorizontal)
        {
            m_rotCenter.X = 142;
            m_rotCenter.Y = 112;
        }
        else if (m_flipVertical)
        {
            m_rotCenter.X = 165;
            m_rotCenter.Y = 138;
        }
        else
        {
            m_rotCenter.X = 165;
            m_rotCenter.Y = 112;
        }

        // Example: interest point (400,300), no flips, target scale 1 gives (562,188); a
        // horizontal flip gives (238,188).
        m_posBulle = new Vector2(m_interestPointX + flipHorizMul * m_centerToInterest.X * m_aimedScalingX, m_interestPointY + flipVerticMul * m_centerToInterest.Y * m_aimedScalingY);

        string[] stringSeparators = manualSplit(pText);

        Vector2 stringSize = RenderObject.GameXNA.m_font.MeasureString(pText);

        // Only the height of this sample is used, as the height of one text line.
        Vector2 OneLineStringSize = RenderObject.GameXNA.m_font.MeasureString("TOTO");

        float firstLineRedAdjustment = 0;

        float continueLineAdjustment = 0;

        if (m_addContineLine)
        {
            continueLineAdjustment = 1.5F;
        }

        if (m_firstLineIsRed)
        {
            firstLineRedAdjustment = 0.5F;
            continueLineAdjustment += 0.5F;
        }

        float centerYAdjustment = (((float)(OneLineStringSize.Y) * (stringSeparators.Length + continueLineAdjustment)) / 2);

        Vector2 tempVector;

        // Only the first five split lines are kept; any further lines are dropped. Missing lines
        // leave their fields null, and Draw skips them.
        if (stringSeparators.Length > 0)
        {
            m_textLn1 = stringSeparators[0];
            tempVector = RenderObject.GameXNA.m_font.MeasureString(m_textLn1);
            // Each line is centered on X by subtracting half its measured width.
            m_textLn1Pos = new Vector2(m_posBulle.X - (tempVector.X / 2), m_posBulle.Y - centerYAdjustment);
        }

        if (stringSeparators.Length > 1)
        {
            m_textLn2 = stringSeparators[1];
            tempVector = RenderObject.GameXNA.m_font.MeasureString(m_textLn2);
            m_textLn2Pos = new Vector2(m_posBulle.X - (tempVector.X / 2), m_posBulle.Y + (1 + firstLineRedAdjustment) * OneLineStringSize.Y - centerYAdjustment);
        }

        if (stringSeparators.Length > 2)
        {
            m_textLn3 = stringSeparators[2];
            tempVector = RenderObject.GameXNA.m_font.MeasureString(m_textLn3);
            m_textLn3Pos = new Vector2(m_posBulle.X - (tempVector.X / 2), m_posBulle.Y + (2 + firstLineRedAdjustment) * OneLineStringSize.Y - centerYAdjustment);
        }

        if (stringSeparators.Length > 3)
        {
            m_textLn4 = stringSeparators[3];
            tempVector = RenderObject.GameXNA.m_font.MeasureString(m_textLn4);
            m_textLn4Pos = new Vector2(m_posBulle.X - (tempVector.X / 2), m_posBulle.Y + (3 + firstLineRedAdjustment) * OneLineStringSize.Y - centerYAdjustment);
        }

        if (stringSeparators.Length > 4)
        {
            m_textLn5 = stringSeparators[4];
            tempVector = RenderObject.GameXNA.m_font.MeasureString(m_textLn5);
            m_textLn5Pos = new Vector2(m_posBulle.X - (tempVector.X / 2), m_posBulle.Y + (4 + firstLineRedAdjustment) * OneLineStringSize.Y - centerYAdjustment);
        }

        // Placed 40 left of center and one line height above the bottom edge of the block.
        m_textLnContinuePos = new Vector2(m_posBulle.X - 40, m_posBulle.Y + centerYAdjustment - OneLineStringSize.Y);

        

       
    }

    /// <summary>
    /// Splits only on "\r\n" and always returns at least one element. "a\r\nb" gives ["a","b"], a
    /// trailing CRLF adds an empty last element, and "" gives [""].
    /// </summary>
    string[] manualSplit(string pTextToSplit)
    {
        List<string> retour = new List<string>();

        string restant = pTextToSplit;

        int currentIndex;

        do
        {
            currentIndex = restant.IndexOf("\r\n");

            if (currentIndex == -1)
            {
                //End mark not found
                retour.Add(restant);
            }
            else
            {
                retour.Add(restant.Substring(0, currentIndex));
                // Skips the two characters of the separator before searching again.
                restant = restant.Substring(currentIndex + 2);
            }
        }
        while (currentIndex != -1);



        return retour.ToArray();
    }

    public void Tick()
    {
        m_internalTick++;
        // Each axis closes one sixth of the remaining gap per tick. From 0 toward 1 this gives
        // 0.167, then 0.306, and so on. A gap of 0.03 or less, or a negative gap, snaps straight
        // to the target.
        float diffX = m_aimedScalingX - m_scalingX;
        float diffY = m_aimedScalingY - m_scalingY;

        if (diffX <= 0.03F)
        {
            m_scalingX = m_aimedScalingX;
        }
        else
        {
            m_scalingX += diffX / 6;
        }

        if (diffY <= 0.03F)
        {
            m_scalingY = m_aimedScalingY;
        }
        else
        {
            m_scalingY += diffY / 6;
        }
    }

    public override void HandleInput()
    {
        // The grow animation and wobble counter advance only through this call, once per input
        // handling.
        Tick();
        m_gameData.getKBReader.Poll();
        if (m_gameData.getKBReader.Keypress((int)Microsoft.Xna.Framework.Input.Keys.Escape) || m_gameData.getKBReader.Keypress((int)Microsoft.Xna.Framework.Input.Keys.Enter))
        {
            foreach (SND s in m_gameData.Snds)
            {
                s.UnPause();
            }

            // Clearing CurrentMenu closes the bubble; the sounds are resumed just before so they
            // do not stay paused.
            m_gameData.CurrentMenu = null;
        }
    }

    /// <summary>
    /// True, so the game stays frozen for as long as the bubble is open.
    /// </summary>
    public override bool FreezesGame()
    {
        return true;
    }

    public override void Draw()
    {
        // Adds 0.05 to the scale plus a wobble of ±0.05·ampMultiplier. X uses tick/8 with sine and
        // Y uses tick/10 with cosine, so the two axes drift in and out of phase.
        float currentScalingX = m_scalingX + 0.05F + ampMultiplier * 0.05F * (float)System.Math.Sin(speedMultiplier * (m_internalTick / 8F));
        float currentScalingY = m_scalingY + 0.05F + ampMultiplier * 0.05F * (float)System.Math.Cos(speedMultiplier * (m_internalTick / 10F));

        // Eight black copies, each 0.05 larger than the one before, at alpha 10 (the largest at
        // 5), drawn before the body.
        if (hasShadow)
        {
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.05f, currentScalingY + 0.05f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.10f, currentScalingY + 0.10f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.15f, currentScalingY + 0.15f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.20f, currentScalingY + 0.20f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.25f, currentScalingY + 0.25f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.30f, currentScalingY + 0.30f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.35f, currentScalingY + 0.35f, 0, 0, 0, 10, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
            RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX + 0.40f, currentScalingY + 0.40f, 0, 0, 0, 5, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);
        }

        // The body is drawn with a mid-gray tint at alpha 220 over the shadow layers.
        RenderObject.RenderObj.DrawSpriteFixedWithFlip(m_posBulle.X, m_posBulle.Y, m_infoBulleTileSet.GetTile(0, 0).getPixelRectangle, currentScalingX, currentScalingY, 128, 128, 128, 220, 0f, m_rotCenter,m_flipHorizontal, m_flipVertical);

        // Text waits until both axes are within 0.09 of their targets, so it does not show on a
        // bubble that is still growing.
        if ((m_aimedScalingX - m_scalingX <= 0.09F)
            && (m_aimedScalingY - m_scalingY <= 0.09F))
        {
            if (m_textLn1 != null)
            {
                if (m_firstLineIsRed)
                {
                    // The red first line, with a black outline.
                    RenderObject.RenderObj.DrawTextEntoure(m_textLn1Pos, m_textLn1, Color.Red, Color.Black);
                }
                else
                {
                    RenderObject.RenderObj.DrawTextEntoure(m_textLn1Pos, m_textLn1, Color.White, Color.Black);
                }
            }

            if (m_textLn2 != null)
            {
                RenderObject.RenderObj.DrawTextEntoure(m_textLn2Pos, m_textLn2, Color.White, Color.Black);
            }

            if (m_textLn3 != null)
            {
                RenderObject.RenderObj.DrawTextEntoure(m_textLn3Pos, m_textLn3, Color.White, Color.Black);
            }

            if (m_textLn4 != null)
            {
                RenderObject.RenderObj.DrawTextEntoure(m_textLn4Pos, m_textLn4, Color.White, Color.Black);
            }

            if (m_textLn5 != null)
            {
                RenderObject.RenderObj.DrawTextEntoure(m_textLn5Pos, m_textLn5, Color.White, Color.Black);
            }
            
            if(m_addContineLine)
            {
            // The "boutonA" icon is drawn unscaled, 35 pixels left of the Continue text, using the
            // zero pivot below.
            RenderObject.RenderObj.DrawSpriteFixed(m_textLnContinuePos.X-35, m_textLnContinuePos.Y, m_gameData.TileSets["boutonA"].GetTile(0, 0).getPixelRectangle,1,1,128,128,128,255,0f, EMPTY_ROT_CENTER);
            RenderObject.RenderObj.DrawTextEntoure(m_textLnContinuePos, m_textLnContinue, Color.White, Color.Black);
            }
        }
    }

    /// <summary>
    /// A shared zero pivot, so the icon is drawn from its top-left corner.
    /// </summary>
    static Vector2 EMPTY_ROT_CENTER = new Vector2(0, 0);
}
