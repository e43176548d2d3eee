/*
 * Builds and animates the first wagon of a train enemy. initComponents creates the door ball, the
 * top ball and the hit zones for the wagon and the door, and registers them in the game's ball
 * list. It then creates a turret and a hidden mortar chosen by the AI's difficulty, plus a target
 * enemy, and attaches each one to this wagon. Each Tick copies the wagon's colours to the door and
 * the top. It also slides the door near the start and end of an opening, and lets the turret shoot
 * only while the door is fully open. ShowTarget opens a tick window during which Tick swaps the
 * turret for the mortar frame by frame. initComponents must run before Tick or ShowTarget.
 */
using ZombieGame;
using System.Collections.Generic;

public class BouleTrainWagon1 : BouleTrain
{
    //Fait moche, pour simplifier les maj. Notamment pour BouleDescription.getAllRelatedBoul
    private TrainAI m_ai;
    
    /// <summary>
    /// Owning enemy passed to initComponents and used when creating the door, top and hit-zone
    /// balls.
    /// </summary>
    private Ennemy m_enn;
    private HitableAutoPosBoule m_porteWagon;
    private Boule m_topWagon;
    /// <summary>
    /// Both lists start empty and are replaced by initComponents.
    /// </summary>
    private List<Boule> m_hitZones= new List<Boule>();
    private List<Boule> m_porteHitZones = new List<Boule>();

    /// <summary>
    /// Public flags that Tick recomputes: turret fire, mortar fire and turret hiding.
    /// </summary>
    public bool  m_wagon1TurretCanShoot = false;
    public bool  m_wagon1MortarCanShoot = false;
    public bool  m_wagon1HideTurret = false;

    private Ennemy m_turret;
    private Ennemy m_mortar;
    public TrainTurretAI m_turretAI;
    private TrainCibleAI m_cibleAI;
    private TrainMortarAI m_mortarAI;
    /// <summary>
    /// Inclusive bounds of the show-target window, in game ticks. Both start at 0, so before
    /// ShowTarget is first called the window covers only tick 0.
    /// </summary>
    private long m_timeOfShowTargetStart = 0;
    private long m_timeOfShowTargetEnd = 0;


    public BouleTrainWagon1(GameData pGameData, int pLayer, BouleDescription pBoulDesc, float pStartRad, long pExpiryTick, int pPoid)
        : base(pGameData, pLayer, pBoulDesc, pStartRad, pExpiryTick, pPoid)
	{
	}

   /// <summary>
   /// Lists the wagon with every ball it created, in this order: wagon, door, top, wagon hit zones,
   /// door hit zones. Before initComponents, the door and top entries are null.
   /// </summary>
   public override Boule[] getAllRelatedBoules()
    {
        List<Boule> lst = new List<Boule>();
        lst.Add(this);
        lst.Add(m_porteWagon);
        lst.Add(m_topWagon);
        lst.AddRange(m_hitZones);
        lst.AddRange(m_porteHitZones);
        return lst.ToArray();
     }

