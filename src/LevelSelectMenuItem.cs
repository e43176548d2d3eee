/*
 * Draws one entry of a level-select menu: a frame holding the level's text, its current difficulty
 * and its preview image, plus the saved replay result when the entry is selected and scaled up.
 * Callers set target deform offsets and scalings with setAimedScaling. Each Draw call moves the
 * current values a quarter of the way toward those targets, recomputes every screen position from
 * them, then issues sprite and text calls through RenderObject. Offsets of the text, difficulty
 * box and image from the frame's rotation center are computed once in the constructor and reused
 * every frame. Draw relies on the order ease, then position, then draw, and its centering step
 * shifts positions that initPositions has just rewritten.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using static RenderObject;
/**
 * Item of the level select menu.
 */
public class LevelSelectMenuItem
{
    /// <summary>
    /// Half the frame's width and height at scaling 1, so the full frame is 308 by 250 pixels.
    /// </summary>
    private const int BASE_WIDTH_D2 = 154, BASE_HEIGHT_D2 = 125;
    private GameData m_gameData;
    private bool m_rankingIsHPLost;
    public string m_levelName;
    private string m_text;

    private static Color SELECTED_TEXT_COLOR = new Color(16, 16, 128, 255);
    private static Color DESELECTED_TEXT_COLOR = new Color(32, 32, 32, 180);
    private static Color SELECTED_DIFFICULTY_COLOR = new Color(128, 16, 16, 255);
    private static Color DESELECTED_DIFFICULTY_COLOR = new Color(32, 32, 32, 180);
    /// <summary>
    /// Layout offsets are measured from the frame's top-left corner at scaling 1; the image
    /// rectangle's 240 by 120 size matches the literals used in initPositions.
    /// </summary>
    private static Vector2 BASE_TEXT_POSITION_FROM_TOPLEFT = new Vector2(8, 12);
    private static float BASE_TEXT_WIDTH = 181;
    private static float BASE_DIFFICULTY_WIDTH = 105;
    private static Vector2 BASE_DIFFICULTY_POSITION_FROM_TOPLEFT = new Vector2(193, 12);
    private static Rectangle BASE_IMAGE_POSITION_FROM_TOPLEFT = new Rectangle(20, 48, 240, 120);
    private static Vector2 BASE_COMPLETED_TEXT_FROM_TOPLEFT = new Vector2(100, 174);
    private static Vector2 BASE_RANKING_TEXT_FROM_TOPLEFT = new Vector2(15, 210);
    
    /// <summary>
    /// Content sprites use a zero origin, so they are placed by their top-left corner, unlike the
    /// frame, which is drawn around m_frameRotCenter.
    /// </summary>
    private static Vector2 CONTENT_ROT_CENTER = new Vector2(0, 0);


    private TileSet m_levelFrame;
    private TileSet m_levelFrameBack;
    private TileSet m_levelImage;
    /// <summary>
    /// A minimum of None hides the item (see visible); m_currentDifficulty chooses both the label
    /// shown and which replay header is read.
    /// </summary>
    public modConst.Difficulty m_minimumDifficulty;
    public modConst.Difficulty m_maximumDifficulty;
    public modConst.Difficulty m_currentDifficulty;
    /** Position of the text of the menu item. */
    public Vector2 m_textPosition;
    public Vector2 m_difficultyPosition;
    public Vector2 m_levelImagePosition;
    Vector2 m_completedTextPosition;
    Vector2 m_rankingTextPosition;

    /// <summary>
    /// Copies of the positions shifted by (10, 5), so the text sits inside its backing box instead
    /// of on its corner; rewritten by initPositions.
    /// </summary>
    public Vector2 m_textPosition_offSetted;
    public Vector2 m_difficultyPosition_offSetted;
    Vector2 m_completedTextPosition_offSetted;
    Vector2 m_rankingTextPosition_offSetted;
    /// <summary>
    /// Offsets from the frame rotation center to each element at scaling 1, fixed at construction.
    /// </summary>
    private Vector2 m_baseTextPosition;
    private Vector2 m_baseDifficultyPosition;
    private Vector2 m_baseImagePosition;

