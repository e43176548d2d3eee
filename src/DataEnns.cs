	/// <summary>
	/// Holds one enemy description for each enemy type and difficulty variant the game uses. The
	/// constructor builds every one eagerly through EnnemiDescriptionFactory, and the read-only
	/// properties hand them out. Every property returns the same instance each time it is called,
	/// so all callers share one description object per variant.
	/// </summary>
	public class DataEnns
	{
		/// <summary>
		/// Each field is set once in the constructor and has a matching get-only property. Nothing
		/// in this class reassigns them.
		/// </summary>
		private EnnemyDescription m_ennDescAbeille;
		private EnnemyDescription m_EnnDescLibelule_Easy;
		private EnnemyDescription m_EnnDescLibelule_Medium;
		private EnnemyDescription m_EnnDescLibelule_Hard;
		private EnnemyDescription m_ennDescNinja1;
		private EnnemyDescription m_ennDescNinja2;
		private EnnemyDescription m_ennDescNinja3;
		private EnnemyDescription m_ennDescNinja4;
		private EnnemyDescription m_EnnDescOeil;
		private EnnemyDescription m_EnnDescTourelle;
		private EnnemyDescription m_EnnDescTriceratops_Easy;
		private EnnemyDescription m_EnnDescTriceratops_Hard;
		private EnnemyDescription m_EnnDescCiblePourTrain;
		private EnnemyDescription m_EnnDescPoisson;
		private EnnemyDescription m_ennDescPlanteur;
		private EnnemyDescription m_ennDescPlante;
		private EnnemyDescription m_ennDescLittleSpider;
		private EnnemyDescription m_ennDescLittleSpider_PourSpiderBoss;
		private EnnemyDescription m_ennDescAtomic;
		private EnnemyDescription m_ennDescBigSpider_Easy;
		private EnnemyDescription m_ennDescBigSpider_Medium;
		private EnnemyDescription m_ennDescBigSpider_Hard;
		private EnnemyDescription m_ennDescBigSpider_Extreme;
		private EnnemyDescription m_EnnDescTourellePourTrain_Easy;
		private EnnemyDescription m_EnnDescTourellePourTrain_Medium;
		private EnnemyDescription m_EnnDescTourellePourTrain_Hard;
		private EnnemyDescription m_EnnDescTourellePourTrain_Extreme;
		private EnnemyDescription m_EnnDescMortarPourTrain_Easy;
		private EnnemyDescription m_EnnDescMortarPourTrain_Medium;
		private EnnemyDescription m_EnnDescMortarPourTrain_Hard;
		private EnnemyDescription m_EnnDescMortarPourTrain_Extreme;
		private EnnemyDescription m_ennDescBigSnake_Easy;
		private EnnemyDescription m_ennDescBigSnake_Medium;
		private EnnemyDescription m_ennDescBigSnake_Hard;
		private EnnemyDescription m_ennDescBigSnake_Extreme;
		/// <summary>
		/// Creates every description up front from the same GameData, so the factory cost is paid
		/// when DataEnns is built, not at first use. Order between calls does not matter here,
		/// because each result goes only to its own field.
		/// </summary>
		public DataEnns(GameData pGameData)
		{
			this.m_ennDescAbeille = EnnemiDescriptionFactory.CreerEnnDescAbeille(pGameData);
			this.m_EnnDescLibelule_Easy = EnnemiDescriptionFactory.CreerEnnDescLibelule_Easy(pGameData);
			this.m_EnnDescLibelule_Medium = EnnemiDescriptionFactory.CreerEnnDescLibelule_Medium(pGameData);
			this.m_EnnDescLibelule_Hard = EnnemiDescriptionFactory.CreerEnnDescLibelule_Hard(pGameData);
			this.m_ennDescNinja1 = EnnemiDescriptionFactory.CreerEnnDescNinja1(pGameData);
			this.m_ennDescNinja2 = EnnemiDescriptionFactory.CreerEnnDescNinja2(pGameData);
			this.m_ennDescNinja3 = EnnemiDescriptionFactory.CreerEnnDescNinja3(pGameData);
			this.m_ennDescNinja4 = EnnemiDescriptionFactory.CreerEnnDescNinja4(pGameData);
			this.m_EnnDescOeil = EnnemiDescriptionFactory.CreerEnnDescOeil(pGameData);
			this.m_EnnDescTourelle = EnnemiDescriptionFactory.CreerEnnDescTourelle(pGameData);
			// The triceratops factory methods are named CreerEnnTriceratops_*, unlike the
			// CreerEnnDesc* pattern, and must be called by those names.
			this.m_EnnDescTriceratops_Easy = EnnemiDescriptionFactory.CreerEnnTriceratops_Easy(pGameData);
			this.m_EnnDescTriceratops_Hard = EnnemiDescriptionFactory.CreerEnnTriceratops_Hard(pGameData);
			this.m_EnnDescCiblePourTrain = EnnemiDescriptionFactory.CreerEnnDescCiblePourTrain(pGameData);
			this.m_EnnDescPoisson = EnnemiDescriptionFactory.CreerEnnDescPoisson(pGameData);
			this.m_ennDescPlanteur = EnnemiDescriptionFactory.CreerEnnDescPlanteur(pGameData);
			this.m_ennDescPlante = EnnemiDescriptionFactory.CreerEnnDescPlante(pGameData);
			this.m_ennDescLittleSpider = EnnemiDescriptionFactory.CreerEnnDescLittleSpider(pGameData);
			this.m_ennDescLittleSpider_PourSpiderBoss = EnnemiDescriptionFactory.CreerEnnDescLittleSpider_PourSpiderBoss(pGameData);
			this.m_ennDescAtomic = EnnemiDescriptionFactory.CreerEnnDescAtomic(pGameData);
			this.m_ennDescBigSpider_Easy = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Easy(pGameData);
			this.m_ennDescBigSpider_Medium = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Medium(pGameData);
			this.m_ennDescBigSpider_Hard = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Hard(pGameData);
			this.m_ennDescBigSpider_Extreme = EnnemiDescriptionFactory.CreerEnnDescBigSpider_Extreme(pGameData);
			this.m_EnnDescTourellePourTrain_Easy = EnnemiDescriptionFactory.CreerEnnDescTourellePourTrain_Easy(pGameData);
			this.m_EnnDescTourellePourTrain_Medium = EnnemiDescriptionFactory.CreerEnnDescTourellePourTrain_Medium(pGameData);
			this.m_EnnDescTourellePourTrain_Hard = EnnemiDescriptionFactory.CreerEnnDescTourellePourTrain_Hard(pGameData);
			this.m_EnnDescTourellePourTrain_Extreme = EnnemiDescriptionFactory.CreerEnnDescTourellePourTrain_Extreme(pGameData);
			this.m_EnnDescMortarPourTrain_Easy = EnnemiDescriptionFactory.CreerEnnDescMortarPourTrain_Easy(pGameData);
			this.m_EnnDescMortarPourTrain_Medium = EnnemiDescriptionFactory.CreerEnnDescMortarPourTrain_Medium(pGameData);
			this.m_EnnDescMortarPourTrain_Hard = EnnemiDescriptionFactory.CreerEnnDescMortarPourTrain_Hard(pGameData);
			this.m_EnnDescMortarPourTrain_Extreme = EnnemiDescriptionFactory.CreerEnnDescMortarPourTrain_Extreme(pGameData);
			this.m_ennDescBigSnake_Easy = EnnemiDescriptionFactory.CreerEnnDescBigSnake_Easy(pGameData);
			this.m_ennDescBigSnake_Medium = EnnemiDescriptionFactory.CreerEnnDescBigSnake_Medium(pGameData);
			this.m_ennDescBigSnake_Hard = EnnemiDescriptionFactory.CreerEnnDescBigSnake_Hard(pGameData);
			this.m_ennDescBigSnake_Extreme = EnnemiDescriptionFactory.CreerEnnDescBigSnake_Extreme(pGameData);
		}
		/// <summary>
		/// Properties expose the stored references as they are. There is no lazy creation or
		/// copying, so changes made through a returned description affect every later caller.
		/// </summary>
		public EnnemyDescription getEnnDescAbeille
		{
			get
			{
				return this.m_ennDescAbeille;
			}
		}
		public EnnemyDescription getEnnDescNinja1
		{
			get
			{
				return this.m_ennDescNinja1;
			}
		}
		public EnnemyDescription getEnnDescNinja2
		{
			get
			{
				return this.m_ennDescNinja2;
			}
		}
		public EnnemyDescription getEnnDescNinja3
		{
			get
			{
				return this.m_ennDescNinja3;
			}
		}
		public EnnemyDescription getEnnDescNinja4
		{
			get
			{
				return this.m_ennDescNinja4;
			}
		}
		/// <summary>
		/// Big snake, big spider, turret-for-train and mortar-for-train come in four variants, Easy
		/// to Extreme. Callers must pick the property that matches the current difficulty.
		/// </summary>
		public EnnemyDescription getEnnDescBigSnake_Easy
		{
			get
			{
				return this.m_ennDescBigSnake_Easy;
			}
		}
		public EnnemyDescription getEnnDescBigSnake_Medium
		{
			get
			{
				return this.m_ennDescBigSnake_Medium;
			}
		}
		public EnnemyDescription getEnnDescBigSnake_Hard
		{
			get
			{
				return this.m_ennDescBigSnake_Hard;
			}
		}
		public EnnemyDescription getEnnDescBigSnake_Extreme
		{
			get
			{
				return this.m_ennDescBigSnake_Extreme;
			}
		}
		public EnnemyDescription getEnnDescAtomic
		{
			get
			{
				return this.m_ennDescAtomic;
			}
		}
		public EnnemyDescription getEnnDescBigSpider_Easy
		{
			get
			{
				return this.m_ennDescBigSpider_Easy;
			}
		}
		public EnnemyDescription getEnnDescBigSpider_Medium
		{
			get
			{
				return this.m_ennDescBigSpider_Medium;
			}
		}
		public EnnemyDescription getEnnDescBigSpider_Hard
		{
			get
			{
				return this.m_ennDescBigSpider_Hard;
			}
		}
		public EnnemyDescription getEnnDescBigSpider_Extreme
		{
			get
			{
				return this.m_ennDescBigSpider_Extreme;
			}
		}
		public EnnemyDescription getEnnDescLittleSpider
		{
			get
			{
				return this.m_ennDescLittleSpider;
			}
		}
		/// <summary>
		/// A separate little-spider description, kept apart from getEnnDescLittleSpider, is
		/// returned here.
		/// </summary>
		public EnnemyDescription getEnnDescLittleSpider_PourSpiderBoss
		{
			get
			{
				return this.m_ennDescLittleSpider_PourSpiderBoss;
			}
		}
		public EnnemyDescription getEnnDescPlante
		{
			get
			{
				return this.m_ennDescPlante;
			}
		}
		public EnnemyDescription getEnnDescPlanteur
		{
			get
			{
				return this.m_ennDescPlanteur;
			}
		}
		/// <summary>
		/// Libelule has only Easy, Medium and Hard variants. There is no Extreme, so callers need
		/// their own mapping for the fourth difficulty.
		/// </summary>
		public EnnemyDescription getEnnDescLibelule_Easy
		{
			get
			{
				return this.m_EnnDescLibelule_Easy;
			}
		}
		public EnnemyDescription getEnnDescLibelule_Medium
		{
			get
			{
				return this.m_EnnDescLibelule_Medium;
			}
		}
		public EnnemyDescription getEnnDescLibelule_Hard
		{
			get
			{
				return this.m_EnnDescLibelule_Hard;
			}
		}
		/// <summary>
		/// Triceratops has only Easy and Hard variants. Any other difficulty must be mapped onto
		/// one of these two by the caller.
		/// </summary>
		public EnnemyDescription getEnnDescTriceratops_Easy
		{
			get
			{
				return this.m_EnnDescTriceratops_Easy;
			}
		}
		public EnnemyDescription getEnnDescTriceratops_Hard
		{
			get
			{
				return this.m_EnnDescTriceratops_Hard;
			}
		}
		public EnnemyDescription getEnnDescOeil
		{
			get
			{
				return this.m_EnnDescOeil;
			}
		}
		public EnnemyDescription getEnnDescTourelle
		{
			get
			{
				return this.m_EnnDescTourelle;
			}
		}
		public EnnemyDescription getEnnDescCiblePourTrain
		{
			get
			{
				return this.m_EnnDescCiblePourTrain;
			}
		}
		public EnnemyDescription getEnnDescPoisson
		{
			get
			{
				return this.m_EnnDescPoisson;
			}
		}
		public EnnemyDescription getEnnDescTourellePourTrain_Easy
		{
			get
			{
				return this.m_EnnDescTourellePourTrain_Easy;
			}
		}
		public EnnemyDescription getEnnDescTourellePourTrain_Medium
		{
			get
			{
				return this.m_EnnDescTourellePourTrain_Medium;
			}
		}
		public EnnemyDescription getEnnDescTourellePourTrain_Hard
		{
			get
			{
				return this.m_EnnDescTourellePourTrain_Hard;
			}
		}
		public EnnemyDescription getEnnDescTourellePourTrain_Extreme
		{
			get
			{
				return this.m_EnnDescTourellePourTrain_Extreme;
			}
		}
		public EnnemyDescription getEnnDescMortarPourTrain_Easy
		{
			get
			{
				return this.m_EnnDescMortarPourTrain_Easy;
			}
		}
		public EnnemyDescription getEnnDescMortarPourTrain_Medium
		{
			get
			{
				return this.m_EnnDescMortarPourTrain_Medium;
			}
		}
		public EnnemyDescription getEnnDescMortarPourTrain_Hard
		{
			get
			{
				return this.m_EnnDescMortarPourTrain_Hard;
			}
		}
		public EnnemyDescription getEnnDescMortarPourTrain_Extreme
		{
			get
			{
				return this.m_EnnDescMortarPourTrain_Extreme;
			}
		}
	}
