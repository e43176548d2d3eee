	/// <summary>
	/// Keeps an eye enemy hidden and invincible while its pop-up effect plays, then swaps in an
	/// OeilAI and runs that AI's first Think on the same tick.
	/// </summary>
	public class OeilPoppingAIDescription : AIDescription
	{
		public override BonomeAI getAI(GameData pGameData, Ennemy pEnn)
		{
			return new OeilPoppingAI(pGameData, pEnn);
		}
	}

	public class OeilPoppingAI : BonomeAI
	{
		private Ennemy m_enn;
        SFX popSfx;

		public OeilPoppingAI(GameData pGameData, Ennemy pEnn) : base(pGameData, pEnn)
		{
			m_enn = pEnn;
		}

		public override void Think()
		{
			base.Think();
			// Takes the effect from the enemy once and clears the field. Later ticks use the
			// stored reference.
			if (m_enn.popUpSFX != null)
			{
				popSfx = m_enn.popUpSFX;
				m_enn.popUpSFX = null;
			}
			// The last frame index is the count of frame timings minus one.
			if (popSfx.currentFrame == popSfx.sfxDesc.tickToNextFrame.Count - 1)
			{
				m_enn.ai = new OeilAI(m_gameData, m_enn);
				m_enn.invisible = false;
				m_enn.ai.Think();
			}
			else
			{
				m_enn.Invincible = true;
				m_enn.invisible = true;
			}
		}
	}