	public override void initComponents(TrainAI pTrainAI, Ennemy pEnn)
	{
        base.initComponents(pTrainAI, pEnn); 
        m_ai = pTrainAI;
        m_enn = pEnn;

        // The door is created with anchor (105, 128) relative to this wagon. Tick later changes
        // the second coordinate through updateAnchorPoint.
        m_porteWagon =  (HitableAutoPosBoule) m_gameData.dataBoules.getBouleTrainWagon1PorteDesc.createBoules(m_enn, this, 105, 128, 64)[0];
        m_gameData.getBoules.Add(m_porteWagon);
        // The top ball is created from this wagon's rotation centre and pixel radius.
        m_topWagon = m_gameData.dataBoules.getBouleTrainWagon1TopDesc.createBoules(m_enn, this, (int)rotationCenter.X, (int)rotationCenter.Y, pixelRadius())[0];
        m_gameData.getBoules.Add(m_topWagon);

        m_hitZones = m_gameData.dataBoules.getBouleTrainWagon1Desc.createHitBoules(pEnn, this);
        // The door hit zones are created for the door ball rather than for this wagon.
        m_porteHitZones = m_gameData.dataBoules.getBouleTrainWagon1PorteDesc.createHitBoules(pEnn, m_porteWagon);
        m_gameData.getBoules.AddRange(m_hitZones);
        m_gameData.getBoules.AddRange(m_porteHitZones);


        // Only these four difficulty values assign m_turret and m_mortar, which the code after the
        // chain dereferences.
        if (m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Easy)
        {
            m_turret = m_gameData.dataEnns.getEnnDescTourellePourTrain_Easy.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
            m_mortar = m_gameData.dataEnns.getEnnDescMortarPourTrain_Easy.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
        }
        else
        if (m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Medium)
        {
            m_turret = m_gameData.dataEnns.getEnnDescTourellePourTrain_Medium.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
            m_mortar = m_gameData.dataEnns.getEnnDescMortarPourTrain_Medium.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
        }
        else
        if (m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Hard)
        {
            m_turret = m_gameData.dataEnns.getEnnDescTourellePourTrain_Hard.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
            m_mortar = m_gameData.dataEnns.getEnnDescMortarPourTrain_Hard.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
        }
        else
        if (m_ai.m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Extreme)
        {
            m_turret = m_gameData.dataEnns.getEnnDescTourellePourTrain_Extreme.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
            m_mortar = m_gameData.dataEnns.getEnnDescMortarPourTrain_Extreme.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
        }

        m_turretAI = (TrainTurretAI)m_turret.ai;
        // The turret and the mortar share the offset (-45, 7), and Tick toggles their visibility
        // so only one shows at a time. The target is attached at (38, 7).
        m_turretAI.AttachToWagon(m_ai, this, -45, 7);
        m_gameData.getLivingEnnemies.Add(m_turret);

        // The mortar starts hidden and appears only in the middle part of a show-target window.
        m_mortar.invisible = true;

        m_mortarAI = (TrainMortarAI)m_mortar.ai;
        m_mortarAI.AttachToWagon(m_ai, this, -45, 7);
        m_gameData.getLivingEnnemies.Add(m_mortar);

        Ennemy enn3;
        enn3 = m_gameData.dataEnns.getEnnDescCiblePourTrain.createEnnemi(1, 1, new clsOrientation(Orientation.Radial), new clsOrientation(Orientation.Radial), m_gameData);
        m_cibleAI = (TrainCibleAI)enn3.ai;
        m_cibleAI.AttachToWagon(m_ai, this, 38, 7);
        m_gameData.getLivingEnnemies.Add(enn3);
    }

    /// <summary>
    /// Opens a window of pTime ticks starting now and passes pTime on to the target AI. For
    /// example, at tick 1000 with pTime 100, the window spans ticks 1000 to 1100 inclusive.
    /// </summary>
    public void ShowTarget(int pTime)
    {
        m_timeOfShowTargetStart = m_gameData.Tick;
        m_timeOfShowTargetEnd = m_gameData.Tick + pTime;
        m_cibleAI.ShowTarget(pTime);
    }
    
