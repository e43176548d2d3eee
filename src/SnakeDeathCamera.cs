/*
 * Camera used while the big snake dies. On every second Think it takes the last entry of the
 * snake's segment list, removes it there and from the game's boules, and spawns a blood effect:
 * the tail variant when the tileset is named QueueSerpent, otherwise the body variant. It then
 * records the new last segment's position as the next target. Once no segments remain, the next
 * due call removes the head with its own effect and clears the reference, after which calls do
 * nothing more. The inherited Think still centres the view on the hero.
 */
using world.Boule;
internal class SnakeDeathCamera : Camera
{
	private const float TIME_BETWEEN_POWPOW = 2f;
	private BigSnakeAI m_snakeAI;
	private int time;
	private float m_lastX;
	private float m_lastY;
	private float m_dx;
	private float m_dy;
	private float m_nextX;
	private float m_nextY;
	/// <summary>
	/// m_corpDraw must be non-empty here, since its last entry is read directly.
	/// </summary>
	public SnakeDeathCamera(GameData pGameData, BigSnakeAI pSnakeAI) : base(pGameData)
	{
		this.m_snakeAI = pSnakeAI;
		this.m_lastX = this.m_gameData.getHero.centreX;
		this.m_lastY = this.m_gameData.getHero.centreY;
		this.m_nextX = this.m_snakeAI.m_corpDraw[this.m_snakeAI.m_corpDraw.Count - 1].getX();
		this.m_nextY = this.m_snakeAI.m_corpDraw[this.m_snakeAI.m_corpDraw.Count - 1].getY();
		// The step is half the gap between the hero and the last segment, so two steps cover the
		// distance.
		this.m_dx = (this.m_nextX - this.m_lastX) / 2f;
		this.m_dy = (this.m_nextY - this.m_lastY) / 2f;
	}
	public override void Think()
	{
		base.Think();
		this.time++;
		// Acts on even values of the counter, i.e. every second call.
		if ((float)this.time % 2f == 0f)
		{
			if (this.m_snakeAI.m_corpDraw.Count == 0)
			{
				if (this.m_snakeAI.m_head != null)
				{
					this.m_gameData.getBoules.Remove(this.m_snakeAI.m_head);
					BloodySFX bloodySFX = (BloodySFX)this.m_gameData.dataSfxs.getTeteSerpentDeathSfxDescription.createSFX(this.m_gameData, this.m_snakeAI.m_head.m_x_centre, this.m_snakeAI.m_head.m_y_centre, this.m_snakeAI.m_head.blueAndGreen, 1f);
					bloodySFX.rotationRad = this.m_snakeAI.m_head.RotationRad;
					this.m_gameData.getSFXs.Add(bloodySFX);
					this.m_snakeAI.m_head = null;
					return;
				}
			}
			else
			{
				BouleCorpSerpentDraw bouleCorpSerpentDraw = this.m_snakeAI.m_corpDraw[this.m_snakeAI.m_corpDraw.Count - 1];
				this.m_snakeAI.m_corpDraw.Remove(bouleCorpSerpentDraw);
				this.m_gameData.getBoules.Remove(bouleCorpSerpentDraw);
				if (bouleCorpSerpentDraw.m_BoulDesc.tileSet.Name == "QueueSerpent")
				{
					BloodySFX bloodySFX2 = (BloodySFX)this.m_gameData.dataSfxs.getQueueSerpentDeathSfxDescription.createSFX(this.m_gameData, bouleCorpSerpentDraw.m_x_centre, bouleCorpSerpentDraw.m_y_centre, bouleCorpSerpentDraw.blueAndGreen, 1f);
					bloodySFX2.rotationRad = bouleCorpSerpentDraw.RotationRad;
					this.m_gameData.getSFXs.Add(bloodySFX2);
				}
				else
				{
					BloodySFX bloodySFX3 = (BloodySFX)this.m_gameData.dataSfxs.getCorpSerpentDeathSfxDescription.createSFX(this.m_gameData, bouleCorpSerpentDraw.m_x_centre, bouleCorpSerpentDraw.m_y_centre, bouleCorpSerpentDraw.blueAndGreen, 1f);
					bloodySFX3.rotationRad = bouleCorpSerpentDraw.RotationRad;
					this.m_gameData.getSFXs.Add(bloodySFX3);
				}
				// The removed segment's position becomes the new starting point for the next step.
				this.m_lastX = this.m_nextX;
				this.m_lastY = this.m_nextY;
				// With no segments left, the target stays put and the step becomes zero until the
				// head is removed.
				if (this.m_snakeAI.m_corpDraw.Count == 0)
				{
					this.m_nextX = this.m_lastX;
					this.m_nextY = this.m_lastY;
					this.m_dx = 0f;
					this.m_dy = 0f;
					return;
				}
				BouleCorpSerpentDraw bouleCorpSerpentDraw2 = this.m_snakeAI.m_corpDraw[this.m_snakeAI.m_corpDraw.Count - 1];
				this.m_nextX = bouleCorpSerpentDraw2.getX();
				this.m_nextY = bouleCorpSerpentDraw2.getY();
				this.m_dx = (this.m_nextX - this.m_lastX) / 2f;
				this.m_dy = (this.m_nextY - this.m_lastY) / 2f;
			}
		}
	}
}
