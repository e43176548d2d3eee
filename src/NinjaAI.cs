/*
 * NinjaAIDescription holds an attack-angle offset and paired frame and speed tables, and getAI
 * builds a NinjaAI from it. NinjaAI.Think is a per-call state machine that advances one index
 * through the current table pair and writes the frame and speed to the Ennemy. It starts in
 * InitialRunning with the run tables and switches to the initial jump tables exactly
 * INITIAL_JUMP_TIME ticks after spawn. When a jump table runs out it goes back to Running.
 * Movement happens only while the hero is within 25 by |dx|+|dy|; while Running it heads toward
 * the hero with an angle offset and jumps once close.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework;

public class NinjaAIDescription : AIDescription
{
    public float m_angleAttaque;

    public NinjaAIDescription(float pAngleAttaque)
    {
        this.m_angleAttaque = pAngleAttaque;
    }

    public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
    {
        return new NinjaAI(pGameData, pEnn, this);
    }


    /// <summary>
    /// Each frame table is indexed together with the speed table after it by the same counter in
    /// NinjaAI.Think, so paired lengths must match: 12 for running, 39 for the initial jump and 54
    /// for the jump.
    /// </summary>
    public static int[] runFrameOrder = { 0, 0, 0,     1, 1, 1,     2, 2, 2, 		3, 3, 3 };
    public static float[] runSpeedModifier = { 0.8f, 0.6f, 0.8f, 1f, 1.2f, 1f, 0.8f, 0.6f, 0.8f, 1f, 1.2f, 1f };
    public static int[] initialJumpOrder = { 
	                                            4, 4, 5, 5, 6, 6, 7, 7, 7, 7, 8, 8, 8, 8, 9, 9, 9, 9, 10, 10, 10, 10, 11, 11, 11, 11, 12, 12, 12, 12, 
	                                             4, 4, 4, 4, 4, 4, 4, 4, 4								
                                        };
    /// <summary>
    /// The multiplier ramps up smoothly from 0, peaks at 1.4 in mid-air and fades back to 0.
    /// </summary>
    public static float[] initialJumpSpeedModifier = { 0.0f, 0.0f, 0.2f, 0.5f, 0.7f, 0.8f, 0.9f, 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.4f, 1.4f, 1.3f, 1.3f, 1.3f, 1.3f, 1.2f, 1.2f, 1.1f, 1.1f, 1f, 0.9f, 0.8f, 0.6f, 0.4f, 0.3f, 0.2f, 0.1f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f };
    
    public static int[] jumpOrder = {
                                             4, 4, 4, 4, 4, 4, 4, 4,    
	                                        5, 5,
                                            6, 6,
                                            7, 7, 7, 7,
                                            8, 8, 8, 8,
                                            9, 9, 9, 9,
                                            10, 10, 10, 10, 
                                            11, 11, 11, 11, 
                                            12, 12, 12, 12,
                                            13, 13, 13, 
                                            14, 14, 
                                            15, 15, 
                                            16, 16,    
                                             4, 4, 4, 4, 4, 4, 4, 4, 4 };
    public static float[] jumpSpeedModifier = { 1f, 0.8f, 0.6f, 0.4f, 0.2f, 0.0f, 0f, 0.0f, 
                                                    0.2f, 0.5f, 
                                                    1.0f, 1.4f, 1.6f, 1.7f,
                                                    1.8f, 1.9f, 1.9f, 1.9f,
                                                    1.9f, 1.9f, 1.8f, 1.7f, 
                                                    1.7f, 1.7f, 1.6f, 1.5f,
                                                    1.4f, 1.3f, 1.1f, 0.8f,
                                                    0.7f, 0.6f, 0.5f, 0.4f, 
                                                    0.4f, 0.4f, 0.35f, 0.3f, 
                                                    0.3f, 0.25f, 0.2f, 0.15f,
                                                    0.1f, 0.05f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f, 0f }; 
}

public class NinjaAI : BonomeAI
{
    public enum EtatNinja
    {
        InitialRunning = 1,
        InitialJumping = 2,
        Running = 3,
        Jumping = 4
    }

	private const int INITIAL_JUMP_TIME = 10;

	private Ennemy m_enn;
	private NinjaAIDescription m_aiDesc;
	private EtatNinja m_etatNinja = EtatNinja.InitialRunning;

    // ninja stuff.
    private long m_tickAtSpawn;
    private int m_currentFrame; // = 0;
    private int[] m_currentFrameOrder;
    private float[] m_currentSpeedModifier;
    private float m_angleAttaque;

    private Vector2 vecTravail = new Vector2(0, 0);

    public NinjaAI(GameData pGameData, Ennemy pEnn, NinjaAIDescription pAIDesc)
        : base(pGameData, pEnn)
    {
        m_enn = pEnn;
        m_aiDesc = pAIDesc;
        // m_angleAttaque starts at 0, so this just takes the description's angle.
        m_angleAttaque += m_aiDesc.m_angleAttaque;

        m_tickAtSpawn = m_gameData.Tick;

        m_currentFrameOrder = NinjaAIDescription.runFrameOrder;
        m_currentSpeedModifier = NinjaAIDescription.runSpeedModifier;
    }

    public override void Think()
    {
        base.Think();

        float dcos = 0f;
        float dsin = 0f;

        float cosun = m_gameData.getHero.centreX;
        float sinun = m_gameData.getHero.centreY;

        dcos = cosun - m_enn.centreX;
        dsin = sinun - m_enn.centreY;

        // The test is an equality, so the switch happens only when Think runs on the tick exactly
        // 10 after spawn. It is checked before the distance test, so it happens even while the
        // hero is far away.
        if (m_gameData.Tick - m_tickAtSpawn == INITIAL_JUMP_TIME)
        {
            m_currentFrame = 0;
            m_etatNinja = EtatNinja.InitialJumping;

            m_currentFrameOrder = NinjaAIDescription.initialJumpOrder;
            m_currentSpeedModifier = NinjaAIDescription.initialJumpSpeedModifier;
        }

        // Because the increment follows the reset at 248 in the same call, the first index used
        // from the initial jump tables is 1. After the jump starts at 296, the next call also
        // moves to index 1.
        m_currentFrame += 1;
        if (m_currentFrame >= m_currentFrameOrder.Length)
        {
            m_currentFrame = 0;
            // Running and InitialRunning simply loop their 12-entry tables; only the jump states
            // hand over to Running here.
            if (m_etatNinja == EtatNinja.InitialJumping || m_etatNinja == EtatNinja.Jumping)
            {
                m_etatNinja = EtatNinja.Running;
                m_currentFrameOrder = NinjaAIDescription.runFrameOrder;
                m_currentSpeedModifier = NinjaAIDescription.runSpeedModifier;
                // continues course
            }
        }

        // The frame still advances and the flags are cleared even when the early return below
        // stops movement.
        m_enn.Frame = m_currentFrameOrder[m_currentFrame];
        m_enn.m_Is_Moving = false;
        m_enn.m_Is_Shooting = false;

        // Sum of absolute offsets, so this stops the ninja when the hero is far away in any
        // direction.
        if (Math.Abs(dcos) + Math.Abs(dsin) > 25)
        {
            return;
        }

        // Effective speed is the base speed times the table entry; at run index 4, for example, it
        // is 1.2 times the base speed.
        m_enn.m_Speed = m_enn.EnnDesc.Speed * m_currentSpeedModifier[m_currentFrame];
        m_enn.m_Is_Moving = true;
        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.BlueAndGreen = 128;
        // The radial heading is only recomputed while Running. During either jump the ninja keeps
        // the last heading set here.
        if (m_etatNinja == EtatNinja.Running)
        {
            m_enn.m_Orientation.Radial = modGame.DistanceToRadiant(dcos, dsin);
            vecTravail.X = dcos;
            vecTravail.Y = dsin;

            // vecTravail.Length() is the straight-line distance, unlike the |dx|+|dy| cutoff
            // above. Above 5 the full offset applies. At 3.9 or less a jump starts. In between,
            // the offset is scaled by distance/5 and the tint goes to 255; at 4.5, for example, it
            // uses 0.9 of the angle.
            if (vecTravail.Length() > 5)
            {
                m_enn.m_Orientation.Radial += m_angleAttaque;
            }
            else if (vecTravail.Length() <= 3.9f)
            {
                m_etatNinja = EtatNinja.Jumping;
                m_currentFrame = 0;
                m_currentFrameOrder = NinjaAIDescription.jumpOrder;
                m_currentSpeedModifier = NinjaAIDescription.jumpSpeedModifier;
            }
            else
            {
                m_enn.BlueAndGreen = 255;
                m_enn.m_Orientation.Radial += m_angleAttaque * vecTravail.Length() / 5;
            }
        }
    }

}
