/*
 * Builds a fixed set of 32 boule descriptions from BouleFactory once, at construction, for the
 * spider, triceratops, train, big and little snake and turret enemies, and exposes each one
 * through its own read-only property. Every factory call receives the same GameData, so that
 * object must be ready before this class is created. Properties only return the stored field and
 * never call the factory again, so later reads see the objects made here. Several fields share a
 * type across different parts; for example, the triceratops type is also used for the big snake
 * head.
 */
using GameInstanceNameSpace;
using world.Boule;
/// <summary>
/// No setters exist, so none of the descriptions can be replaced after the constructor finishes.
/// </summary>
public class DataBoules
{
    /// <summary>
    /// The spider Tete, Cou and Antenne parts each have their own description type; the six leg
    /// fields below all share HitableAutoPosBouleDescription.
    /// </summary>
    private BouleSpiderTeteDescription m_bouleSpiderTeteDesc;
    private BouleSpiderCouDescription m_bouleSpiderCouDesc;
    private BouleSpiderAntenneDescription m_bouleSpiderAntenneDesc;
    /// <summary>
    /// Legs are numbered 1 to 3 per side, and each leg is built by its own factory method.
    /// </summary>
    private HitableAutoPosBouleDescription m_bouleSpiderLeftLeg1Desc;
    private HitableAutoPosBouleDescription m_bouleSpiderLeftLeg2Desc;
    private HitableAutoPosBouleDescription m_bouleSpiderLeftLeg3Desc;
    private HitableAutoPosBouleDescription m_bouleSpiderRightLeg1Desc;
    private HitableAutoPosBouleDescription m_bouleSpiderRightLeg2Desc;
    private HitableAutoPosBouleDescription m_bouleSpiderRightLeg3Desc;
    /// <summary>
    /// All four triceratops parts share BouleTriceratopsDescription but come from four separate
    /// factory calls, so they are held in distinct fields.
    /// </summary>
    private BouleTriceratopsDescription m_bouleTriceratopsTeteDesc;
    private BouleTriceratopsDescription m_bouleTriceratopsCulDesc;
    private BouleTriceratopsDescription m_bouleTriceratopsEpauleDesc;
    private BouleTriceratopsDescription m_bouleTriceratopsCentreDesc;
    /// <summary>
    /// The train head, each wagon and each wagon's Porte have dedicated types, while the wagon tops
    /// and the wagon 2 Ombre part use the generic hitable auto-pos type.
    /// </summary>
    private BouleTrainWagonTeteDescription m_BouleTrainTeteDesc;
    private BouleTrainWagon1Description m_BouleTrainWagon1Desc;
    private BouleTrainWagon2Description m_BouleTrainWagon2Desc;
    private HitableAutoPosBouleDescription m_BouleTrainWagon1TopDesc;
    private HitableAutoPosBouleDescription m_BouleTrainWagon2TopDesc;
    private HitableAutoPosBouleDescription m_BouleTrainWagon2OmbreDesc;
    private BouleTrainWagon1PorteDescription m_BouleTrainWagon1PorteDesc;
    private BouleTrainWagon2PorteDescription m_BouleTrainWagon2PorteDesc;
    /// <summary>
    /// Train cannon, built by CreateBouleTourelleCannonTrainDescription and exposed as
    /// getBouleTrainTourelleCanonDesc.
    /// </summary>
    private BouleTourelleCannonDescription m_BouleTourelleTrainCanonDesc;
    /// <summary>
    /// The big snake head reuses the triceratops description type and is built by
    /// CreateBouleSnakeHeadDescription.
    /// </summary>
    private BouleTriceratopsDescription m_BouleBigSnakeHeadDesc;
    /// <summary>
    /// The big snake Corp and Queue each have a Draw description and separate Sol descriptions; the
    /// Queue has both an invincible and a destructible Sol description.
    /// </summary>
    private BouleCorpSerpentDrawDescription m_BouleBigSnakeCorpDrawDesc;
    private HitableAutoPosBouleDescription m_BouleBigSnakeCorpSolDesc;
    private BouleCorpSerpentDrawDescription m_BouleBigSnameQueueDrawDesc;
    private HitableAutoPosBouleDescription m_BouleBigSnakeQueueInvincibleSolDesc;
    private HitableAutoPosBouleDescription m_BouleBigSnakeQueueDestructibleSolDesc;
    /// <summary>
    /// The little snake has only a Sol description, made by
    /// CreateHitableAutoPosPourLittleSnakeBouleDescription.
    /// </summary>
    private HitableAutoPosBouleDescription m_BouleLittleSnakeSolDesc;
    /// <summary>
    /// Three turret descriptions share BouleTourelleCannonDescription: this cannon, the train
    /// cannon above and the mortar below.
    /// </summary>
    private BouleTourelleCannonDescription m_BouleTourelleCanonDesc;
    /// <summary>
    /// Built by CreateBouleTourelleMortarTrainDescription and exposed as
    /// getBouleTrainTourelleMortarDesc.
    /// </summary>
    private BouleTourelleCannonDescription m_BouleTourelleMortarDesc;
    /// <summary>
    /// Invincible Sol description that is not tied to one enemy by name, exposed as
    /// getBouleAutoPosInvincibleSolDesc.
    /// </summary>
    private HitableAutoPosBouleDescription m_BouleAutoPosInvincibleSolDesc;

