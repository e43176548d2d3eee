/*
 * A Boule with a weight (m_Poid) and two timed states, opened and flashing, each kept as a start
 * and end tick compared with m_gameData.Tick. open and flash start a timer from the current tick.
 * Tick runs the base update, clears each state once its end tick is reached, then sets the tint: a
 * triangle wave while flashing, otherwise the BlueAndGreen of the Ennemy given to initComponents,
 * so that call must come before a non-flashing Tick.
 */
using Microsoft.Xna.Framework;

public class BouleTrain : Boule
{
    private TrainAI m_ai;
    private Ennemy m_enn;

    public int m_Poid;
    public bool m_opened;
    public long m_openStartTime;
    public long m_openEndTime;

    private long m_flashStartTime;
    private long m_flashEndTime;
    private bool m_flashing;

    public BouleTrain(GameData pGameData, int pLayer, BouleDescription pBoulDesc, float pStartRad, long pExpiryTick, int pPoid)
        : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick)
    {
        m_Poid = pPoid;
    }

    public virtual void initComponents(TrainAI pTrainAI, Ennemy pEnn)
    {
        this.m_ai = pTrainAI;
        this.m_enn = pEnn;
    }

    public virtual Boule[] getAllRelatedBoules()
    {
        return null;
    }

    public override void Tick()
    {
        base.Tick();

        // The end ticks start at 0, so before open is first called m_opened is cleared on every
        // Tick.
        if (m_gameData.Tick >= m_openEndTime)
        {
            m_opened = false;
        }
        if (m_gameData.Tick >= m_flashEndTime)
        {
            m_flashing = false;
        }

        if (m_flashing)
        {
            // The +10 starts the wave partway up a ramp. One cycle is 40 ticks, rising for 20 and
            // falling for 20, between 63 and 177. Example: 15 ticks into a flash, lTomf = 25 and
            // 25/20 = 1 is odd, so 19 - 5 = 14 and blueAndGreen = 14*6+63 = 147.
            long lTomf = m_gameData.Tick - m_flashStartTime + 10;
            if ((lTomf / 20) % 2 == 0)
            {
                blueAndGreen = (int)((lTomf % 20) * 6) + 63;
                red = blueAndGreen;
            }
            else
            {
                lTomf = 19 - (lTomf % 20);
                blueAndGreen = (int)(lTomf * 6) + 63;
                red = blueAndGreen;
            }
        }
        else
        {
            blueAndGreen = m_enn.BlueAndGreen;
            red = 128;
        }
    }

    public void open(int pTime)
    {
        m_opened = true;
        m_openStartTime = m_gameData.Tick;
        m_openEndTime = m_openStartTime + pTime;
        // Runs after the open fields are set, so an override sees the new start and end ticks.
        openCore();
    }

    public void flash(int pFlashTime)
    {
        m_flashing = true;
        m_flashStartTime = m_gameData.Tick;
        m_flashEndTime = m_flashStartTime + pFlashTime;
    }

    public virtual void openCore()
    {

    }
}