    /// <summary>
    /// The current values ease toward the aimed ones in resolveDeformsAndScalings. Both start at
    /// 0.90, so nothing animates until setAimedScaling changes a target. The current image scalings
    /// are recomputed from the frame size in initPositions.
    /// </summary>
    float m_currentImageScalingX = 1, m_currentImageScalingY = 1;
    float m_currentScalingX = .90f, m_currentScalingY = .90f;

    float m_aimedImageScalingX = 1, m_aimedImageScalingY = 1;
    float m_aimedScalingX = .90f, m_aimedScalingY = .90f;

    /// <summary>
    /// Deforms are pixel offsets added to every drawn position of this item; they start at 0.
    /// </summary>
    float m_currentDeformX, m_currentDeformY;
    float m_aimedDeformX, m_aimedDeformY;
    /** Position of the center the menu item rotates around */
    public Vector2 m_levelFrameBaseCenterPosition;
    public Vector2 m_levelFrameBaseRotCenterOffSetPosition;
    /// <summary>
    /// Frame-local point used as the frame sprite's origin: half the base size plus the rotation
    /// offset given to the constructor.
    /// </summary>
    private Vector2 m_frameRotCenter;

    /**
     * Constructor.
     * 
     * @param pGameData                         Game's global data.
     * @param pRankingIsHPLost                  Is the ranking based on HP lost (otherwise on time).
     * @param pLevelName                        Name of the level.
     * @param pText                             Line of text.
     * @param pLevelFrameBaseCenterPosition     Position of the menu item.
     * @param pLevelFrameBaseRotCenterOffSet    Offset of the center the menu item rotates around.
     */
    public LevelSelectMenuItem(GameData pGameData,  bool pRankingIsHPLost, string pLevelName, string pText,
                                    Vector2 pLevelFrameBaseCenterPosition, Vector2 pLevelFrameBaseRotCenterOffSet, TileSet pLevelFrame, TileSet pLevelFrameBack, TileSet pLevelImage,
                                    modConst.Difficulty pMinimumDifficulty, modConst.Difficulty pMaximumDifficulty)
    {
        m_gameData = pGameData;
        m_rankingIsHPLost = pRankingIsHPLost;
        m_levelName = pLevelName;
        m_text = pText;
        m_levelFrameBaseCenterPosition = pLevelFrameBaseCenterPosition;
        m_levelFrameBaseRotCenterOffSetPosition = pLevelFrameBaseRotCenterOffSet;

        m_levelFrame = pLevelFrame;
        m_levelFrameBack = pLevelFrameBack;
        m_levelImage = pLevelImage;
        m_minimumDifficulty = pMinimumDifficulty;
        m_maximumDifficulty = pMaximumDifficulty;
        // When Medium is the highest difficulty, the item opens on Medium only if the Easy replay
        // is done, and otherwise on Easy. With any other maximum it opens on that maximum.
        if (m_maximumDifficulty == modConst.Difficulty.Medium)
        {
            if (m_gameData.dataReps.isDone(m_gameData.dataReps.getReplayHeader(m_levelName, modConst.Difficulty.Easy)))
            {
                m_currentDifficulty = modConst.Difficulty.Medium;
            }
            else
            {
                m_currentDifficulty = modConst.Difficulty.Easy;
            }
        }
        else
        {
            m_currentDifficulty = m_maximumDifficulty;
        }

        // We compute those things once from the data given to the constructor.
        m_frameRotCenter = new Vector2(BASE_WIDTH_D2 + pLevelFrameBaseRotCenterOffSet.X, BASE_HEIGHT_D2 + pLevelFrameBaseRotCenterOffSet.Y);
        // With a zero rotation offset, the rotation center is (154, 125), so the text offset
        // becomes (8 - 154, 12 - 125) = (-146, -113).
        m_baseTextPosition = new Vector2(
                BASE_TEXT_POSITION_FROM_TOPLEFT.X - m_frameRotCenter.X,
                BASE_TEXT_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);
        m_baseDifficultyPosition = new Vector2(
                BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.X - m_frameRotCenter.X,
                BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);
        m_baseImagePosition = new Vector2(
                BASE_IMAGE_POSITION_FROM_TOPLEFT.X - m_frameRotCenter.X,
                BASE_IMAGE_POSITION_FROM_TOPLEFT.Y - m_frameRotCenter.Y);
    }
    /// <summary>
    /// Sets only targets; Draw eases toward them. An aimed Y scaling of exactly 1.4f sets the image
    /// targets to 1, and any other value copies the frame scalings into them.
    /// </summary>
    public void setAimedScaling(float pAimedDeformX, float pAimedDeformY, float pAimedScalingX, float pAimedScalingY)
    {
        m_aimedDeformX = pAimedDeformX;
        m_aimedDeformY = pAimedDeformY;
        m_aimedScalingX = pAimedScalingX;
        m_aimedScalingY = pAimedScalingY;
        if (pAimedScalingY == 1.4f)
        {
            m_aimedImageScalingX = 1;
            m_aimedImageScalingY = 1;
        }
        else
        {
            m_aimedImageScalingX = pAimedScalingX;
            m_aimedImageScalingY = pAimedScalingY;
        }
    }
    /** Is the level item visible or not. */
    public bool visible()
    {
        // Hidden items are skipped by Draw, which also stops their easing.
        return (m_minimumDifficulty != modConst.Difficulty.None);
    }
    /// <summary>
    /// Each call closes a quarter of the remaining gap and snaps once the gap is below 0.005 for
    /// scalings or 1 pixel for deforms. Going from 0.90 to 1.4, the scaling becomes 1.025, then
    /// 1.11875, and so on. The easing runs once per Draw call, so its speed follows the draw rate.
    /// </summary>
    private void resolveDeformsAndScalings()
    {
        float dif;
        dif = m_aimedScalingX - m_currentScalingX;
        if (Math.Abs(dif) < 0.005f)
        {
            m_currentScalingX = m_aimedScalingX;
        }
        else
        {
            m_currentScalingX += dif / 4;
        }
        dif = m_aimedScalingY - m_currentScalingY;
        if (Math.Abs(dif) < 0.005f)
        {
            m_currentScalingY = m_aimedScalingY;
        }
        else
        {
            m_currentScalingY += dif / 4;
        }

        // Deforms are in pixels, so a gap under one pixel is treated as reached.
        dif = m_aimedDeformX - m_currentDeformX;
        if (Math.Abs(dif) <1 )
        {
            m_currentDeformX = m_aimedDeformX;
        }
        else
        {
            m_currentDeformX += dif / 4;
        }
        dif = m_aimedDeformY - m_currentDeformY;
        if (Math.Abs(dif) < 1)
        {
            m_currentDeformY = m_aimedDeformY;
        }
        else
        {
            m_currentDeformY += dif / 4;
        }
    }
    /// <summary>
    /// rotBaseObj is the top-left corner of the scaled frame: the center position minus the scaled
    /// rotation center. At scaling 1, center (400, 300) and rotation center (154, 125), it is (246,
    /// 175). Text Y is then 175 + 12 = 187. Text X is 400 + (-146 * 1) = 254. X offsets scale with
    /// the frame, while Y offsets from the top edge do not.
    /// </summary>
    private void initPositions()
    {
        float rotBaseObjX = m_levelFrameBaseCenterPosition.X - m_frameRotCenter.X * m_currentScalingX;
        float rotBaseObjY = m_levelFrameBaseCenterPosition.Y - m_frameRotCenter.Y * m_currentScalingY;
        float currentLevelFrameSizeX = BASE_WIDTH_D2 * 2 * m_currentScalingX;
        float currentLevelFrameSizeY = BASE_HEIGHT_D2 * 2 * m_currentScalingY;

        m_textPosition.X = m_currentDeformX + m_levelFrameBaseCenterPosition.X + m_baseTextPosition.X * m_currentScalingX;
        m_textPosition.Y = m_currentDeformY + rotBaseObjY + BASE_TEXT_POSITION_FROM_TOPLEFT.Y;

        m_difficultyPosition.X = m_currentDeformX + m_levelFrameBaseCenterPosition.X + m_baseDifficultyPosition.X * m_currentScalingX;
        m_difficultyPosition.Y = m_currentDeformY + rotBaseObjY + BASE_DIFFICULTY_POSITION_FROM_TOPLEFT.Y;

        // A 240-pixel image plus an 8-pixel margin on each side needs 256 pixels. A narrower frame
        // shrinks the image: scaling 0.75 gives a width of 231, so (231 - 16) / 240 is about
        // 0.896.
        if (currentLevelFrameSizeX >= 256)
        {
            m_currentImageScalingX = 1;
        }
        else
        {
            m_currentImageScalingX = (currentLevelFrameSizeX - 16) / 240;
        }
        // The image needs 48 pixels from the top, 120 pixels of height and an 8-pixel margin, 176
        // in all. At scaling 0.9 the height is 225, so the image stays at 1. At 0.5 the height is
        // 125, giving (125 - 8 - 48) / 120 = 0.575.
        if (currentLevelFrameSizeY - (120 + BASE_IMAGE_POSITION_FROM_TOPLEFT.Y + 8) >=0)
        {
            m_currentImageScalingY = 1;
        }
        else
        {
            m_currentImageScalingY = (currentLevelFrameSizeY - 8  - BASE_IMAGE_POSITION_FROM_TOPLEFT.Y) / 120;
        }
        // Centers the scaled image horizontally inside the scaled frame.
        m_levelImagePosition.X = m_currentDeformX + rotBaseObjX + (currentLevelFrameSizeX - 240 * m_currentImageScalingX) / 2;
        m_levelImagePosition.Y = m_currentDeformY + rotBaseObjY + BASE_IMAGE_POSITION_FROM_TOPLEFT.Y;
        
        // These X values mark the frame's horizontal middle; Draw later subtracts half the
        // measured text width to center the text there.
        m_completedTextPosition.X = m_currentDeformX + rotBaseObjX + currentLevelFrameSizeX / 2;
        m_completedTextPosition.Y = m_currentDeformY + rotBaseObjY + BASE_COMPLETED_TEXT_FROM_TOPLEFT.Y;

        m_rankingTextPosition.X = m_currentDeformX + rotBaseObjX + currentLevelFrameSizeX / 2;
        m_rankingTextPosition.Y = m_currentDeformY + rotBaseObjY + BASE_RANKING_TEXT_FROM_TOPLEFT.Y;

        // The (10, 5) shift matches the padding that Draw adds around text in its backing box.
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
    /// The input is divided by 60 into min. Then sec is min modulo 60, and hrs is the remaining
    /// whole sixties. For example, 7500 gives min 125, sec 5 and hrs 2, which prints "2 min. 5
    /// sec.". When hrs is 0, only the "sec." part is printed.
    /// </summary>
    private string timeToString(int time)
    {
        int min = (int)(time / 60);
        int sec = min % 60;
        int hrs = (min - sec) / 60;
        String ret = "";
        if (hrs > 0) ret = hrs + " min. ";
        ret += sec + " sec.";
        return ret;
    }
    /// <summary>
    /// Expresses HP lost as a truncated percentage of the hero's max HP. Any nonzero loss that
    /// rounds down to 0 reports 1, so only a loss of exactly 0 yields 0, which Draw shows as
    /// "Perfect !". For example, losing 2 of 300 HP gives 0.66, which truncates to 0 and is
    /// returned as 1.
    /// </summary>
    public static int hpLostToPercentageHPLost(GameData pGameData, int pHPLost)
    {
        int result = (int)(100f * pHPLost / pGameData.getHero.getMaxHP);
        if (result == 0 && pHPLost != 0)
        {
            return 1;
        }
        return result;
    }
    /// <summary>
    /// Converts a wanted pixel width into an X scale for the 289-pixel backing texture. For
    /// example, 181 * 0.9 = 162.9 is truncated to 162, giving a scale of about 0.561.
    /// </summary>
    private float getScalingXForTextBoxWidth(int pWantedWidth)
    {
        return (float) pWantedWidth / 289f; // 289 corrseponds to the image width
    }
    private float getScalingYForTextBoxHeight(int pWantedHeight)
    {
        return (float) pWantedHeight / 31f; // 31 corrseponds to the image height
    }
    /**
     * Drawing the menu item on the screen.
     *
     * @param pIsSelected             Is this Level Select Item currently selected?
     */
    public void Draw(bool pIsSelected)
    {
        // Hidden items return before easing, so their animation state stays frozen.
        if (!visible()) return;

        // Easing must come first, because initPositions reads the current scalings and deforms
        // that it updates.
        resolveDeformsAndScalings();
        initPositions();

        // The selected look uses an opaque frame back, boxes at alpha 150, outlined text and a
        // full-color image. The deselected branch uses alpha 75, plain text and an image tinted
        // down to 40.
        if (pIsSelected)
        {
            // The frame is drawn with m_frameRotCenter as its origin, so its rotation center lands
            // on the base center position plus the deform.
            RenderObject.RenderObj.DrawSpriteFixed(
                    (int)(m_levelFrameBaseCenterPosition.X + m_currentDeformX),
                    (int)(m_levelFrameBaseCenterPosition.Y + m_currentDeformY),
                    m_levelFrameBack.GetTile(0, 0).getPixelRectangle,
                    m_currentScalingX, m_currentScalingY, 128, 128, 128, 255, 0f, m_frameRotCenter);
            // The box's Y scale stays at 1, so it is always 31 pixels tall while its width follows
            // the frame scaling.
            RenderObject.RenderObj.DrawSpriteFixed(
                (int)(m_textPosition.X),
                (int)(m_textPosition.Y),
                m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                getScalingXForTextBoxWidth((int)(BASE_TEXT_WIDTH * m_currentScalingX)),
                1,
                128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSpriteFixed(
                (int)(m_difficultyPosition.X),
                (int)(m_difficultyPosition.Y),
                m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                getScalingXForTextBoxWidth((int)(BASE_DIFFICULTY_WIDTH * m_currentScalingX)),
                1,
                128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSmallTextEntoure(
                    m_textPosition_offSetted,
                    m_text,
                    SELECTED_TEXT_COLOR);
            RenderObject.RenderObj.DrawSmallTextEntoure(
                    m_difficultyPosition_offSetted,
                    getDifficultyText(),
                    SELECTED_DIFFICULTY_COLOR);
            RenderObject.RenderObj.DrawSpriteFixed(
                    (int)(m_levelImagePosition.X),
                    (int)(m_levelImagePosition.Y),
                    m_levelImage.GetTile(0, 0).getPixelRectangle,
                    m_currentImageScalingX, m_currentImageScalingY, 128, 128, 128, 255, 0f, CONTENT_ROT_CENTER);
            // Replay results appear only when the Y scaling exceeds 0.94. The starting 0.90 is
            // below that, so the item must be aimed larger first.
            if (m_currentScalingY > .94f)
            {
                // There are three cases: no replay, a completed replay with a ranking, and an
                // incomplete replay with the best survived percentage.
                ReplayDataSet replayToPrint = m_gameData.dataReps.getReplayHeader(m_levelName, m_currentDifficulty);

                String completedText = "", rankingText ="" ;
                Color currentTextColor = SELECTED_TEXT_COLOR;
                if (!replayToPrint.getExists)
                {
                    completedText = "Never Attempted !";
                }
                else if (replayToPrint.getCompleted)
                {
                    currentTextColor = SELECTED_TEXT_COLOR;
                    completedText = "Completed !";
                    if (m_rankingIsHPLost)
                    {
                        // The ranking detail is read either as HP lost, shown as a percentage of
                        // max HP, or as a time passed to timeToString, depending on the
                        // constructor flag.
                        int hpLostPercentage = LevelSelectMenuItem.hpLostToPercentageHPLost(m_gameData, (int)replayToPrint.getRankingDetail);
                        if (hpLostPercentage == 0)
                        {
                            rankingText = "Perfect !";
                        }
                        else
                        {
                            rankingText = "Best : " + hpLostPercentage + "% of base HP lost";
                        }
                    }
                    else
                    {
                        rankingText = "Best : " + timeToString((int)replayToPrint.getRankingDetail);
                    }
                }
                else
                {
                    completedText = "Incomplete";
                    rankingText = "Best : Survived " + replayToPrint.getCompletedPercentage + " %";
                }

                // Shifting left by half the measured width centers the text on the frame's middle.
                // This works every frame only because initPositions rewrites these positions at
                // the start of each Draw. The box is 16 pixels wider than the text to leave the
                // padding that the (10, 5) shift assumes.
                float lengthOfCompletedText = RenderObject.GameXNA.m_smallFont.MeasureString(completedText).X;
                m_completedTextPosition.X -= lengthOfCompletedText / 2;
                m_completedTextPosition_offSetted.X -= lengthOfCompletedText / 2;
                RenderObject.RenderObj.DrawSpriteFixed(
                    (int)(m_completedTextPosition.X),
                    (int)(m_completedTextPosition.Y),
                    m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                    getScalingXForTextBoxWidth((int)(lengthOfCompletedText + 16)),
                    1,
                    128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
                RenderObject.RenderObj.DrawSmallTextEntoure(
                        m_completedTextPosition_offSetted,
                        completedText,
                        currentTextColor);
                // rankingText stays empty only in the never-attempted case, so no second box is
                // drawn there.
                if (rankingText != "")
                {
                    // Cute hack to center text.
                    float lengthOfRankingText = RenderObject.GameXNA.m_smallFont.MeasureString(rankingText).X;
                    m_rankingTextPosition.X -= lengthOfRankingText / 2;
                    m_rankingTextPosition_offSetted.X -= lengthOfRankingText / 2;
                    RenderObject.RenderObj.DrawSpriteFixed(
                        (int)(m_rankingTextPosition.X),
                        (int)(m_rankingTextPosition.Y),
                        m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                        getScalingXForTextBoxWidth((int)(lengthOfRankingText + 16)),
                        1,
                        128, 128, 128, 150, 0f, CONTENT_ROT_CENTER);
                    RenderObject.RenderObj.DrawSmallTextEntoure(
                            m_rankingTextPosition_offSetted,
                            rankingText,
                            currentTextColor);
                }
            }

        }
        else
        {
            // The deselected branch draws the same frame, boxes, labels and image, but never the
            // replay block.
            RenderObject.RenderObj.DrawSpriteFixed(
            (int)(m_levelFrameBaseCenterPosition.X + m_currentDeformX),
            (int)(m_levelFrameBaseCenterPosition.Y + m_currentDeformY),
            m_levelFrameBack.GetTile(0, 0).getPixelRectangle,
            m_currentScalingX, m_currentScalingY, 128, 128, 128, 75, 0f, m_frameRotCenter);
            RenderObject.RenderObj.DrawSpriteFixed(
                (int)(m_textPosition.X),
                (int)(m_textPosition.Y),
                m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                getScalingXForTextBoxWidth((int)(BASE_TEXT_WIDTH * m_currentScalingX)),
                1,
                128, 128, 128, 75, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSpriteFixed(
                (int)(m_difficultyPosition.X),
                (int)(m_difficultyPosition.Y),
                m_gameData.TileSets["LevelTextBack289_31"].GetTile(0, 0).getPixelRectangle,
                getScalingXForTextBoxWidth((int)(BASE_DIFFICULTY_WIDTH * m_currentScalingX)),
                1,
                128, 128, 128, 75, 0f, CONTENT_ROT_CENTER);
            RenderObject.RenderObj.DrawSmallText(
                    m_textPosition_offSetted,
                    m_text,
                    DESELECTED_TEXT_COLOR);
            RenderObject.RenderObj.DrawSmallText(
                    m_difficultyPosition_offSetted,
                    getDifficultyText(),
                    DESELECTED_DIFFICULTY_COLOR);
            // The RGB of 40 darkens the preview image of unselected entries.
            RenderObject.RenderObj.DrawSpriteFixed(
                    (int)(m_levelImagePosition.X),
                    (int)(m_levelImagePosition.Y),
                    m_levelImage.GetTile(0, 0).getPixelRectangle,
                    m_currentImageScalingX, m_currentImageScalingY, 40, 40, 40, 75, 0f, CONTENT_ROT_CENTER);

        }
    }
    /// <summary>
    /// The user-facing name comes from LevelFactory for the difficulty currently shown.
    /// </summary>
    private String getDifficultyText()
    {
        return LevelFactory.getDifficultyNameForUser(this.m_currentDifficulty);
    }
    
}