    /// <summary>
    /// Calls 32 factory methods in field order, each with pGameData; any call that throws aborts
    /// construction, so callers never receive a partly filled instance.
    /// </summary>
    public DataBoules(GameData pGameData)
    {
        this.m_bouleSpiderTeteDesc = BouleFactory.CreateBouleSpiderTeteDescription(pGameData);
        this.m_bouleSpiderCouDesc = BouleFactory.CreateBouleSpiderCouDescription(pGameData);
        this.m_bouleSpiderAntenneDesc = BouleFactory.CreateBouleSpiderAntenneDescription(pGameData);
        this.m_bouleSpiderLeftLeg1Desc = BouleFactory.CreateBouleSpiderLeftLeg1Description(pGameData);
        this.m_bouleSpiderLeftLeg2Desc = BouleFactory.CreateBouleSpiderLeftLeg2Description(pGameData);
        this.m_bouleSpiderLeftLeg3Desc = BouleFactory.CreateBouleSpiderLeftLeg3Description(pGameData);
        this.m_bouleSpiderRightLeg1Desc = BouleFactory.CreateBouleSpiderRightLeg1Description(pGameData);
        this.m_bouleSpiderRightLeg2Desc = BouleFactory.CreateBouleSpiderRightLeg2Description(pGameData);
        this.m_bouleSpiderRightLeg3Desc = BouleFactory.CreateBouleSpiderRightLeg3Description(pGameData);
        this.m_bouleTriceratopsTeteDesc = BouleFactory.CreateBouleTriceratopsTeteDescription(pGameData);
        this.m_bouleTriceratopsCulDesc = BouleFactory.CreateBouleTriceratopsCulDescription(pGameData);
        this.m_bouleTriceratopsEpauleDesc = BouleFactory.CreateBouleTriceratopsEpauleDescription(pGameData);
        this.m_bouleTriceratopsCentreDesc = BouleFactory.CreateBouleTriceratopsCentreDescription(pGameData);
        this.m_BouleTrainTeteDesc = BouleFactory.CreateBouleTrainTeteDescription(pGameData);
        this.m_BouleTrainWagon1Desc = BouleFactory.CreateBouleTrainWagon1Description(pGameData);
        this.m_BouleTrainWagon2Desc = BouleFactory.CreateBouleTrainWagon2Description(pGameData);
        this.m_BouleTrainWagon1TopDesc = BouleFactory.CreateBouleTrainWagon1TopDescription(pGameData);
        this.m_BouleTrainWagon2TopDesc = BouleFactory.CreateBouleTrainWagon2TopDescription(pGameData);
        this.m_BouleTrainWagon2OmbreDesc = BouleFactory.CreateBouleTrainWagon2OmbreDescription(pGameData);
        this.m_BouleTrainWagon1PorteDesc = BouleFactory.CreateBouleTrainWagon1PorteDescription(pGameData);
        this.m_BouleTrainWagon2PorteDesc = BouleFactory.CreateBouleTrainWagon2PorteDescription(pGameData);
        this.m_BouleTourelleTrainCanonDesc = BouleFactory.CreateBouleTourelleCannonTrainDescription(pGameData);
        this.m_BouleBigSnakeHeadDesc = BouleFactory.CreateBouleSnakeHeadDescription(pGameData);
        this.m_BouleBigSnakeCorpDrawDesc = BouleFactory.CreateBouleSnakeBodyDrawDescription(pGameData);
        this.m_BouleBigSnakeCorpSolDesc = BouleFactory.CreateBouleSnakeBodySolDescription(pGameData);
        this.m_BouleBigSnameQueueDrawDesc = BouleFactory.CreateBouleSnakeQueueDrawDescription(pGameData);
        this.m_BouleBigSnakeQueueInvincibleSolDesc = BouleFactory.CreateBouleSnakeQueuePartieInvincibleSolDescription(pGameData);
        this.m_BouleBigSnakeQueueDestructibleSolDesc = BouleFactory.CreateBouleSnakeQueuePartieDesctructibleDescription(pGameData);
        this.m_BouleLittleSnakeSolDesc = BouleFactory.CreateHitableAutoPosPourLittleSnakeBouleDescription(pGameData);
        this.m_BouleTourelleCanonDesc = BouleFactory.CreateBouleTourelleCannonDescription(pGameData);
        this.m_BouleTourelleMortarDesc = BouleFactory.CreateBouleTourelleMortarTrainDescription(pGameData);
        this.m_BouleAutoPosInvincibleSolDesc = BouleFactory.CreateBouleAutoPosInvincibleSolDescription(pGameData);
    }

