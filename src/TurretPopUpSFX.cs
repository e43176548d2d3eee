/*
 * Plays a 320-tick turret appearance effect. An under layer animates, random electric sprites
 * flicker around a growing centre sprite, and the turret and an over layer fade in while facing
 * the hero. Tick advances m_time, rerolls the four electric tile indices and rotations, and flags
 * expiry once m_time passes 319. Draw clamps m_time to 319 and uses it to index the description's
 * m_underFrame and m_overFrame tables, so both tables need at least 320 entries. Every layer is
 * drawn at the same screen point through the shared modConst work tile and rectangle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

public class TurretPopUpSFX : SFX
{
	private int m_time;
	private TurretPopSFXDescription m_tpSFXDesc;
    
    /// <summary>
    /// Electric tile columns and rotations, rerolled on every Tick so the sparks flicker.
    /// </summary>
    private int m_idxElec1;
    private int m_idxElec2;
    private int m_idxElec3;
    private int m_idxElec4;
    private float m_elec1RotRad;
    private float m_elec2RotRad;
    private float m_elec3RotRad;
    private float m_elec4RotRad;
    
    private Vector2 m_overFrameRotCenter = new Vector2(32, 42);
    private Vector2 m_turretFrameRotCenter = new Vector2(21,12);

	public TurretPopUpSFX(GameData pGameData, int pLayer, SFXDescription pSfxDesc, float pCentreX, float pCentreY, int pCurrentFrame, int pLifeTime, int pRed, int pBlueAndGreen, float pScaling) : base(pGameData, pLayer, pSfxDesc, pCentreX, pCentreY, pCurrentFrame, pLifeTime, pRed, pBlueAndGreen, pScaling)
	{
		m_tpSFXDesc = (TurretPopSFXDescription)pSfxDesc;
	}

	public override void Tick()
	{
	m_time += 1;
    
    // Floor of a draw times 9.999 gives a column from 0 to 9 when the draw lies in [0, 1).
    m_idxElec1 = (int)Math.Floor(modConst.Rnd() * 9.999f);
    m_idxElec2 = (int)Math.Floor(modConst.Rnd() * 9.999f);
    m_idxElec3 = (int)Math.Floor(modConst.Rnd() * 9.999f);
    m_idxElec4 = (int)Math.Floor(modConst.Rnd() * 9.999f);
    // The int cast keeps rotations at whole radians, 0 to 6.
    m_elec1RotRad = (int)Math.Floor(modConst.Rnd() * 2 * Math.PI);
    m_elec2RotRad = (int)Math.Floor(modConst.Rnd() * 2 * Math.PI);
    m_elec3RotRad = (int)Math.Floor(modConst.Rnd() * 2 * Math.PI);
    m_elec4RotRad = (int)Math.Floor(modConst.Rnd() * 2 * Math.PI);
    
	// m_time reaches 320 on the tick the effect is flagged as expired.
	if (m_time > 319)
	{
		isExpired = true;
	}
	}

	public override void Draw(ZombieSurface pDestSrf, Rectangle pMapRect, Rectangle pDestRect)
	{
	// Clamps so the table lookups below stay within the 0 to 319 range on a Draw that follows the
	// final Tick.
	if (m_time > 319)
	{
		m_time = 319;
	}
    modConst.tileTravail = m_gamedata.TileSets["CanonUnderPopUp64"].GetTile(m_tpSFXDesc.m_underFrame[m_time],0);
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

    // Alpha is overwritten only when the description's alpha differs from 255.
    if (sfxDesc.alpha != 255)
	{
		alpha = sfxDesc.alpha;
	}

	// Map units are multiplied by 48 to get pixels, relative to the visible map rectangle.
	float spriteDestCorrectedPosX = centreX * 48 - pMapRect.X;
	float spriteDestCorrectedPosY = centreY * 48 - pMapRect.Y;
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, 1f, 1f, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, (byte)alpha, rotationRad, rotationCenter);
    
    // Sparks and centre appear from tick 25. After the clamp, the upper bound of 320 is never
    // exceeded.
    if (m_time >= 25 && m_time <= 320)
    {
    modConst.tileTravail = m_gamedata.TileSets["CanonElecPopUp64"].GetTile(m_idxElec1,0);    
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
	// The four sparks use alphas 200, 150, 100 and 50. Two are drawn under the centre sprite and
	// two over it.
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, scaling, scaling, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, 200, m_elec1RotRad, rotationCenter);
    
    modConst.tileTravail = m_gamedata.TileSets["CanonElecPopUp64"].GetTile(m_idxElec2,0);    
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, scaling, scaling, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, 150, m_elec2RotRad, rotationCenter);
	  
    modConst.tileTravail = m_gamedata.TileSets["CanonCenterPopUp64"].GetTile(0, 0);
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
        
	// The scale grows linearly from 0 at tick 25 to about 0.997 at tick 319.
	float centerFrameHorizontalScalingFactor = (m_time - 25) / 295f;
	float centerFrameVerticalScalingFactor = (m_time - 25) / 295f;
    // Adds a wobble of up to 1/7, with cosine on one axis and sine on the other. The period is 8π,
    // about 25 ticks.
    centerFrameHorizontalScalingFactor *= (1 + (float)(Math.Cos(m_time / 4.0) / 7.0));
    centerFrameVerticalScalingFactor *= (1 + (float)(Math.Sin(m_time / 4.0) / 7.0));
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, centerFrameHorizontalScalingFactor, centerFrameVerticalScalingFactor, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, (byte)alpha, rotationRad, rotationCenter);
    
    modConst.tileTravail = m_gamedata.TileSets["CanonElecPopUp64"].GetTile(m_idxElec3,0);    
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, scaling, scaling, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, 100, m_elec3RotRad,
	rotationCenter);
    
    modConst.tileTravail = m_gamedata.TileSets["CanonElecPopUp64"].GetTile(m_idxElec4,0);    
	modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, scaling, scaling, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, 50, m_elec4RotRad,
	rotationCenter);
    }
    
    // A negative over-frame entry skips both the turret and the over layer on that tick.
    if (m_tpSFXDesc.m_overFrame[m_time] >= 0)
    {
    
    modConst.tileTravail = m_gamedata.TileSets["TourelleCanon64"].GetTile(0, 0);
    modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;

	// The alpha rises by about 0.797 per tick, for example 127 at tick 160 and 254 at tick 319.
	// The clamps guard the byte cast.
	int newAlpha = (int)((.003125F * m_time) * 255);
	if (newAlpha < 0)
	{
		newAlpha = 0;
	}
	if (newAlpha > 255)
	{
		newAlpha = 255;
	}
	float turretRotationDirectionVecX = m_gamedata.getHero.centreX - centreX;
	float turretRotationDirectionVecY = m_gamedata.getHero.centreY - centreY;
	float turretRotationRad = modGame.DistanceToRadiant(turretRotationDirectionVecX, turretRotationDirectionVecY);
    // The turret sprite pulses with sine and cosine swapped relative to the centre sprite, at
    // twice the rate.
    float turretFrameHorizontalScalingFactor = 1 + (float)(Math.Sin(m_time / 2.0) / 7.0);
    float turretFrameVerticalScalingFactor = 1 + (float)(Math.Cos(m_time / 2.0) / 7.0);
    RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, turretFrameHorizontalScalingFactor, turretFrameVerticalScalingFactor, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, (byte)newAlpha, turretRotationRad, m_turretFrameRotCenter);
    

    modConst.tileTravail = m_gamedata.TileSets["CanonOverPopUp64"].GetTile(m_tpSFXDesc.m_overFrame[m_time], 0);
    // The over layer is drawn a quarter turn beyond the turret's heading toward the hero.
    turretRotationRad += (float) (Math.PI / 2);
    modConst.srcRectTravail = modConst.tileTravail.getPixelRectangle;
	// The over layer fades in twice as fast and reaches 255 near tick 161.
	newAlpha = newAlpha * 2;
	if (newAlpha > 255)
	{
		newAlpha = 255;
	}
	RenderObject.RenderObj.DrawSpriteFixed((int)spriteDestCorrectedPosX, (int)spriteDestCorrectedPosY, modConst.srcRectTravail, scaling, scaling, (byte)red, (byte)BlueAndGreen, (byte)BlueAndGreen, (byte)newAlpha, turretRotationRad, m_overFrameRotCenter);
    }
	}
}
