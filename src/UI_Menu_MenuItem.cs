/*
 * A single animated menu button. It has a text label laid over twelve scrolling translucent strips
 * cut from three inner tile sets, framed by two corner sprites from one contour tile set. Owners
 * call setAimedSize with a target size (PausedGameMenu passes 0.25 to 1). Each Draw first runs
 * initPositions, which eases the current size toward the target and derives the scale, alpha,
 * corner positions and strip scrolling from it. Click plays the menu click sound and passes the
 * click to the IMenuClickHandler. MenuItemSound reuses all of this to show the sound or music
 * volume and change it with left/right input.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

/// <summary>
/// Classe d'item de menu
/// </summary>
public class MenuItem
{
    #region readonly & const

    private const int POS_CENTRE_TEXT_X = 240;
    /// <summary>
    /// Number of inner strips; the per-strip arrays are indexed from 0 to this value minus 1.
    /// </summary>
    private const int interieurPartCount = 12;

    #endregion readonly & const


    #region static
    /// <summary>
    /// Both corners use (200,50), half of the 400x100 contour tile. The bottom-right copy is also
    /// rotated by Pi.
    /// </summary>
    private static Vector2 m_rotCenterTopLeft = new Vector2(200f, 50f);
    private static Vector2 m_rotCenterBottomRight = new Vector2(200f, 50f);
    private static Vector2 m_rotCenterInterieur = new Vector2(100f, 50);

    /// <summary>
    /// Base value plus modifier times size. Scaling is 0.75 + 0.25*size, giving 1.0 at size 1 and
    /// 0.8125 at 0.25. Alpha is 80 + 175*size, giving 255 at size 1 and 123 at 0.25 after the byte
    /// cast.
    /// </summary>
    private static float m_baseScaling = 0.75f;         // facteur d'agrandissement de base
    private static float m_baseAlpha = 80f;             // alpha de base
    private static Vector2 m_baseTopLeftDistFromCentre = new Vector2(-10, -10);    // déplacement top left de base, a partir du centre 
    private static Vector2 m_baseBottomRightDistFromCentre = new Vector2(10, 10);  // déplacement bottom right de base , a partir du centre
    private static float m_modScaling = 0.25f;       // variable de modification du scaling au fur et a mesure que l'item devient actif
    private static float m_modAlpha = 175f;           // variable de modification de l'alpha au fur et a mesure que l'item devient actif
    private static Vector2 m_modTopLeftDistFromCentre = new Vector2(-40, -10); // idem scaling mais pour le top left
    private static Vector2 m_modBottomRightDistFromCentre = new Vector2(40, 10);// idem scaling mais pour le bottom right + le centre

    /// <summary>
    /// Horizontal source offset of each strip inside its tile.
    /// </summary>
    private static int[] m_interieurSourceX = new int[] { 0, 33, 66, 0, 11, 22, 33, 44, 55, 0, 33, 66 };
    #endregion static

    #region Var
    protected GameData m_gameData;
    public Vector2 m_positionCentre;             // position du point central de l'item
    private String m_text;                       // texte que contient l'item
    private IMenuClickHandler m_handler;         // handler de clique.

    /// <summary>
    /// Hover and selection counters, kept between 0 and 150 by Draw.
    /// </summary>
    private Int32 m_MouseOverValue;
    private Int32 m_isSelectedValue;

    private TileSet m_tSetMenuContour;

    private TileSet m_tSetMenuInterieurL1;        
    private TileSet m_tSetMenuInterieurL2;
    private TileSet m_tSetMenuInterieurL3;

    private Vector2 m_posContourTopLeft;          // position top left du tileset du cadre global 
    private Vector2 m_posContourBottomRight;      // position bottom right du tileset du cadre global
    private float m_scaling;                      // facteur d'agrandissement de la zone interieur et des cadres.
    /// <summary>
    /// Starts at 0, so a new item grows toward its first target size.
    /// </summary>
    private float m_size;                         // taille effective a l'instant T
    private float m_aimedSize;                    // taille visé.
    private Byte m_alpha;                         // alpha du cadre global
    private Int32 m_posTexteX;
    private Int32 m_posTexteY;


    /// <summary>
    /// Per-instance vertical scroll offset of each strip inside its tile. It changes every frame
    /// and wraps to 199.
    /// </summary>
    private float[] m_interieurSourceY = new float[] { 0, 33, 66, 0, 11, 22, 33, 44, 55, 0, 33, 66 };         // position Y pour chaque tranche du tileset 

    private TileSet[] m_tSetInterieur;                                                             // tileset a utiliser par tranche 
    /// <summary>
    /// Each strip's alpha is multiplied by m_alpha/255 when drawn.
    /// </summary>
    private Byte[] m_interieurAlpha = new Byte[] { 170, 100, 50, 100, 70, 40, 120, 80, 60, 150, 100, 50 };    // alpha par tranche 
    private float[] m_interieurVelocityY = new float[] { 0.2f, 0.33f, 0.5f, 1, 0, 8, 0.7f, 0.4f, 0.6f, 0.8f, 0.25f, 0.55f, 0.72f };    // vitesse de défilement par tranche 
    /// <summary>
    /// Scratch rectangles reused on every draw instead of being created each frame.
    /// </summary>
    private Rectangle rectTravail = new Rectangle();
    private Rectangle rectTemp = new Rectangle();
    #endregion Var



    public MenuItem(GameData pGameData, Vector2 pPositionCentre, String pText, IMenuClickHandler pClickHandler)
    {
        this.m_gameData = pGameData;

        // The centre must be set before setText, because the label position is computed from it.
        this.m_positionCentre = pPositionCentre;
        this.m_handler = pClickHandler;
        this.m_tSetMenuContour = this.m_gameData.TileSets["MenuContour400_100"]; 


        this.m_tSetMenuInterieurL1 = this.m_gameData.TileSets["MenuInterieurL1300_200"];
        this.m_tSetMenuInterieurL2 = this.m_gameData.TileSets["MenuInterieurL2300_200"];
        this.m_tSetMenuInterieurL3 = this.m_gameData.TileSets["MenuInterieurL3300_200"];
        // Strip i uses this tile set: strips 0-2 use L1, 3-8 use L2 and 9-11 use L3.
        this.m_tSetInterieur = new TileSet[] { m_tSetMenuInterieurL1, m_tSetMenuInterieurL1, m_tSetMenuInterieurL1, 
                                               m_tSetMenuInterieurL2, m_tSetMenuInterieurL2, m_tSetMenuInterieurL2, m_tSetMenuInterieurL2, m_tSetMenuInterieurL2, m_tSetMenuInterieurL2, 
                                               m_tSetMenuInterieurL3, m_tSetMenuInterieurL3, m_tSetMenuInterieurL3,}; // tileset a utiliser par tranche 

        setText(pText);
    }
    public void setPositionCentre(Vector2 pPositionCentre)
    {
        this.m_positionCentre = pPositionCentre;
        // Re-runs setText so the label moves along with the centre.
        setText(m_text);
    }

    /// <summary>
    /// Centres the label on m_positionCentre using the measured text size. With null text the
    /// previous label position is kept.
    /// </summary>
    public void setText(String pText)
    {
        m_text = pText;
        if (m_text != null)
        {
            Vector2 textLength = RenderObject.GameXNA.m_font.MeasureString(m_text);
            this.m_posTexteX = (int)(m_positionCentre.X - textLength.X/2);
            this.m_posTexteY = (int)(m_positionCentre.Y - textLength.Y/2 );
        }
    }

    /// <summary>
    /// Does nothing here; MenuItemSound overrides it to change the volume.
    /// </summary>
    public virtual void receiveRightLeftInput(Boolean pLeft)
    {
        
    }

    public void setAimedSize(Single pAimedSize)
    {
        m_aimedSize = pAimedSize;
    }
    #region Get.Set
    /// <summary>
    /// Le gestionnaire du clique sur un item.
    /// </summary>
    public IMenuClickHandler ClickHandler
    {
        get { return m_handler; }
        set { m_handler = value; }
    }

    /// <summary>
    /// Le texte
    /// </summary>
    public string Text
    {
        get { return m_text; }
        // Unlike setText, this setter does not recompute the label position.
        set { m_text = value; }
    }
    #endregion Get.Set

    /// <summary>
    /// Appelé si l'item est cliqué.
    /// </summary>
    public void Click()
    {
        m_gameData.dataSnd.SND_MenuClick.PlaySound(1, 0.0f);
        // The click sound is played before the handler runs.
        m_handler.HandleClick(m_gameData);
    }

    /// <summary>
    /// Dit true si la souris est au dessus du menu.
    /// </summary>
    public Boolean isMouseOver()
    {

        MouseState mouseState = Mouse.GetState();

        int mouseX = mouseState.X; // get mouse x and y positions
        int mouseY = mouseState.Y;

        return false;
    }
    /// <summary>
    /// prepare les variabes pour la frame actuelle.
    /// </summary>
    public void initPositions()
    {
        // taille effective.
        float diff = this.m_aimedSize - this.m_size;
        // Within 0.005 of the target the size snaps to it; otherwise it closes a quarter of the
        // gap each frame. From 0 toward 1 this gives 0.25, 0.4375, 0.578 and so on.
        if (Math.Abs(diff) < 0.005)
        {
            m_size = m_aimedSize;
        }
        else
        {
            this.m_size += diff / 4;
        }

        this.m_scaling = m_baseScaling + m_modScaling * this.m_size;
        this.m_alpha = (byte)(m_baseAlpha + m_modAlpha * this.m_size);
        // At size 1 the corners sit at the centre plus (-50,-20) and (50,20); at size 0 they sit
        // at plus or minus (10,10).
        this.m_posContourTopLeft.X = this.m_positionCentre.X + m_baseTopLeftDistFromCentre.X + m_modTopLeftDistFromCentre.X * m_size;
        this.m_posContourTopLeft.Y = this.m_positionCentre.Y + m_baseTopLeftDistFromCentre.Y + m_modTopLeftDistFromCentre.Y * m_size;
        this.m_posContourBottomRight.X = this.m_positionCentre.X + m_baseBottomRightDistFromCentre.X + m_modBottomRightDistFromCentre.X * m_size;
        this.m_posContourBottomRight.Y = this.m_positionCentre.Y + m_baseBottomRightDistFromCentre.Y + m_modBottomRightDistFromCentre.Y * m_size;

        //aniamtion des parties interieures.
        for (int i = 0; i < interieurPartCount; i++)
        {
            // Scrolls each strip upward by velocity*30*size, so strips of a size-0 item do not
            // move.
            m_interieurSourceY[i] -= (m_interieurVelocityY[i] * 30) * this.m_size;
            // The check uses the truncated value, so an offset only wraps to 199 once it reaches
            // -1 or below.
            if ((int)m_interieurSourceY[i] < 0 ) m_interieurSourceY[i] = 199;
        }


    }

    /// <summary>
    /// dessine l'item si actif
    /// </summary>
    /// <param name="pIsSelected"></param>
    public void Draw(Boolean pIsSelected)
    {
        this.initPositions();


        #region tests mouse
        if (this.isMouseOver())
        {
            this.m_MouseOverValue += 12;
            if (this.m_MouseOverValue > 150)
            {
                this.m_MouseOverValue = 150;
            }
        }
        else
        {
            this.m_MouseOverValue -= 12;
            if (this.m_MouseOverValue < 0)
            {
                this.m_MouseOverValue = 0;
            }
        }
        #endregion tests mouse

        //dessin des tranches interieurs
        float modAlpha = (float)m_alpha / 255;
        for (int i = 0; i < interieurPartCount; i++)
        {

            // The source window is 200x100, taken from the tile at the strip's X offset and
            // current scroll Y.
            this.rectTemp = this.m_tSetInterieur[i].GetTile(0, 0).getPixelRectangle;
            this.rectTravail.X = (int)(rectTemp.X + m_interieurSourceX[i]);
            this.rectTravail.Y = rectTemp.Y + (int)m_interieurSourceY[i];
            this.rectTravail.Width = 200;
            this.rectTravail.Height = 100;
            int restHeight = 0;

            // IF le rectangle passe trop bas, on le recoupe et on en fera un autre au dessus
            if ((int)m_interieurSourceY[i] + rectTravail.Height > 200)
            {
                restHeight = (int)m_interieurSourceY[i] + rectTravail.Height - 200;
                rectTravail.Height -= restHeight;
            }

            // Horizontal scale grows by 0.025 per strip. Vertical scale is
            // scaling*0.5*(1-(1-scaling)*0.8), so it is 0.5 at scaling 1.
            RenderObject.RenderObj.DrawSpriteFixed(this.m_positionCentre.X, this.m_positionCentre.Y,
                                                   rectTravail,
                                                   this.m_scaling * (1.3f + i * 0.025f), this.m_scaling * (0.5f) * (1 - (1 - m_scaling) * 0.8f),
                                                   0x80, 0x80, 0x80, (byte)(modAlpha * m_interieurAlpha[i]),
                                                   0, m_rotCenterInterieur);

            // DRAW RESTE
            if (restHeight != 0)
            {
                rectTravail.Y = rectTemp.Y;
                rectTravail.Height = restHeight;
                // The remainder is drawn lower by the first piece's height (100 - restHeight)
                // times scaling*0.5.
                RenderObject.RenderObj.DrawSpriteFixed(this.m_positionCentre.X,
                                                       this.m_positionCentre.Y + ((50*2) - restHeight) * m_scaling * 0.5f,
                                                       rectTravail,
                                                       this.m_scaling * (1.3f + i * 0.025f), this.m_scaling * (0.5f) * (1 - (1 - m_scaling) * 0.8f),
                                                       0x80, 0x80, 0x80, (byte)(modAlpha * m_interieurAlpha[i]),
                                                       0, m_rotCenterInterieur);
            }

        }





        // DRAW CONTOUR
        if (pIsSelected)
        {
            // Rises by 12 per selected frame up to 150, and resets to 0 when the item is not
            // selected.
            this.m_isSelectedValue += 12;
            if (this.m_isSelectedValue > 150)
            {
                this.m_isSelectedValue = 150;
            }
            RenderObject.RenderObj.DrawSpriteFixed(this.m_posContourTopLeft.X, this.m_posContourTopLeft.Y,
                                                                  this.m_tSetMenuContour.GetTile(0, 0).getPixelRectangle,
                                                                  this.m_scaling, this.m_scaling,
                                                                  0x80, 0x80, 0x80, this.m_alpha,
                                                                  0, m_rotCenterTopLeft);
            // The same contour tile, rotated by Pi about its centre, forms the opposite corner.
            RenderObject.RenderObj.DrawSpriteFixed(this.m_posContourBottomRight.X, this.m_posContourBottomRight.Y,
                                                                  this.m_tSetMenuContour.GetTile(0, 0).getPixelRectangle,
                                                                  this.m_scaling, this.m_scaling,
                                                                  0x80, 0x80, 0x80, this.m_alpha,
                                                                  MathHelper.Pi, m_rotCenterBottomRight);


            // Selected items use Menu.SELECTED_MENU_ITEM_TEXTCOLOR; unselected ones are drawn
            // grey.
            RenderObject.RenderObj.DrawTextEntoure(new Vector2(this.m_posTexteX, this.m_posTexteY), this.m_text, Menu.SELECTED_MENU_ITEM_TEXTCOLOR, Color.Black);
        }
        else
        {
            m_isSelectedValue = 0;
            RenderObject.RenderObj.DrawSpriteFixed(this.m_posContourTopLeft.X, this.m_posContourTopLeft.Y,
                                                                  this.m_tSetMenuContour.GetTile(0, 0).getPixelRectangle,
                                                                  this.m_scaling, this.m_scaling,
                                                                  0x80, 0x80, 0x80, this.m_alpha,
                                                                  0, m_rotCenterTopLeft);
            RenderObject.RenderObj.DrawSpriteFixed(this.m_posContourBottomRight.X, this.m_posContourBottomRight.Y,
                                                                  this.m_tSetMenuContour.GetTile(0, 0).getPixelRectangle,
                                                                  this.m_scaling, this.m_scaling,
                                                                  0x80, 0x80, 0x80, this.m_alpha,
                                                                  MathHelper.Pi, m_rotCenterBottomRight);
            RenderObject.RenderObj.DrawTextEntoure(new Vector2(this.m_posTexteX, this.m_posTexteY), this.m_text, Color.Gray, Color.Black);
        }
    }




}


/// <summary>
/// Volume item. When m_isSound is true it controls the sound volume, otherwise the music volume.
/// </summary>
class MenuItemSound : MenuItem
{
    private Boolean m_isSound;

    public MenuItemSound(GameData pGameData, Vector2 pPositionCentre, String pText, IMenuClickHandler pClickHandler, Boolean pIsSound)
        : base(pGameData, pPositionCentre, pText, pClickHandler)
    {
        this.m_isSound = pIsSound;

        if (m_isSound)
        {
            // The label shows the current volume as a percentage truncated to an int.
            setText("Sound volume : " + (int)(SNDDesc.getPowerSoundVolume() * 100) + " %");
        }
        else
        {
            setText("Music volume : " + (int)(SNDDesc.getPowerMusicVolume() * 100) + " %");
        }
    }

    /// <summary>
    /// Each press moves the volume by 0.01 and clamps it to between 0 and 1. For example, 0.995 +
    /// 0.01 gives 1.005, which is stored as 1 and shown as 100 %.
    /// </summary>
    public override void receiveRightLeftInput(Boolean pLeft)
    {
        if (m_isSound)
        {
            float power = 0;
            if (pLeft)
            {
                power = SNDDesc.getPowerSoundVolume() - 0.01f;
            }
            else
            {
                power = SNDDesc.getPowerSoundVolume() + 0.01f;
            }
            if (power < 0) power = 0;
            if (power > 1) power = 1;
            // Only the sound setter receives m_gameData; the music setter is called with the value
            // alone.
            SNDDesc.setPowerSoundVolume(this.m_gameData, power);

            setText("Sound volume : " + (int)(power * 100) + " %");

        }
        else
        {
            float power = 0;
            if (pLeft)
            {
                power = SNDDesc.getPowerMusicVolume() - 0.01f;
            }
            else
            {
                power = SNDDesc.getPowerMusicVolume() + 0.01f;
            }
            if (power < 0) power = 0;
            if (power > 1) power = 1;
            SNDDesc.setPowerMusicVolume(power);
            setText("Music volume : " + (int)(power * 100) + " %");
        }
    }
}