    public override void Tick()
	{
        base.Tick();
        // After base.Tick, the door and the top copy the wagon's colour values so that all parts
        // show the same colour.
        m_porteWagon.blueAndGreen = blueAndGreen;
        m_topWagon.blueAndGreen = blueAndGreen;
        m_topWagon.red = red;

        // Cleared on every tick. It is set true only when the door is past both slide phases and
        // the target is not shown.
        m_wagon1TurretCanShoot = false;
        //Si  la porte s'ouvre / se ferme
        if (m_opened)
        {
            // The door slides within 50 ticks of opening and within 50 ticks of closing. For
            // example, 20 ticks after opening the anchor is 128 - 40 = 88, and at 50 ticks it
            // reaches 28.
            if (m_gameData.Tick - m_openStartTime <= 5 * 10)
            {
                m_porteWagon.updateAnchorPoint(105, 128 - 2 * (int)(m_gameData.Tick - m_openStartTime));
            }
            else
            if (m_openEndTime - m_gameData.Tick <= 5 * 10)
            {
                m_porteWagon.updateAnchorPoint(105, 128 - 2 * (int)(m_openEndTime - m_gameData.Tick));
            }
            else
            {
                // Between the two slide phases, the anchor stays where the last slide left it.
                m_wagon1TurretCanShoot = !m_cibleAI.m_cibleShown;
            }
        }

        // Defaults for ticks outside the window: turret ball shown, mortar ball hidden. The window
        // branch below overrides them.
        m_wagon1HideTurret = false;
        m_turretAI.m_bouleTourelle.invisible = false;
        m_mortarAI.m_bouleTourelle.invisible = true;

        // Inside the window, the turret ball is hidden and mortar fire is cleared. The distance to
        // the nearer edge of the window then picks the transition step.
        if (m_gameData.Tick >= m_timeOfShowTargetStart && m_gameData.Tick <= m_timeOfShowTargetEnd )
        {
           
            m_turretAI.m_bouleTourelle.invisible = true;
            m_wagon1HideTurret = true;
            m_wagon1MortarCanShoot = false;     
            
            // Each test checks ticks since the start or ticks until the end, so the same sequence
            // plays forwards on entry and backwards on exit. With a 100-tick window from 1000,
            // ticks 1002 and 1098 both give turret frame 1, and tick 1005 gives frame 2.
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 3 || m_timeOfShowTargetEnd - m_gameData.Tick <= 3)
            {   
                
                m_mortarAI.m_bouleTourelle.invisible = true;
                m_turret.invisible = false;
                m_mortar.invisible =true;                
                m_turret.Frame = 1;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 6 || m_timeOfShowTargetEnd - m_gameData.Tick <= 6)
            {
               

                m_mortarAI.m_bouleTourelle.invisible = true;
                m_turret.invisible = false;
                m_mortar.invisible =true;                
                m_turret.Frame = 2;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 9 || m_timeOfShowTargetEnd - m_gameData.Tick <= 9)
            {
           

                m_mortarAI.m_bouleTourelle.invisible = true;
                m_turret.invisible = false;
                m_mortar.invisible =true;                
                m_turret.Frame = 3;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 12 || m_timeOfShowTargetEnd - m_gameData.Tick <= 12)
            {
             

                // From 10 ticks away from either edge, the mortar replaces the turret. The
                // branches up to 21 ticks all set the same state.
                m_mortarAI.m_bouleTourelle.invisible = false;
                m_turret.invisible = true;
                m_mortar.invisible =false;
                m_mortarAI.m_bouleTourelle.Frame = 0;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 15 || m_timeOfShowTargetEnd - m_gameData.Tick <= 15)
            {
            

                m_mortarAI.m_bouleTourelle.invisible = false;
                m_turret.invisible = true;
                m_mortar.invisible =false;
                m_mortarAI.m_bouleTourelle.Frame = 0;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 18 || m_timeOfShowTargetEnd - m_gameData.Tick <= 18)
            {
            
                m_mortarAI.m_bouleTourelle.invisible = false;
                m_turret.invisible = true;
                m_mortar.invisible =false;
                m_mortarAI.m_bouleTourelle.Frame = 0;
            }else
            if (m_gameData.Tick - m_timeOfShowTargetStart <= 21 || m_timeOfShowTargetEnd - m_gameData.Tick <= 21)
            {
            
                m_mortarAI.m_bouleTourelle.invisible = false;
                m_turret.invisible = true;
                m_mortar.invisible =false;
                m_mortarAI.m_bouleTourelle.Frame = 0;
            }else
            {
             
                // At least 22 ticks from both edges, the mortar may shoot. The final window tick
                // has 0 ticks left, so it lands in the first branch with this flag cleared, and
                // the flag stays false after the window ends.
                m_mortarAI.m_bouleTourelle.invisible = false;
                m_turret.invisible = true;
                m_mortar.invisible =false;
                m_mortarAI.m_bouleTourelle.Frame = 0;
                m_wagon1MortarCanShoot = true;     
            }

        }
        else
        {
            // Outside the window, the turret goes back to frame 0 and the mortar is hidden.
            m_turret.Frame = 0;
            m_turret.invisible = false;
            m_mortar.invisible = true;
        }       
	}

}