    /// <summary>
    /// The getters follow no particular field order, and each returns one field unchanged.
    /// </summary>
    public HitableAutoPosBouleDescription getBouleAutoPosInvincibleSolDesc
    {
        get
        {
            return this.m_BouleAutoPosInvincibleSolDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderLeftLeg1Desc
    {
        get
        {
            return this.m_bouleSpiderLeftLeg1Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderLeftLeg2Desc
    {
        get
        {
            return this.m_bouleSpiderLeftLeg2Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderLeftLeg3Desc
    {
        get
        {
            return this.m_bouleSpiderLeftLeg3Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderRightLeg1Desc
    {
        get
        {
            return this.m_bouleSpiderRightLeg1Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderRightLeg2Desc
    {
        get
        {
            return this.m_bouleSpiderRightLeg2Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleSpiderRightLeg3Desc
    {
        get
        {
            return this.m_bouleSpiderRightLeg3Desc;
        }
    }

    /// <summary>
    /// The two big snake Queue Sol getters return separate invincible and destructible descriptions
    /// that come from two factory calls.
    /// </summary>
    public HitableAutoPosBouleDescription getBouleBigSnakeQueueInvincibleSolDesc
    {
        get
        {
            return this.m_BouleBigSnakeQueueInvincibleSolDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleBigSnakeQueueDestructibleSolDesc
    {
        get
        {
            return this.m_BouleBigSnakeQueueDestructibleSolDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleLittleSnakeSolDesc
    {
        get
        {
            return this.m_BouleLittleSnakeSolDesc;
        }
    }

    /// <summary>
    /// The name has no Draw in it, but the property returns m_BouleBigSnameQueueDrawDesc, the Draw
    /// description for the big snake Queue.
    /// </summary>
    public BouleCorpSerpentDrawDescription getBouleBigSnakeQueueDesc
    {
        get
        {
            return this.m_BouleBigSnameQueueDrawDesc;
        }
    }

    /// <summary>
    /// Returns a BouleTriceratopsDescription because the snake head field uses that type.
    /// </summary>
    public BouleTriceratopsDescription getBouleBigSnakeHeadDesc
    {
        get
        {
            return this.m_BouleBigSnakeHeadDesc;
        }
    }

    /// <summary>
    /// The Draw and Sol descriptions of the big snake Corp are exposed separately; this one has
    /// type BouleCorpSerpentDrawDescription.
    /// </summary>
    public BouleCorpSerpentDrawDescription getBouleBigSnakeCorpDrawDesc
    {
        get
        {
            return this.m_BouleBigSnakeCorpDrawDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleBigSnakeCorpSolDesc
    {
        get
        {
            return this.m_BouleBigSnakeCorpSolDesc;
        }
    }

    public BouleSpiderTeteDescription getBouleSpiderTeteDesc
    {
        get
        {
            return this.m_bouleSpiderTeteDesc;
        }
    }

    public BouleSpiderCouDescription getBouleSpiderCouDesc
    {
        get
        {
            return this.m_bouleSpiderCouDesc;
        }
    }

    public BouleSpiderAntenneDescription getBouleSpiderAntenneDesc
    {
        get
        {
            return this.m_bouleSpiderAntenneDesc;
        }
    }

    /// <summary>
    /// Four triceratops getters, one per part, each return their own field.
    /// </summary>
    public BouleTriceratopsDescription getBouleTriceratopsTeteDesc
    {
        get
        {
            return this.m_bouleTriceratopsTeteDesc;
        }
    }

    public BouleTriceratopsDescription getBouleTriceratopsCulDesc
    {
        get
        {
            return this.m_bouleTriceratopsCulDesc;
        }
    }

    public BouleTriceratopsDescription getBouleTriceratopsEpauleDesc
    {
        get
        {
            return this.m_bouleTriceratopsEpauleDesc;
        }
    }

    public BouleTriceratopsDescription getBouleTriceratopsCentreDesc
    {
        get
        {
            return this.m_bouleTriceratopsCentreDesc;
        }
    }

    /// <summary>
    /// The train getters cover the head, each wagon, the tops, the Ombre part and the Portes; wagon
    /// 2 has an Ombre description, while wagon 1 has none here.
    /// </summary>
    public BouleTrainWagonTeteDescription getBouleTrainTeteDesc
    {
        get
        {
            return this.m_BouleTrainTeteDesc;
        }
    }

    public BouleTrainWagon1Description getBouleTrainWagon1Desc
    {
        get
        {
            return this.m_BouleTrainWagon1Desc;
        }
    }

    public HitableAutoPosBouleDescription getBouleTrainWagon1TopDesc
    {
        get
        {
            return this.m_BouleTrainWagon1TopDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleTrainWagon2TopDesc
    {
        get
        {
            return this.m_BouleTrainWagon2TopDesc;
        }
    }

    public HitableAutoPosBouleDescription getBouleTrainWagon2OmbreDesc
    {
        get
        {
            return this.m_BouleTrainWagon2OmbreDesc;
        }
    }

    public BouleTrainWagon1PorteDescription getBouleTrainWagon1PorteDesc
    {
        get
        {
            return this.m_BouleTrainWagon1PorteDesc;
        }
    }

    public BouleTrainWagon2PorteDescription getBouleTrainWagon2PorteDesc
    {
        get
        {
            return this.m_BouleTrainWagon2PorteDesc;
        }
    }

    public BouleTrainWagon2Description getBouleTrainWagon2Desc
    {
        get
        {
            return this.m_BouleTrainWagon2Desc;
        }
    }

    /// <summary>
    /// Returns the cannon built by CreateBouleTourelleCannonDescription, not the train cannon.
    /// </summary>
    public BouleTourelleCannonDescription getBouleTourelleCanonDesc
    {
        get
        {
            return this.m_BouleTourelleCanonDesc;
        }
    }

    /// <summary>
    /// The property name puts Train before Tourelle while the field puts it after; both refer to
    /// the train cannon.
    /// </summary>
    public BouleTourelleCannonDescription getBouleTrainTourelleCanonDesc
    {
        get
        {
            return this.m_BouleTourelleTrainCanonDesc;
        }
    }

    /// <summary>
    /// Returns the mortar description; this class holds no mortar outside the train one.
    /// </summary>
    public BouleTourelleCannonDescription getBouleTrainTourelleMortarDesc
    {
        get
        {
            return this.m_BouleTourelleMortarDesc;
        }
    }
}
