/*
 * Sets up the menu shown when a level ends. It stores the completion flag and both ranking values,
 * stops every sound in m_gameData.Snds, and adds a single selected "OK" item whose click handler
 * is built from the two rankings.
 */
using Microsoft.Xna.Framework;


public class EndOfLevelMenu
    : Menu
{
	//============
	//Attributs
	//-----------------------
    public bool m_levelCompleted;
    public long m_rankingMaster;
    public long m_rankingDetail;
    private bool m_replayWillSave;

    public EndOfLevelMenu(GameData pGameData)
        : base(pGameData)
	{
	}

    public virtual void initializeAsLevelEnded(GameData pGameData, bool pLevelCompleted, long pRankingMaster, long pRankingDetail)
    {
        m_levelCompleted = pLevelCompleted;
        m_rankingMaster = pRankingMaster;
        m_rankingDetail = pRankingDetail;

        foreach (SND lSND in m_gameData.Snds)
        {
            lSND.Stop();
        }

        {
            MenuItem_SaveReplay_ClickHandler lClkHandler = new MenuItem_SaveReplay_ClickHandler(pGameData, pRankingMaster, pRankingDetail);
            // Copies the handler's m_saveReplay value as it stands right after construction; later
            // changes to the handler's field are not read back.
            this.m_replayWillSave = lClkHandler.m_saveReplay;
            // The item is centred horizontally and placed 225 pixels below the vertical centre of
            // the preferred back buffer.
            this.m_MenuItems.Add(new MenuItem(pGameData, new Vector2(RenderObject.GameXNA.getPreferredBackBufferWidth() / 2f, 225 + RenderObject.GameXNA.getPreferredBackBufferHeight() / 2f), "OK", lClkHandler));
            this.m_MenuItems[0].setAimedSize(1);
            this.m_SelectedItem = this.m_MenuItems[0];
        }
    }


    public override void Draw()
    {
        base.Draw();
    }
}
