using System.Collections.Generic;

/// <summary>
/// Describes a turret's pop-up effect (TurretPopUpSFX): for each of its 320 ticks, the frame of the
/// opening under the turret and the frame drawn over the rising turret.
/// </summary>
public class TurretPopSFXDescription : SFXDescription
{
    /// <summary>
    /// Length of the effect in ticks; TurretPopUpSFX expires after tick 319.
    /// </summary>
    private const int DUREE = 320;
    /// <summary>
    /// First tick of the energy layers in TurretPopUpSFX; the turret and its over frame show from
    /// this tick on.
    /// </summary>
    private const int TICK_DEBUT_TOURELLE = 25;
    /// <summary>
    /// Columns of the CanonUnderPopUp64 and CanonOverPopUp64 tile sets.
    /// </summary>
    private const int NB_FRAMES_UNDER = 32;
    private const int NB_FRAMES_OVER = 32;

    /// <summary>
    /// Frame of CanonUnderPopUp64 for each tick, 0 to 319.
    /// </summary>
    public int[] m_underFrame = new int[DUREE];
    /// <summary>
    /// Frame of CanonOverPopUp64 for each tick, 0 to 319; -1 means neither the turret nor its over
    /// frame is drawn on that tick.
    /// </summary>
    public int[] m_overFrame = new int[DUREE];

    public TurretPopSFXDescription(TileSet pTileSet, int pLayer, List<long> pTickToNextFrame, int pBlueAndGreenRegen, bool pIsEyeCandy, bool pUsesSmoothAlphaTransition)
        : base(pTileSet, pLayer, pTickToNextFrame, pBlueAndGreenRegen, pIsEyeCandy, pUsesSmoothAlphaTransition)
    {
        // The frames follow the steps of the tick list (32 steps of 10 ticks for the turret), as an
        // SFX of this description steps through them, from the first frame to the last: the under
        // frame across the whole effect, one frame per step; the over frame from
        // TICK_DEBUT_TOURELLE to the end.
        int nbEtapes = tickToNextFrame.Count;
        SFX pas = new SFX(null, pLayer, this, 0, 0, 0, 0, 128, 128, 1f);
        int etapeDebutTourelle = 0;
        for (int t = 0; t < DUREE; t++)
        {
            int etape = pas.currentFrame;
            m_underFrame[t] = etape * (NB_FRAMES_UNDER - 1) / (nbEtapes - 1);
            if (t < TICK_DEBUT_TOURELLE)
            {
                m_overFrame[t] = -1;
            }
            else
            {
                if (t == TICK_DEBUT_TOURELLE)
                {
                    etapeDebutTourelle = etape;
                }
                m_overFrame[t] = (etape - etapeDebutTourelle) * (NB_FRAMES_OVER - 1) / (nbEtapes - 1 - etapeDebutTourelle);
            }
            pas.Tick();
        }
    }

    /// <summary>
    /// The pop-up effect is a TurretPopUpSFX, which draws the turret rising from these frames.
    /// </summary>
    public override SFX createSFX(GameData pGameData, float pX, float pY, int pBlueAndGreen, float pScaling)
    {
        return new TurretPopUpSFX(pGameData, layer, this, pX, pY, 0, 0, 128, pBlueAndGreen, pScaling);
    }
}
