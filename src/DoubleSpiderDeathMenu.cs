/*
 * End-of-level panel that reports a win or a failure, the completion time and the remaining life
 * of up to two spiders. Draw calls init on every frame, so the spider and time strings are rebuilt
 * from the current living enemies and a fresh StatisticManager each time before the panel
 * rectangle and text are drawn and base.Draw runs. FreezesGame returns true while this menu is
 * shown.
 */
using ZombieGame;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


/// <summary>
/// Summary description for DoubleSpiderDeathMenu
/// </summary>
public class DoubleSpiderDeathMenu : EndOfLevelMenu
{
    StatisticManager m_statman;
    private string m_time;
    private string m_spider1 = "";
    private string m_spider2 = "";

    public DoubleSpiderDeathMenu(GameData pGameData) : base(pGameData) 
    {
        m_statman = new StatisticManager(pGameData);
    }


    /// <summary>
    /// The first SpiderEnnemy found fills slot one and every later one overwrites slot two, so with
    /// three living spiders the third one's HP is shown as spider #2.
    /// </summary>
    private void init()
    {
        m_spider1 = "";
        m_spider2 = "";
        foreach (Ennemy ennemylist in m_gameData.getLivingEnnemies)
        {
            if (typeof(SpiderEnnemy).IsInstanceOfType(ennemylist))
            {
                if (m_spider1 == "")
                {
                    m_spider1 = ennemylist.getHP + " / " + ennemylist.getMaxHP;
                }
                else
                {
                    m_spider2 = ennemylist.getHP + " / " + ennemylist.getMaxHP;
                }
            }
        }
        // An empty slot means no living spider filled it, so it is shown as dead; with no spiders
        // alive both lines read "DEAD !".
        if (m_spider1 == "")
        {
            m_spider1 = "DEAD !";
        }
        if (m_spider2 == "")
        {
            m_spider2 = "DEAD !";
        }

        StatisticManager m_statman = new StatisticManager(m_gameData);
        m_time = m_statman.getTimeCompleted;
    }

    public override bool FreezesGame()
    {
        return true;
    }

    public override void Draw()
    {
        init();
        int x = 0;
        string st = null;
        // The win or fail choice depends only on whether the current level's end condition reports
        // over at draw time.
        if (m_gameData.CurrentLevel.EndOfLevelCondition.isOver())
        {
            // The x start is picked per message so that each sits roughly centred in the panel;
            // the shorter fail text starts further right.
            x = 350;
            st = "YOU WIN !!!!";
        }
        else
        {
            x = 450;
            st = "YOU FAIL !";
        }

        RenderObject.RenderObj.DrawColoredRectangle(new Rectangle(200, 200, 600, 500), m_gameData.dataMenus.getUnSelectedMenuSurface.tex, 200);
        RenderObject.RenderObj.DrawText(new Vector2(x, 220), st, Color.Navy);
        RenderObject.RenderObj.DrawText(new Vector2(330, 300), "Time         : "+m_time, Color.Navy);
        RenderObject.RenderObj.DrawText(new Vector2(330, 350), "Spider #1 Life  : " + m_spider1, Color.Navy);
        RenderObject.RenderObj.DrawText(new Vector2(330, 400), "Spider #2 Life  : " + m_spider2, Color.Navy);
        base.Draw();
    }
}
