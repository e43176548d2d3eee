/*
 * Records one scheduled train event for a wagon: the tick that triggers it, its length, and its
 * kind, which is open, show target or flash; the second constructor also sets a starting turret
 * angle.
 */
namespace ZombieGame
{
    public class TrainEvent
    {
        public BouleTrain m_wag;
        public long m_triggerTick;
        public int m_EventLength;
        public TrainEventType m_eventType;
        /// <summary>
        /// Only the second constructor sets this; events built with the first keep the default 0.
        /// </summary>
        public float turretStartRad;

        //Les differents types d'evenement
        public enum TrainEventType{Open, ShowTarget, Flash };

        public TrainEvent(BouleTrain pWag, long pTriggerTick, int pEventLength, TrainEventType pEventType)
        {
            m_wag = pWag;
            m_triggerTick = pTriggerTick;
            m_EventLength = pEventLength;
            m_eventType = pEventType;
        }

        public TrainEvent(BouleTrain pWag, long pTriggerTick, int pEventLength, TrainEventType pEventType, float pTurretStartRad)
        {
            m_wag = pWag;
            m_triggerTick = pTriggerTick;
            m_EventLength = pEventLength;
            m_eventType = pEventType;
            turretStartRad = pTurretStartRad;
        }
    }
}
