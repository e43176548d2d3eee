/*
 * Draws one level card in a selection menu and animates its size. The owner sets a target scale
 * and pixel offset through setAimedScaling. Each Draw call first eases the current values toward
 * those targets, then recomputes every element position from them, then draws the frame, title and
 * difficulty boxes, and level image. When the card is drawn as selected and has grown past a Y
 * scale of 0.94, it also reads the level's replay header and draws a centered completion line and
 * a best-result line. Draw adjusts some position fields after initPositions sets them, so
 * initPositions must run first on every frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
public class TeachingSelectMenuItem {

    /// <summary>
    /// Half the frame's base width and height; the layout math treats the frame as 308 by 250 px at
    /// scale 1.
    /// </summary>
    private const int BASE_WIDTH_D2 = 154;
    private const int BASE_HEIGHT_D2 = 125;

    private GameData m_gameData;
    private bool m_rankingIsHPLost;

	public string m_levelName;
    private string m_text;
	/// <summary>
	/// Screen point where the frame's rotation center is drawn; every other position is derived
	/// from it.
	/// </summary>
	public Vector2 m_levelFrameBaseCenterPosition;
    public Vector2 m_levelFrameBaseRotCenterOffSetPosition;
    private TileSet m_levelFrame;
    private TileSet m_levelFrameBack;
    private TileSet m_levelImage;

	public Vector2 m_textPosition;
    public Vector2 m_difficultyPosition;
    public Vector2 m_levelImagePosition;
    private Vector2 m_completedTextPosition;
    private Vector2 m_rankingTextPosition;

	/// <summary>
	/// Text positions moved 10 px right and 5 px down so the text sits inside its backing box.
	/// </summary>
	public Vector2 m_textPosition_offSetted;
    public Vector2 m_difficultyPosition_offSetted;
    private Vector2 m_completedTextPosition_offSetted;
    private Vector2 m_rankingTextPosition_offSetted;

    /// <summary>
    /// Offsets of the text, difficulty and image from the frame rotation center at scale 1;
    /// initPositions multiplies their X parts by the current scale.
    /// </summary>
    private Vector2 m_baseTextPosition;
    private Vector2 m_baseDifficultyPosition;
    private Vector2 m_baseImagePosition;

	/// <summary>
	/// Image scale is recomputed in initPositions on each frame from the current frame size.
	/// </summary>
	private float m_currentImageScalingX = 1f;
	private float m_currentImageScalingY = 1f;

	/// <summary>
	/// Current values start at 0.9 with zero deform, equal to the default aims, so a card that is
	/// never re-aimed does not animate.
	/// </summary>
	private float m_currentScalingX = 0.9f;
	private float m_currentScalingY = 0.9f;

	private float m_aimedImageScalingX = 1f;
	private float m_aimedImageScalingY = 1f;

	private float m_aimedScalingX = 0.9f;
	private float m_aimedScalingY = 0.9f;

	private float m_currentDeformX;
	private float m_currentDeformY;

	private float m_aimedDeformX;
	private float m_aimedDeformY;

	private Vector2 m_frameRotCenter;

	private static Color SELECTED_TEXT_COLOR = new Color(16, 16, 128, 255);
    private static Color DESELECTED_TEXT_COLOR = new Color(32, 32, 32, 180);
    private static Color SELECTED_DIFFICULTY_COLOR = new Color(128, 16, 16, 255);
    private static Color DESELECTED_DIFFICULTY_COLOR = new Color(32, 32, 32, 180);

    private static Vector2 BASE_TEXT_POSITION_FROM_TOPLEFT = new Vector2(8, 12);
    private static float BASE_TEXT_WIDTH = 181f;
    private static float BASE_DIFFICULTY_WIDTH = 105f; // 105 is way more than it needs to be.
    private static Vector2 BASE_DIFFICULTY_POSITION_FROM_TOPLEFT = new Vector2(193f, 12f); // -> 105 wide
    private static Rectangle BASE_IMAGE_POSITION_FROM_TOPLEFT = new Rectangle(20, 48, 240, 120);
    private static Vector2 BASE_COMPLETED_TEXT_FROM_TOPLEFT = new Vector2(100, 174f);
    private static Vector2 BASE_RANKING_TEXT_FROM_TOPLEFT = new Vector2(15, 210f);
    private static Vector2 CONTENT_ROT_CENTER = new Vector2(0, 0);

    public TeachingSelectMenuItem(GameData pGameData, bool pRankingIsHPLost, string pLevelName, string pText, Vector2 pLevelFrameBaseCenterPosition, Vector2 pLevelFrameBaseRotCenterOffSet,
        TileSet pLevelFrame, TileSet pLevelFrameBack, TileSet pLevelImage) {

        m_gameData = pGameData;
        m_rankingIsHPLost = pRankingIsHPLost;

        m_levelName = pLevelName;
        m_text = pText;
		m_levelFrameBaseCenterPosition = pLevelFrameBaseCenterPosition;
        m_levelFrameBaseRotCenterOffSetPosition = pLevelFrameBaseRotCenterOffSet;
		m_levelFrame = pLevelFrame;
        m_levelFrameBack = pLevelFrameBack;
        m_levelImage = pLevelImage;

        // Rotation center is the frame midpoint plus the caller's offset. With offset (0,0) it is
        // (154,125), which makes the base text offset (8-154, 12-125) = (-146,-113).
        m_frameRotCenter = new Vector2(BASE_WIDTH_D2 + pLevelFrameBaseRotCenterOffSet.X, BASE_HEIGHT_D2 + pLevelFrameBaseRotCenterOffSet.Y);
        m_baseTextPosition = new Vector2(BASE_TEXT_POSITION_FROM_TOPLEFT.X - m_frameRotCenter.X, BASE_TEXT_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);
        m_baseDifficultyPosition = new Vector2(BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.X- m_frameRotCenter.X, BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);
        m_baseImagePosition = new Vector2(BASE_IMAGE_POSITION_FROM_TOPLEFT.X - m_frameRotCenter.X, BASE_IMAGE_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);

		m_textPosition = new Vector2();
        m_difficultyPosition = new Vector2();
        m_levelImagePosition = new Vector2();
        m_completedTextPosition = new Vector2();
        m_rankingTextPosition = new Vector2();

		m_textPosition_offSetted = new Vector2();
        m_difficultyPosition_offSetted = new Vector2();
        m_completedTextPosition_offSetted = new Vector2();
        m_rankingTextPosition_offSetted = new Vector2();
    }

    public void setAimedScaling(float pAimedDeformX, float pAimedDeformY, float pAimedScalingX, float pAimedScalingY) {
		m_aimedDeformX = pAimedDeformX;
		m_aimedDeformY = pAimedDeformY;
		m_aimedScalingX = pAimedScalingX;
		m_aimedScalingY = pAimedScalingY;
        // An aimed Y scale of exactly 1.4f (exact float equality) keeps the image aim at 1; any
        // other value makes the image aim follow the frame scale.
        if (pAimedScalingY == 1.4f) {
            m_aimedImageScalingX = 1f;
            m_aimedImageScalingY = 1f;
        } else {
            m_aimedImageScalingX = pAimedScalingX;
            m_aimedImageScalingY = pAimedScalingY;
        }
    }

    public Boolean visible() {
        return true;
    }

	/// <summary>
	/// Moves each current value a quarter of the remaining gap per call and snaps it once close:
	/// scaling within 0.005, deform (in pixels) within 1. Example: a scale of 0.9 aimed at 1.4 goes
	/// to 1.025, then 1.11875, and so on.
	/// </summary>
	private void resolveDeformsAndScalings() {
		float diffX = m_aimedScalingX - m_currentScalingX;
		float diffY = m_aimedScalingY - m_currentScalingY;
        if (Math.Abs(diffX) < 0.005f) {
			m_currentScalingX = m_aimedScalingX;
		} else {
			m_currentScalingX += diffX/4;
		}
		if (Math.Abs(diffY) < 0.005f) {
			m_currentScalingY = m_aimedScalingY;
		} else {
			m_currentScalingY += diffY/4;
		}

        diffX = m_aimedDeformX - m_currentDeformX;
		diffY = m_aimedDeformY - m_currentDeformY;
		if (Math.Abs(diffX) < 1) {
			m_currentDeformX = m_aimedDeformX;
		} else {
			m_currentDeformX += diffX/4;
		}
		if (Math.Abs(diffY) < 1) {
			m_currentDeformY = m_aimedDeformY;
		} else {
			m_currentDeformY += diffY/4;
		}
	}

    /// <summary>
    /// posX/posY is the scaled frame's top-left, because the frame is drawn around m_frameRotCenter
    /// scaled by the current factors. Text and difficulty X scale with the frame, but their Y stays
    /// a fixed 12 px below the scaled top.
    /// </summary>
    private void initPositions() {
        float posX = m_levelFrameBaseCenterPosition.X - m_frameRotCenter.X * m_currentScalingX;
        float posY = m_levelFrameBaseCenterPosition.Y - m_frameRotCenter.Y * m_currentScalingY;

        float baseWidth = 2 * BASE_WIDTH_D2 * m_currentScalingX;
        float baseHeight = 2 * BASE_HEIGHT_D2 * m_currentScalingY;

        m_textPosition.X = m_currentDeformX + m_levelFrameBaseCenterPosition.X + m_baseTextPosition.X * m_currentScalingX;
        m_textPosition.Y = m_currentDeformY + posY + BASE_TEXT_POSITION_FROM_TOPLEFT.Y;

        m_difficultyPosition.X = m_currentDeformX + m_levelFrameBaseCenterPosition.X + m_baseDifficultyPosition.X* m_currentScalingX;
        m_difficultyPosition.Y = m_currentDeformY + posY + BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.Y;

        // The image keeps 8 px side margins. At scale X 0.7 the frame is 215.6 px wide, so the
        // image scale is (215.6-16)/240 ≈ 0.83; from 256 px wide upward it stays 1.
        if (baseWidth >= 256) {
            m_currentImageScalingX = 1f;
        } else {
            m_currentImageScalingX = (baseWidth - 16) / 240;
        }
        // The image needs 48 + 120 + 8 = 176 px of frame height. At scale Y 0.6 the height is 150,
        // giving (150-8-48)/120 ≈ 0.78.
        if (baseHeight - (120 + BASE_IMAGE_POSITION_FROM_TOPLEFT.Y + 8) >= 0) {
            m_currentImageScalingY = 1f;
        } else {
            m_currentImageScalingY = (baseHeight - 8 - BASE_IMAGE_POSITION_FROM_TOPLEFT.Y) / 120;
        }

        // Centers the possibly shrunk image horizontally within the frame.
        m_levelImagePosition.X = m_currentDeformX + posX + (baseWidth - 240 * m_currentImageScalingX) / 2f;
        m_levelImagePosition.Y = m_currentDeformY + posY + BASE_IMAGE_POSITION_FROM_TOPLEFT.Y;

        // Completion and ranking X start at the frame's horizontal middle; Draw later shifts them
        // left by half the measured text width.
        m_completedTextPosition.X = m_currentDeformX + posX + baseWidth / 2;
        m_completedTextPosition.Y = m_currentDeformY + posY + BASE_COMPLETED_TEXT_FROM_TOPLEFT.Y;

        m_rankingTextPosition.X = m_currentDeformX + posX + baseWidth / 2;
        m_rankingTextPosition.Y = m_currentDeformY + posY + BASE_RANKING_TEXT_FROM_TOPLEFT.Y;

        m_textPosition_offSetted.X = m_textPosition.X + 10;
        m_textPosition_offSetted.Y = m_textPosition.Y + 5;

        m_difficultyPosition_offSetted.X = m_difficultyPosition.X + 10;
        m_difficultyPosition_offSetted.Y = m_difficultyPosition.Y + 5;

        m_completedTextPosition_offSetted.X = m_completedTextPosition.X + 10;
        m_completedTextPosition_offSetted.Y = m_completedTextPosition.Y + 5;

        m_rankingTextPosition_offSetted.X = m_rankingTextPosition.X + 10;
        m_rankingTextPosition_offSetted.Y = m_rankingTextPosition.Y + 5;
    }

    /// <summary>
    /// Treats the value as 60 units per second: 7500 gives 125 s, printed as "2 min. 5 sec."; under
    /// a minute only the seconds part is shown.
    /// </summary>
    private string timeToString(int time) {
        int totalSeconds = time / 60;
        int seconds = totalSeconds % 60;
        int minutes = (totalSeconds - seconds) / 60;

        string retStr = "";
        if (minutes > 0) {
            retStr = minutes + " min. ";
        }
        retStr += seconds + " sec.";

        return retStr;
    }

    /// <summary>
    /// Returns the loss as a percentage of the hero's max HP, truncated toward zero. Any nonzero
    /// loss that truncates to 0 is reported as 1, so only a loss of exactly 0 yields "Perfect !".
    /// Example: 2 lost out of 300 gives 0.66, truncated to 0, returned as 1.
    /// </summary>
    public static int hpLostToPercentageHPLost(GameData pGameData, int pHPLost) {
        int hp;
        hp = (int)(100 * ((float)pHPLost) / pGameData.getHero.getMaxHP);
        if (hp == 0 && pHPLost != 0) {
            return 1;
        } else {
            return hp;
        }
    }
    /// <summary>
    /// Converts a wanted pixel width into an X scale for the 289 px wide text-back sprite.
    /// </summary>
    private float getScalingXForTextBoxWidth(int pWantedWidth) {
        return pWantedWidth / 289.0f;
    }
    private float getScalingYForTextBoxHeight(int pWantedHeight) {
        return pWantedHeight / (float)31.0f;
    }
    public void Draw(bool pIsSelected) {
		if (!visible()) { return; } 

		// Easing must come before initPositions, which reads the current values; together they
		// make each Draw call one animation step.
		resolveDeformsAndScalings();
        initPositions();

		if (pIsSelected) {
			// Selected: the frame is fully opaque, the boxes use alpha 150, and the text is
			// outlined.
			RenderObject.RenderObj.DrawSpriteFixed((int)(m_levelFrameBaseCenterPosition.X + m_currentDeformX), (int)(m_levelFrameBaseCenterPosition.Y + m_currentDeformY) , m_levelFrameBack.GetTile(0, 0).getPixelRectangle, m_currentScalingX, m_currentScalingY, 128, 128, 128, 255, 0f, m_frameRotCenter);

            RenderObject.RenderObj.DrawSpriteFixed((int)m_textPosition.X, (int)m_textPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
              getScalingXForTextBoxWidth((int)(BASE_TEXT_WIDTH * m_currentScalingX)), 1, 128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSpriteFixed((int)m_difficultyPosition.X, (int)m_difficultyPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
              getScalingXForTextBoxWidth((int)(BASE_DIFFICULTY_WIDTH * m_currentScalingX)), 1, 128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSmallTextEntoure(m_textPosition_offSetted, m_text, SELECTED_TEXT_COLOR);
            RenderObject.RenderObj.DrawSmallTextEntoure(m_difficultyPosition_offSetted, getDifficultyText(), SELECTED_DIFFICULTY_COLOR);
            RenderObject.RenderObj.DrawSpriteFixed((int)m_levelImagePosition.X, (int)m_levelImagePosition.Y, m_levelImage.GetTile(0, 0).getPixelRectangle,
              m_currentImageScalingX, m_currentImageScalingY, 128, 128, 128, 255, 0f, CONTENT_ROT_CENTER);

            // Replay info appears only once the card has grown past 0.94 in Y, so it stays hidden
            // while the card is still small.
            if (m_currentScalingY > 0.94f) {
                ReplayDataSet repSet = m_gameData.dataReps.getTeachingReplayHeader(m_levelName);
                string completedStr = "";
                string rankingStr = "";
                Color precColor = SELECTED_TEXT_COLOR;
                // With no replay, only the completion line is drawn, because rankingStr stays
                // empty.
                if (!repSet.getExists) {
                    completedStr = ("Never Attempted !");
                } else {
                    if (repSet.getCompleted) {
                        precColor = SELECTED_TEXT_COLOR;
                        completedStr = ("Completed !");
                        // The ranking detail is read as HP lost or as time, depending on the flag
                        // given at construction.
                        if (m_rankingIsHPLost) {
                            int hpLost = hpLostToPercentageHPLost(m_gameData, (int)repSet.getRankingDetail);
                            if (hpLost == 0) {
                                rankingStr = ("Perfect !");
                            } else {
                                rankingStr = ("Best : " + hpLost + "% of base HP lost");
                            }
                        } else {
                            rankingStr = ("Best : " + timeToString((int)repSet.getRankingDetail));
                        }
                    } else {
                        completedStr = ("Incomplete");
                        rankingStr = ("Best : Survived " + repSet.getCompletedPercentage + " %");
                    }
                }

                // Position the texts :
                float completedStrWidth = RenderObject.GameXNA.m_smallFont.MeasureString(completedStr).X;
                // Shifting both positions left by half the width centers the text on the frame
                // middle. This changes fields that initPositions rebuilt earlier in this frame.
                m_completedTextPosition.X -= completedStrWidth/2;
                m_completedTextPosition_offSetted.X -= completedStrWidth/2;

                // The box is 16 px wider than the text; with the 10 px text offset it extends 10
                // px to the left of the text and 6 px to the right.
                RenderObject.RenderObj.DrawSpriteFixed((int)m_completedTextPosition.X, (int)m_completedTextPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                  getScalingXForTextBoxWidth((int)(completedStrWidth + 16)), 1f, 128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
                RenderObject.RenderObj.DrawSmallTextEntoure(m_completedTextPosition_offSetted, completedStr, precColor);

                if (rankingStr != "") {
                    float rankingStrWidth = RenderObject.GameXNA.m_smallFont.MeasureString(rankingStr).X;
                    m_rankingTextPosition.X -= rankingStrWidth / 2;
                    m_rankingTextPosition_offSetted.X -= rankingStrWidth / 2;

                    RenderObject.RenderObj.DrawSpriteFixed((int)m_rankingTextPosition.X, (int)m_rankingTextPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                      getScalingXForTextBoxWidth((int)(rankingStrWidth + 16)), 1f, 128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
                    RenderObject.RenderObj.DrawSmallTextEntoure(m_rankingTextPosition_offSetted, rankingStr, precColor);
                }
            }

		} else {
			// Deselected: everything is drawn at alpha 75 with plain text, and the image is
			// darkened to 40 per channel.
			RenderObject.RenderObj.DrawSpriteFixed((int)(m_levelFrameBaseCenterPosition.X + m_currentDeformX), (int)(m_levelFrameBaseCenterPosition.Y + m_currentDeformY), m_levelFrameBack.GetTile(0, 0).getPixelRectangle, m_currentScalingX, m_currentScalingY, 128, 128, 128, 75, 0f, m_frameRotCenter);

            RenderObject.RenderObj.DrawSpriteFixed((int)m_textPosition.X, (int)m_textPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
              getScalingXForTextBoxWidth((int)(BASE_TEXT_WIDTH * m_currentScalingX)), 1, 128, 128, 128, 75, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSpriteFixed((int)m_difficultyPosition.X, (int)m_difficultyPosition.Y, m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
              getScalingXForTextBoxWidth((int)(BASE_DIFFICULTY_WIDTH * m_currentScalingX)), 1, 128, 128, 128, 75, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSmallText(m_textPosition_offSetted, m_text, DESELECTED_TEXT_COLOR);
            RenderObject.RenderObj.DrawSmallText(m_difficultyPosition_offSetted, getDifficultyText(), DESELECTED_DIFFICULTY_COLOR);
            RenderObject.RenderObj.DrawSpriteFixed((int)m_levelImagePosition.X, (int)m_levelImagePosition.Y, m_levelImage.GetTile(0, 0).getPixelRectangle,
              m_currentImageScalingX, m_currentImageScalingY, 40, 40, 40, 75, 0f, CONTENT_ROT_CENTER);
        }
    }

    private string getDifficultyText() {
        // Always returns the Hard difficulty's display name, whichever level this card shows.
        return LevelFactory.getDifficultyNameForUser(modConst.Difficulty.Hard);
    }
}
