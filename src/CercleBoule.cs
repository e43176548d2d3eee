	/// <summary>
	/// Pairs one Boule with one Cercle, both stored unchanged from the constructor.
	/// </summary>
	public class CercleBoule
	{
		public Boule m_boule;
		public Cercle m_cercle;

		public CercleBoule(Boule pBoule, Cercle pCercle)
		{
			m_boule = pBoule;
			m_cercle = pCercle;
		}
	}
