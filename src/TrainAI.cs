/*
 * Drives a boss made of a locomotive and twelve wagons that circle an oval track. The constructor
 * builds the wagons, shuffles them, and lays the track as a chain of RailRoadSFX pieces, each
 * holding a start point and a direction vector whose length is its share of the loop. Each Think
 * call advances a distance along that loop and places the locomotive, then every wagon one behind
 * the other, by searching backwards along the pieces. It also runs a cycle of accelerating,
 * rolling, decelerating and stopping. Stopping schedules timed TrainEvents that open, flash or
 * target individual wagons, and Kill clears the room and hands over to a death camera.
 */
using ZombieGame;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

public class TrainAI : BonomeAI
{

    /// <summary>
    /// Phases of the movement cycle driven by Think: Accelerating leads to Rolling, Rolling to
    /// Decelerating, Decelerating to Stopped and Stopped back to Accelerating.
    /// </summary>
    public enum EtatTrain
    {
        Accelerating = 1,
        Rolling = 2,
        Decelerating = 3,
        Stopped = 4
    }

    /// <summary>
    /// Never assigned here, so it holds 0: the right-side filler offset and the correction in
    /// findVerticalLength add or subtract nothing.
    /// </summary>
    private double RAIL_CENTER_X_UNIT;
    /// <summary>
    /// Offset of one unit applied to the left and bottom filler pieces, and subtracted twice from
    /// the horizontal span in findHorizontalLength.
    /// </summary>
    private double RAIL_CENTER_Y_UNIT = 1;
    /// <summary>
    /// Gap along the track between the back of one car and the front of the next, in the same units
    /// as rail positions.
    /// </summary>
    private const float DISTANCE_INTER_WAGON = 0.5f;
    /// <summary>
    /// Change in speed fraction per Think call, so a full ramp between 0 and 1 takes 500 ticks.
    /// </summary>
    private const float ACCEL_DECEL_RATE = 0.002f;
    public Ennemy m_enn;
    public TrainAIDescription m_aiDesc;
    /// <summary>
    /// All wagons in train order behind the locomotive; mixWagons reorders this list in place and
    /// Think places the wagons in this order.
    /// </summary>
    public List<BouleTrain> m_wagons = new List<BouleTrain>();
    /// <summary>
    /// Turret and ninja wagons in the order they appear in m_wagons, rebuilt by mixWagons;
    /// initEvents picks every second entry from these.
    /// </summary>
    List<BouleTrainWagon1> m_wagonsTurret = new List<BouleTrainWagon1>();
    List<BouleTrainWagon2> m_wagonsNinja = new List<BouleTrainWagon2>();
    /// <summary>
    /// Closed loop of track pieces in path order; each piece's start plus its direction vector is
    /// the next piece's start, and positions along the track are measured by summing direction
    /// lengths.
    /// </summary>
    List<RailRoadSFX> m_RailRoad = new List<RailRoadSFX>();
    /// <summary>
    /// Sum of all piece direction lengths, computed once after the track is built.
    /// </summary>
    private float m_totalRailLength;
    /// <summary>
    /// Distance of the locomotive's front along the loop, kept below m_totalRailLength by the
    /// modulo in Think.
    /// </summary>
    private float m_frontRailPos;
    public int m_ninjaCanJumpCount;
    public EtatTrain m_etat = EtatTrain.Accelerating;
    /// <summary>
    /// Fraction of full speed from 0 to 1; scales movement, shake, frame choice and rolling sound
    /// volume.
    /// </summary>
    private float m_currentspeedPercent = 0;
    /// <summary>
    /// Tick of the most recent phase change.
    /// </summary>
    public long m_tickAtLastSwitch = -1;
    /// <summary>
    /// Tick at which the current Stopped or Rolling phase ends, or -1 while no deadline has been
    /// set.
    /// </summary>
    public long m_tickToSwitchMode = -1;
    /// <summary>
    /// Ticks between bee spawns at top speed, set from difficulty in the constructor.
    /// </summary>
    private int m_abeilleTickBetweenSpawn = 0;
    /// <summary>
    /// Pending timed events created by initEvents and consumed by resolveEvents once their trigger
    /// tick is reached.
    /// </summary>
    private List<TrainEvent> m_events = new List<TrainEvent>();
    /// <summary>
    /// Last turret wagon that received a ShowTarget event; Kill passes its position in m_wagons to
    /// the death camera.
    /// </summary>
    public BouleTrain m_openWag = null;
    /// <summary>
    /// Guards Kill so the death sequence runs once.
    /// </summary>
    private bool m_alreadyDead = false;

    // CONSTS
    private const int RAIL_CENTER_X_PIXEL = 18;
    private const int RAIL_CENTER_Y_PIXEL = 64;
    /// <summary>
    /// Ticks spent stopped before accelerating again; also the time base for the event schedule in
    /// initEvents.
    /// </summary>
    private const int TIME_STOPPED = 1000;
    /// <summary>
    /// Ticks spent at full speed before decelerating.
    /// </summary>
    private const int TIME_ROLLING = 120;

    /// <summary>
    /// Order matters here: mixWagons needs m_wagons filled, and the track must exist before Think
    /// uses m_totalRailLength.
    /// </summary>
    public TrainAI(GameData pGameData, Ennemy pEnn, TrainAIDescription pDesc)
        : base(pGameData, pEnn)
    {
        m_aiDesc = pDesc;
        m_enn = pEnn;
        m_enn.Invincible = true;
        // A lower interval means more frequent spawns: Easy spawns every 8 ticks at top speed,
        // Extreme every 2.
        if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Easy)
        {
            m_abeilleTickBetweenSpawn = 8;
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Medium)
        {
            m_abeilleTickBetweenSpawn = 6;
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Hard)
        {
            m_abeilleTickBetweenSpawn = 4;
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Extreme)
        {
            m_abeilleTickBetweenSpawn = 2;
        }
        m_gameData.m_BossHealthBar = new RedBlueStyleHealthBar(m_gameData,
            pEnn,
            false,
            0.75f,
            true,
            m_gameData.dataMenus.getBlueSurface.tex,
            m_gameData.dataMenus.getRedSurface.tex,
            RenderObject.GameXNA.getPreferredBackBufferWidth() - 118,
            100,
            RAIL_CENTER_X_PIXEL,
            250);

        // Six turret wagons and six ninja wagons, each taken as the first boule its description
        // creates.
        for (int i = 0; i < 6; i++)
        {
            m_wagonsTurret.Add((BouleTrainWagon1)pGameData.dataBoules.getBouleTrainWagon1Desc.createBoules()[0]);
            m_wagonsNinja.Add((BouleTrainWagon2)pGameData.dataBoules.getBouleTrainWagon2Desc.createBoules()[0]);
        }

        foreach (BouleTrainWagon1 wag in m_wagonsTurret)
        {
            m_wagons.Add(wag);
        }

        foreach (BouleTrainWagon2 wag in m_wagonsNinja)
        {
            m_wagons.Add(wag);
        }

        // Each wagon is registered in the game's boule list and linked to this AI and the
        // locomotive before the shuffle, so mixWagons only reorders wagons that are already set
        // up.
        foreach (BouleTrain wag in m_wagons)
        {
            m_gameData.getBoules.Add(wag);
            wag.initComponents(this, pEnn);
        }

        // Shuffles the initial block of six turrets followed by six ninjas under the ordering
        // rules in mixWagons.
        mixWagons();

        //WAGON HEAD
        m_gameData.getBoules.AddRange(pGameData.dataBoules.getBouleTrainTeteDesc.createHitBoules(pEnn, null));

        m_rotationCenter.X = pEnn.m_tileset.TilesWidth / 2f;
        m_rotationCenter.Y = pEnn.m_tileset.TilesHeight / 2f;

        // Builds the track with 16 pieces per rounded corner around the described centre and size;
        // this also sets m_totalRailLength.
        createRail(m_aiDesc.m_centreX, m_aiDesc.m_centreY, m_aiDesc.m_diametreWidth,
            m_aiDesc.m_diametreHeight, 16);

        m_tickAtLastSwitch = m_gameData.Tick;
    }

    protected override void Kill()
    {
        // Ends the fight once: base kill, bullet cleanup request, boss bar removed, hero made
        // invincible, then a camera on the open wagon's index, which is -1 if m_openWag is not in
        // the list.
        if (m_alreadyDead)
        {
            return;
        }
        m_alreadyDead = true;
        base.Kill();
        m_gameData.getBulletManager.cleanUpRequested = true;

        m_gameData.m_BossHealthBar = null;
        m_gameData.getHero.invincible = true;

        m_gameData.setCamera(new TrainDeathCamera(m_gameData, this, m_wagons.IndexOf(m_openWag)));

        //supprime toutes les boules ennemies actives et kill tous les ennemi de la salle

        for (int i = m_gameData.Bullets.Count - 1; i >= 0; i--)
        {
            // Bullets are walked from the end so no entry is skipped if destroy removes it from
            // the list; only bullets whose gun description has hurtFriendly set are destroyed.
            if (m_gameData.Bullets[i].gunDesc.hurtFriendly)
            {
                m_gameData.Bullets[i].destroy();
            }
        }

        // Every other living enemy gets a 5000-damage strike at its own centre, scaled by 48 into
        // the strike's coordinates; train AIs are skipped.
        for (int i = m_gameData.getLivingEnnemies.Count - 1; i >= 0; i--)
        {
            Ennemy ennemi = m_gameData.getLivingEnnemies[i];
            if (!typeof(TrainAI).IsInstanceOfType(ennemi.ai))
            {
                ennemi.ai.Hurt(new DamageStrike(new Cercle((int)(ennemi.centreX * 48),
                                                 (int)(ennemi.centreY * 48),
                                                 1, 1),
                                                 0, 0, 0, 5000, false));
                // Enemies that survive the first strike receive the same strike again, this time
                // bypassing invincibility.
                if (ennemi.isAlive)
                {
                    ennemi.ai.HurtBypassInvincible(new DamageStrike(new Cercle((int)(ennemi.centreX * 48),
                                                 (int)(ennemi.centreY * 48),
                                                 1, 1),
                                                 0, 0, 0, 5000, false));
                }
            }
        }
    }

    /// <summary>
    /// Lays out a rounded-rectangle loop in stages: chained corner arcs, one straight filler per
    /// side, corners shifted apart and fillers reconnected, then fillers cut into corner-length
    /// pieces. The result goes into m_RailRoad and the game's SFX list; the method returns null.
    /// </summary>
    Vector2[] createRail(float pCenterX, float pCenterY, float pDiametreWidth,
        float pDiametreHeight, int pCornerDetailCount)
    {
        // Each block in the final list holds one straight filler followed by pCornerDetailCount
        // corner pieces, so block k starts at k * topPieceCount.
        int topPieceCount = pCornerDetailCount + 1;
        Vector2 topStart = new Vector2(pCenterX, pCenterY - pDiametreHeight / 2);
        // Length of every corner piece; the same value is the step used to subdivide the straights
        // below.
        float railSegmentLength = 0.5833333f;

        //Coins
        for (int coin = 0; coin <= 3; coin++)
        {
            // Each corner turns 90 degrees in pCornerDetailCount equal steps. With 16 steps,
            // corner 0 uses angles 5.625, 11.25 and so on up to 90 degrees, and corner 1 adds 90
            // to each. Pieces are chained head to tail from the top start point.
            for (int posInCoin = 1; posInCoin <= pCornerDetailCount; posInCoin++)
            {
                float angle = Convert.ToSingle((90 * Math.PI / 180) / pCornerDetailCount) * posInCoin;
                angle += (90 * MathHelper.Pi / 180) * coin;
                Vector2 vect = new Vector2((float)(railSegmentLength * Math.Cos(angle)), (float)(railSegmentLength * Math.Sin(angle)));
                RailRoadSFX rail = new RailRoadSFX(m_gameData, m_gameData.dataSfxs.getRailRoadSFXDesc.layer,
                                                        m_gameData.dataSfxs.getRailRoadSFXDesc,
                                                        topStart.X,
                                                        topStart.Y,
                                                        0, -1, 128, 128, 1, vect);

                m_RailRoad.Add(rail);
                topStart.X += vect.X;
                topStart.Y += vect.Y;
            }
        }

        //Remplissage avec svg
        float svgWidthLength = ((float)pDiametreWidth) - findHorizontalLength(m_RailRoad);
        // Straight length still needed on each side so the loop spans the requested width and
        // height once the corners' own extent is removed.
        float svgHeightLength = ((float)pDiametreHeight) - findVerticalLength(m_RailRoad);

        // One filler per side, inserted at side * topPieceCount. With 16 corner pieces the fillers
        // land at indexes 0, 17, 34 and 51, each directly before the corner that continues from
        // it.
        for (int cote = 0; cote <= 3; cote++)
        {
            float decalageX = 0;
            float decalageY = 0;
            Vector2 svgVec = new Vector2();
            switch (cote)
            {
                case 0: //cote du haut
                    svgVec = new Vector2(svgWidthLength, 0);
                    decalageX = pCenterX - svgWidthLength / 2;
                    decalageY = pCenterY - pDiametreHeight / 2;
                    RailRoadSFX railHaut = createRail(decalageX, decalageY, svgVec);
                    insertRail(cote * topPieceCount, railHaut);
                    break;
                case 1: //cote droit
                    svgVec = new Vector2(0, svgHeightLength);
                    decalageX = pCenterX + pDiametreWidth / 2 + (float)RAIL_CENTER_X_UNIT;
                    decalageY = pCenterY - svgHeightLength / 2 + (float)RAIL_CENTER_X_UNIT;
                    RailRoadSFX railDroit = createRail(decalageX, decalageY, svgVec);
                    insertRail(cote * topPieceCount, railDroit);
                    break;
                case 2: //cote gauche
                    svgVec = new Vector2(-svgWidthLength, 0);
                    decalageX = pCenterX + svgWidthLength / 2;
                    decalageY = pCenterY + pDiametreHeight / 2 + (float)RAIL_CENTER_Y_UNIT;
                    RailRoadSFX railGauche = createRail(decalageX, decalageY, svgVec);
                    insertRail(cote * topPieceCount, railGauche);
                    break;
                case 3: //cote bas
                    svgVec = new Vector2(0, -svgHeightLength);
                    decalageX = pCenterX - pDiametreWidth / 2 - (float)RAIL_CENTER_Y_UNIT;
                    decalageY = pCenterY + svgHeightLength / 2;
                    RailRoadSFX railBas = createRail(decalageX, decalageY, svgVec);
                    insertRail(cote * topPieceCount, railBas);
                    break;
            }
        }

        //DECALLLLAGGEEEEZ 
        //angle
        for (int coin = 0; coin <= 3; coin++)
        {
            // Shifts each corner arc outward by half the filler width and, for corners 1 and 2,
            // down by the filler height, opening room for the straights; posInList skips the
            // filler at the start of each block.
            for (int posInCoin = 1; posInCoin <= pCornerDetailCount; posInCoin++)
            {
                int posInList = 0;
                posInList = coin * topPieceCount + posInCoin;
                RailRoadSFX pBoule = m_RailRoad[posInList];
                switch (coin)
                {
                    case 0:
                        pBoule.setXY(pBoule.centreX + svgWidthLength / 2, pBoule.centreY);
                        break;
                    case 1:
                        pBoule.setXY(pBoule.centreX + svgWidthLength / 2, pBoule.centreY + svgHeightLength);
                        break;
                    case 2:
                        pBoule.setXY(pBoule.centreX - svgWidthLength / 2, pBoule.centreY + svgHeightLength);
                        break;
                    case 3:
                        pBoule.setXY(pBoule.centreX - svgWidthLength / 2, pBoule.centreY);
                        break;
                }
            }
        }

        //reconstitution de la boucle
        for (int coin = 0; coin <= 3; coin++)
        {
            // Snaps each filler's start to the end of the piece before it in the list, wrapping to
            // the last piece for the first filler, so the loop is continuous.
            int pos = coin * topPieceCount;
            int posprec = pos - 1;
            int posnext = pos + 1;

            RailRoadSFX current = m_RailRoad[pos];
            RailRoadSFX prec = null;
            RailRoadSFX next = null;

            if (posprec < 0)
            {
                prec = m_RailRoad[m_RailRoad.Count - 1];
            }
            else
            {
                prec = m_RailRoad[posprec];
            }

            if (posnext < -1)
            {
                next = m_RailRoad[m_RailRoad.Count - 1];
            }
            else
            {
                next = m_RailRoad[posnext];
            }

            current.setXY(prec.centreX + prec.directionVec.X, prec.centreY + prec.directionVec.Y);

        }

        //sub remplissage
        List<RailRoadSFX> troncons = new List<RailRoadSFX>();
        // The four fillers are kept by reference because the inserts below shift list indexes;
        // IndexOf finds each filler's current position.
        troncons.Add(m_RailRoad[0]);
        troncons.Add(m_RailRoad[topPieceCount]);
        troncons.Add(m_RailRoad[2 * topPieceCount]);
        troncons.Add(m_RailRoad[3 * topPieceCount]);

        const float BOULESIZE = 0.5833333f;

        foreach (RailRoadSFX pRail in troncons)
        {

            int posInPath = 1 + m_RailRoad.IndexOf(pRail);
            Vector2 vec = pRail.directionVec;
            float facteurX = (vec.X / vec.Length());
            float facteurY = (vec.Y / vec.Length());
            float facteurXDeplacement = facteurX * BOULESIZE;
            float facteurYDeplacement = facteurY * BOULESIZE;
            float distToNextPoint = vec.Length();

            // While more than two steps of length remain, the filler is shortened by one step and
            // a one-step piece covering the removed tail is inserted right after it. Each new
            // piece lies nearer the filler's start than the last one, so inserting at the same
            // index keeps path order. Example: a filler of 3.0 becomes 0.6667 followed by four
            // pieces of 0.5833, still 3.0 in total.
            while (distToNextPoint > BOULESIZE * 2)
            {
                vec.X -= facteurXDeplacement;
                vec.Y -= facteurYDeplacement;
                distToNextPoint = vec.Length();

                pRail.setDirectionVec(vec);

                Vector2 newVec = new Vector2(facteurXDeplacement, facteurYDeplacement);
                RailRoadSFX newRail = createRail(pRail.centreX + vec.X, pRail.centreY + vec.Y, newVec);

                insertRail(posInPath, newRail);
            }
        }

        // Summed only after subdivision; the split pieces add up to the same lengths as the
        // fillers they came from.
        m_totalRailLength = getTotalRailLength();
        foreach (RailRoadSFX pRail in m_RailRoad)
        {
            m_gameData.getSFXs.Add(pRail);
        }

        return null;
    }

    private int beeCount()
    {
        int count = 0;
        foreach (Ennemy ennemi in m_gameData.getLivingEnnemies)
        {
            if (typeof(AbeilleAI).IsInstanceOfType(ennemi.ai))
            {
                count++;
            }
        }
        return count;
    }

    private void insertRail(int pIdx, RailRoadSFX pSfx)
    {
        m_RailRoad.Insert(pIdx, pSfx);
    }

    private RailRoadSFX createRail(float pX, float pY, Vector2 pVec)
    {
        return new RailRoadSFX(m_gameData, m_gameData.dataSfxs.getRailRoadSFXDesc.layer,
                                    m_gameData.dataSfxs.getRailRoadSFXDesc,
                                    pX,
                                    pY,
                                    0, -1, 128, 128, 1, pVec);
    }

    private float findHorizontalLength(List<RailRoadSFX> pRail)
    {
        // Horizontal extent of the piece start points minus two units; pieces spanning x from 10
        // to 14 give 14 - 10 - 2 = 2.
        float minX = float.MaxValue;
        float maxX = 0;
        float tmpX;
        foreach (RailRoadSFX sfx in pRail)
        {
            tmpX = sfx.centreX;
            if (tmpX < minX)
                minX = tmpX;
            if (tmpX > maxX)
                maxX = tmpX;
        }
        return maxX - minX - (float)RAIL_CENTER_Y_UNIT * 2; // -1 pour le centre de chaque rail adjacent qui ne compte pas 
    }

    private float findVerticalLength(List<RailRoadSFX> pRail)
    {
        // Same measure on y, minus twice RAIL_CENTER_X_UNIT.
        float minY = float.MaxValue;
        float maxY = 0;
        float tmpY;
        foreach (RailRoadSFX sfx in pRail)
        {
            tmpY = sfx.centreY;
            if (tmpY < minY)
                minY = tmpY;
            if (tmpY > maxY)
                maxY = tmpY;
        }
        return maxY - minY - (float)RAIL_CENTER_X_UNIT * 2; // -1 pour le centre de chaque rail adjacent qui ne compte pas 
    }

    private float getTotalRailLength()
    {
        // Stored in m_totalRailLength and used by Think to wrap m_frontRailPos.
        float length = 0;
        Vector2 direction;
        foreach (RailRoadSFX pSFX in m_RailRoad)
        {
            direction = pSFX.directionVec;
            length += direction.Length();
        }
        return length;
    }

    private void findFrontData(float pFrontPos, out float xFront, out float yFront, out int indexOfFrontRail)
    {
        // Converts a distance along the loop into a point. It adds up piece lengths until the
        // total reaches pFrontPos, keeping the total before that piece in endWalk, then moves
        // along that piece by the remaining fraction. Example with pieces of 0.5833: pFrontPos 1.0
        // passes piece 0 (total 0.5833), stops on piece 1 (total 1.1667), fraction (1.0 - 0.5833)
        // / 0.5833 ≈ 0.714. pFrontPos must stay below the total length so the walk stays inside
        // the list.
        float startWalk = 0;
        float endWalk = 0;
        indexOfFrontRail = 0;
        do
        {
            endWalk = startWalk;
            Vector2 direction = new Vector2();
            direction = m_RailRoad[indexOfFrontRail].directionVec;
            startWalk += direction.Length();
            if (startWalk < pFrontPos)
            {
                indexOfFrontRail++;
            }
        }
        while (startWalk < pFrontPos);
        float RailLength = m_RailRoad[indexOfFrontRail].directionVec.Length();
        Vector2 vec = m_RailRoad[indexOfFrontRail].directionVec;
        Vector2 newvec = new Vector2(vec.X, vec.Y);
        float percentd = (pFrontPos - endWalk) / vec.Length();
        newvec = Vector2.Multiply(newvec, percentd);
        xFront = m_RailRoad[indexOfFrontRail].centreX + newvec.X;
        yFront = m_RailRoad[indexOfFrontRail].centreY + newvec.Y;
    }

    private void findBackData(float pDistanceBetweenFrontAndBack, int pIndexOfFrontRail, float pXFront, float pYFront, out int indexOfBackRail, out float xBack, out float yBack)
    {

        // Finds the point at straight-line distance pDistanceBetweenFrontAndBack behind a given
        // point. Stepping backwards from the front piece with wrap-around, it stops at the first
        // piece whose start lies at least that far away, comparing squared distances to avoid a
        // square root per step. It then interpolates along that piece.
        float distToFindDIST = pDistanceBetweenFrontAndBack;
        float distToFindDIST_SQR = distToFindDIST * distToFindDIST;

        // Starts one past the front index because the loop decrements before testing, so the front
        // piece is checked first.
        indexOfBackRail = pIndexOfFrontRail + 1;
        float dist = 0;
        float distX = 0;
        float distY = 0;
        float distXFound = 0;
        float distYFound = 0;

        do
        {
            indexOfBackRail--;
            if (indexOfBackRail < 0)
            {
                indexOfBackRail = m_RailRoad.Count - 1;
            }
            distXFound = m_RailRoad[indexOfBackRail].centreX;
            distYFound = m_RailRoad[indexOfBackRail].centreY;
            distX = distXFound - pXFront;
            distY = distYFound - pYFront;
            dist = (distX * distX + distY * distY);
        } while (dist < distToFindDIST_SQR);

        dist = (float)Math.Sqrt(dist); // le point est proche mais en dessous de la distance voulue
                                       // si plus proche de topiece count (2 avant pour facteur 72 avec centre 36 et 36 plus petit) ca marche
        float tmpX = distXFound + m_RailRoad[indexOfBackRail].directionVec.X;
        float tmpY = distYFound + m_RailRoad[indexOfBackRail].directionVec.Y;
        float tmpDistToCenterX = tmpX - pXFront;
        float tmpDistToCenterY = tmpY - pYFront;
        float tmpDist = (float)Math.Sqrt(tmpDistToCenterX * tmpDistToCenterX + tmpDistToCenterY * tmpDistToCenterY); // point plus proche ou au dessus

        // Distance change across the found piece, used to turn the overshoot into a fraction of
        // the piece. Example: start 1.0 away, end 0.5 away, wanted 0.8: fraction (1.0 - 0.8) / 0.5
        // = 0.4 of the way along the piece.
        float railLength = dist - tmpDist;
        float ratio = 1;

        //cas ou la distance entre les rails est 
        if (pIndexOfFrontRail == indexOfBackRail)
        {
            // On the front's own piece this case divides by dist and uses ratio = dist / piece
            // length; together they move (dist - wanted) / piece length of the way along the
            // piece.
            float railLenLong = m_RailRoad[indexOfBackRail].directionVec.Length();

            railLength = dist;
            ratio = dist / railLenLong;
        }

        float percentd = 0;
        // A zero change leaves the back point at the piece start instead of dividing by zero.
        if (railLength != 0)
        {
            percentd = (dist - distToFindDIST) / railLength;
        }
        xBack = m_RailRoad[indexOfBackRail].centreX + percentd * ratio * m_RailRoad[indexOfBackRail].directionVec.X;
        yBack = m_RailRoad[indexOfBackRail].centreY + percentd * ratio * m_RailRoad[indexOfBackRail].directionVec.Y;
    }

    private void addShake(int pRailPos)
    {
        //pour la passe
        float shake = 2.5f * m_currentspeedPercent;
        // Adds a decaying shake to the 66 pieces starting at pRailPos, wrapping with the modulo.
        // At full speed the first piece gets 2.5, then about 2.17, 1.89 and so on, each step
        // divided by 1.15; each piece is capped at 3. Think resets all shake to 0 first, so calls
        // for every car end in one tick add up before the cap.
        for (int i = pRailPos; i <= pRailPos + 65; i++)
        {
            int pos = (i % m_RailRoad.Count);
            if (pos < m_RailRoad.Count)
            {
                m_RailRoad[pos].shake += shake;
                if (m_RailRoad[pos].shake >= 3)
                {
                    m_RailRoad[pos].shake = 3;
                }
            }
            shake = shake / 1.15f;
        }

        //pour la locomotive
        shake = 1f * m_currentspeedPercent;
        for (int i = pRailPos; i <= pRailPos - 20; i++)
        {
            int pos = pRailPos;
            if (pos < 0)
            {
                pos = m_RailRoad.Count - (pos);
            }
            if (pos < m_RailRoad.Count)
            {
                m_RailRoad[pos].shake += shake;
                if (m_RailRoad[pos].shake >= 3)
                {
                    m_RailRoad[pos].shake = 3;
                }
            }
            shake = shake / 1.5f;
        }
    }

    public override void Think()
    {
        base.Think();
        // Shake is rebuilt from scratch every tick by the addShake calls below.
        foreach (RailRoadSFX pSFX in m_RailRoad)
        {
            pSFX.shake = 0;
        }
        // Speed ramps by 0.002 per tick; reaching 1 switches to Rolling, and reaching 0 switches
        // to Stopped and creates that stop's event schedule.
        if (m_etat == EtatTrain.Accelerating)
        {
            m_currentspeedPercent += ACCEL_DECEL_RATE;
            if (m_currentspeedPercent >= 1)
            {
                m_currentspeedPercent = 1;
                m_etat = EtatTrain.Rolling;
            }
        }
        else if (m_etat == EtatTrain.Decelerating)
        {
            m_currentspeedPercent -= ACCEL_DECEL_RATE;
            if (m_currentspeedPercent <= 0)
            {
                m_currentspeedPercent = 0;
                m_etat = EtatTrain.Stopped;
                // Events added here with a trigger at the current tick fire in this same call
                // through resolveEvents.
                initEvents();
            }
        }

        // On the first tick of Stopped or Rolling the deadline is set 1000 or 120 ticks ahead.
        // When it passes, Rolling turns into Decelerating with a new wagon order, Stopped turns
        // into Accelerating, and the deadline returns to -1. One full cycle is about 500 + 120 +
        // 500 + 1000 ticks.
        if (m_etat == EtatTrain.Stopped || m_etat == EtatTrain.Rolling)
        {
            if (m_tickToSwitchMode == -1)
            {
                m_tickAtLastSwitch = m_gameData.Tick;
                if (m_etat == EtatTrain.Stopped)
                {
                    m_tickToSwitchMode = m_gameData.Tick + TIME_STOPPED;
                }
                if (m_etat == EtatTrain.Rolling)
                {
                    m_tickToSwitchMode = m_gameData.Tick + TIME_ROLLING;
                }
            }
            else if (m_tickToSwitchMode <= m_gameData.Tick)
            {
                m_tickAtLastSwitch = m_gameData.Tick;
                if (m_etat == EtatTrain.Rolling)
                {
                    m_etat = EtatTrain.Decelerating;
                    // Think places wagons from the m_wagons order, so the new order is used by the
                    // placement below in this same call.
                    mixWagons();
                }
                if (m_etat == EtatTrain.Stopped)
                {
                    m_etat = EtatTrain.Accelerating;
                }
                m_tickToSwitchMode = -1;
            }
        }
        // Advances by the owner's speed scaled by the speed fraction, wrapped so the position
        // stays inside the loop for findFrontData.
        m_frontRailPos += m_owner.getSpeed() * m_currentspeedPercent;
        m_frontRailPos = m_frontRailPos % m_totalRailLength;

        float frontx = 0, fronty = 0;
        int indexOfFrontRail = 0;
        try
        {
            // If the lookup throws, the position and total length are shown in a message box and
            // the front stays at (0,0) on piece 0.
            findFrontData(m_frontRailPos, out frontx, out fronty, out indexOfFrontRail);
        }
        catch (Exception)
        {
            modGame.MsgBox(m_frontRailPos + Environment.NewLine + m_totalRailLength);
        }
        addShake(indexOfFrontRail);

        float backx = 0, backy = 0;
        int indexOfBackRail;
        // Locomotive length in track units: tile width divided by 48, the same factor used for
        // wagon lengths below.
        float distAKeep = m_owner.m_tileset.TilesWidth / 48f;

        findBackData(distAKeep, indexOfFrontRail, frontx, fronty, out indexOfBackRail, out backx, out backy);
        addShake(indexOfBackRail);

        // The locomotive sits midway between its front and back points and is oriented along the
        // back-minus-front vector.
        float milieuEnnx = (frontx + backx) / 2;
        float milieuEnny = (fronty + backy) / 2;

        float vecX = backx - frontx;
        float vecY = backy - fronty;

        m_enn.m_Orientation.Cardinal = Orientation.Radial;
        m_enn.m_Orientation.Radial = modGame.DistanceToRadiant(vecX, vecY) - 90 * MathHelper.Pi / 180;
        m_enn.centreX = milieuEnnx;
        m_enn.centreY = milieuEnny;
        // Each wagon is placed behind the previous car's back point: first DISTANCE_INTER_WAGON
        // back to find its front, then its own tile width / 48 back to find its back. The index
        // and coordinate variables are reused so each iteration continues from the last car.
        foreach (BouleTrain pBoule in m_wagons)
        {
            findBackData(DISTANCE_INTER_WAGON, indexOfBackRail, backx, backy, out indexOfFrontRail, out frontx, out fronty);
            addShake(indexOfFrontRail);

            distAKeep = pBoule.m_BoulDesc.tileSet.TilesWidth / 48f;

            findBackData(distAKeep, indexOfFrontRail, frontx, fronty, out indexOfBackRail, out backx, out backy);
            addShake(indexOfBackRail);

            milieuEnnx = (frontx + backx) / 2;
            milieuEnny = (fronty + backy) / 2;

            vecX = backx - frontx;
            vecY = backy - fronty;

            // Wagons use a 180-degree offset on the angle, the locomotive a -90-degree offset.
            pBoule.RotationRad = modGame.DistanceToRadiant(vecX, vecY) + 180 * MathHelper.Pi / 180;
            pBoule.m_x_centre = milieuEnnx;
            pBoule.m_y_centre = milieuEnny;
        }
        // Fires due events after all cars are positioned.
        resolveEvents();
        // Frame follows the speed fraction; above 0.14 the last frame is used and a bee spawns at
        // the locomotive's centre on ticks divisible by m_abeilleTickBetweenSpawn.
        if (m_currentspeedPercent <= 0.1f)
        {
            m_enn.Frame = 0;
        }
        else if (m_currentspeedPercent <= 0.11f)
        {
            m_enn.Frame = 1;
        }
        else if (m_currentspeedPercent <= 0.012f)
        {
            m_enn.Frame = 2;
        }
        else if (m_currentspeedPercent <= 0.13f)
        {
            m_enn.Frame = 3;
        }
        else if (m_currentspeedPercent <= 0.14f)
        {
            m_enn.Frame = 4;
        }
        else
        {
            m_enn.Frame = 5;
            if (m_gameData.Tick % m_abeilleTickBetweenSpawn == 0)
            {
                modSpawn.abeille(m_gameData, m_enn.centreX, m_enn.centreY, 0).Spawn(m_gameData);
            }
        }

        //Son d'abeilles pour pas se faire chier avec les vents pov.
        int beeInRoom = beeCount();
        // Buzz volume grows by 0.01 per living bee and caps at 1; 30 bees give 0.3.
        if (beeInRoom > 0)
        {
            float vol = beeInRoom / 100.0f;
            if (vol > 1)
            {
                vol = 1;
            }
            m_gameData.dataSnd.SND_Enn_Bee_Buzz.PlaySound(1, 0, vol);
        }

        // Rolling sound volume equals the speed fraction.
        if (m_currentspeedPercent > 0)
        {
            m_gameData.dataSnd.SND_Enn_Train_Rolling.PlaySound(1, 0, m_currentspeedPercent);
        }
    }

    private void resolveEvents()
    {
        long curTickCount = m_gameData.Tick;
        // Walks from the end so RemoveAt does not shift unvisited entries; every event whose
        // trigger tick has been reached is applied once and removed.
        for (int i = m_events.Count - 1; i >= 0; i--)
        {
            if (m_events[i].m_triggerTick <= curTickCount)
            {
                resolveEvent(m_events[i]);
                m_events.RemoveAt(i);
            }
        }
    }

    private void resolveEvent(TrainEvent pEv)
    {
        // ShowTarget casts to a turret wagon, and initEvents only creates ShowTarget events for
        // turret wagons. Open opens the wagon for the event length and, for turret wagons, sets
        // the turret's starting angle offset; Flash flashes it.
        if (pEv.m_eventType == TrainEvent.TrainEventType.ShowTarget)
        {
            m_openWag = pEv.m_wag;
            ((BouleTrainWagon1)pEv.m_wag).ShowTarget(pEv.m_EventLength);
        }
        else if (pEv.m_eventType == TrainEvent.TrainEventType.Open)
        {
            pEv.m_wag.open(pEv.m_EventLength);
            if (typeof(BouleTrainWagon1).IsInstanceOfType(pEv.m_wag))
            {
                ((BouleTrainWagon1)pEv.m_wag).m_turretAI.m_currentRadOffSet = pEv.turretStartRad;
                ((BouleTrainWagon1)pEv.m_wag).m_turretAI.m_currentRadOffSetFactor = 1;
            }
        }
        else if (pEv.m_eventType == TrainEvent.TrainEventType.Flash)
        {
            pEv.m_wag.flash(pEv.m_EventLength);
        }
    }

    private void initEvents()
    {
        // Schedules one stop's attacks from the current tick. Three turret wagons, the picked one
        // and the ones 2 and 4 further along the turret list, open at once for the whole stop with
        // starting offsets -0.7, 0 and 0.7. They are targeted in turn for 333 ticks each, starting
        // at 0, 333 and 666 ticks. Three ninja wagons chosen the same way each flash and then
        // open, staggered across the first half of the stop.
        long curTickCount = m_gameData.Tick;
        BouleTrainWagon2 ninjaWag = pickRndNinja();
        // Offsets of 2 and 4 wrap with the modulo; with six wagons of a type, picking index 5
        // gives 1 and 3.
        int ninjaWagIdx = m_wagonsNinja.IndexOf(ninjaWag);
        BouleTrainWagon1 turretWag = pickRndTurret();
        int turretWagIdx = m_wagonsTurret.IndexOf(turretWag);

        //trois tourrettes qui s'ouvre et sont a l'arrett pendant 1 sec
        m_events.Add(new TrainEvent(turretWag, curTickCount, TIME_STOPPED, TrainEvent.TrainEventType.Open, -0.7f));
        m_events.Add(new TrainEvent(m_wagonsTurret[(turretWagIdx + 2) % m_wagonsTurret.Count], curTickCount, TIME_STOPPED, TrainEvent.TrainEventType.Open, 0));
        m_events.Add(new TrainEvent(m_wagonsTurret[(turretWagIdx + 4) % m_wagonsTurret.Count], curTickCount, TIME_STOPPED, TrainEvent.TrainEventType.Open, 0.7f));

        m_events.Add(new TrainEvent(turretWag, curTickCount, TrainAI.TIME_STOPPED / 3, TrainEvent.TrainEventType.ShowTarget));
        m_events.Add(new TrainEvent(m_wagonsTurret[(turretWagIdx + 2) % m_wagonsTurret.Count], curTickCount + TrainAI.TIME_STOPPED / 3, TrainAI.TIME_STOPPED / 3, TrainEvent.TrainEventType.ShowTarget)
            );
        m_events.Add(new TrainEvent(m_wagonsTurret[(turretWagIdx + 4) % m_wagonsTurret.Count], curTickCount + 2 * TrainAI.TIME_STOPPED / 3, TrainAI.TIME_STOPPED / 3, TrainEvent.TrainEventType.ShowTarget)
            );

        //trois ninjas de facon decalée
        if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Easy)
        {
            // With TIME_STOPPED at 1000 and integer arithmetic, Easy flashes at 0, 320 and 470
            // ticks and opens at 0, 350 and 500, each lasting 240 ticks; Medium and Hard use the
            // same times with lengths 320 and 400.
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 240, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 240, TrainEvent.TrainEventType.Open)
                );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 8 * TIME_STOPPED / 25, 240, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 7 * TIME_STOPPED / 20, 240, TrainEvent.TrainEventType.Open)
                );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 47 * TIME_STOPPED / 100, 240, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 1 * TIME_STOPPED / 2, 240, TrainEvent.TrainEventType.Open)
                );
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Medium)
        {
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 320, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 320, TrainEvent.TrainEventType.Open)
                );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 8 * TIME_STOPPED / 25, 320, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 7 * TIME_STOPPED / 20, 320, TrainEvent.TrainEventType.Open)
                );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 47 * TIME_STOPPED / 100, 320, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + TIME_STOPPED / 2, 320, TrainEvent.TrainEventType.Open)
                );
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Hard)
        {
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 400, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, 400, TrainEvent.TrainEventType.Open)
               );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 8 * TIME_STOPPED / 25, 400, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 7 * TIME_STOPPED / 20, 400, TrainEvent.TrainEventType.Open)
                );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 47 * TIME_STOPPED / 100, 400, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + TIME_STOPPED / 2, 400, TrainEvent.TrainEventType.Open)
                );
        }
        else if (m_aiDesc.m_difficulty == TrainAIDescription.TrainDifficulty.Extreme)
        {
            // Extreme packs the second and third ninjas closer: flashes at 0, 300 and 430 ticks,
            // opens at 0, 330 and 460, each lasting 500 ticks.
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(ninjaWag, curTickCount, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Open)
               );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 6 * TIME_STOPPED / 20, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 2) % m_wagonsNinja.Count], curTickCount + 33 * TIME_STOPPED / 100, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Open)
               );

            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 43 * TIME_STOPPED / 100, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Flash)
                );
            m_events.Add(new TrainEvent(m_wagonsNinja[(ninjaWagIdx + 4) % m_wagonsNinja.Count], curTickCount + 46 * TIME_STOPPED / 100, TrainAI.TIME_STOPPED / 2, TrainEvent.TrainEventType.Open)
               );
        }
    }

    private BouleTrainWagon2 pickRndNinja()
    {
        // Scales the random value by the list size and shifts it down by about one; any result of
        // 0 or below maps to index 0.
        int rand = (int)Math.Floor((modConst.Rnd() * m_wagonsNinja.Count) - (1.0001));
        if (rand <= 0)
        {
            rand = 0;
        }
        return m_wagonsNinja[rand];
    }

    private BouleTrainWagon1 pickRndTurret()
    {
        // Same selection as pickRndNinja, over the turret list.
        int rand = (int)Math.Floor((modConst.Rnd() * m_wagonsTurret.Count) - (1.0001));
        if (rand <= 0)
        {
            rand = 0;
        }
        return m_wagonsTurret[rand];
    }

    private void mixWagons()
    {
        // Rebuilds m_wagons as a random order of the same cars, drawing from a copy and rejecting
        // picks that break two rules. A type may not lead the other in count by more than 2, and
        // no three consecutive wagons may share a type. Rejected draws are retried, and afterwards
        // the turret and ninja lists are rebuilt in the new train order.
        List<BouleTrain> tmpListOrgi = new List<BouleTrain>();

        foreach (BouleTrain pWag in m_wagons)
        {
            tmpListOrgi.Add(pWag);
        }

        int idxPos = 0;
        int nbTourrete = 0;
        int nbNinja = 0;
        int rndPicked;
        bool ok;
        bool thisIsTurret;
        bool thisIsNinja;

        while (tmpListOrgi.Count > 0)
        {
            ok = true;
            rndPicked = (int)Math.Floor(modConst.Rnd() * tmpListOrgi.Count);
            thisIsTurret = typeof(BouleTrainWagon1).IsInstanceOfType(tmpListOrgi[rndPicked]);
            thisIsNinja = typeof(BouleTrainWagon2).IsInstanceOfType(tmpListOrgi[rndPicked]);
            if (thisIsTurret && (nbTourrete - nbNinja) >= 2)
            {
                ok = false;
            }
            if (thisIsNinja && (nbNinja - nbTourrete) >= 2)
            {
                ok = false;
            }
            // m_wagons is filled front to back, so the entries before idxPos already hold the new
            // order and the check looks at the two just placed.
            if (idxPos >= 2)
            {
                if (thisIsTurret && typeof(BouleTrainWagon1).IsInstanceOfType(m_wagons[idxPos - 1]) && typeof(BouleTrainWagon1).IsInstanceOfType(m_wagons[idxPos - 2]))
                {
                    ok = false;
                }
                if (thisIsNinja && typeof(BouleTrainWagon2).IsInstanceOfType(m_wagons[idxPos - 1]) && typeof(BouleTrainWagon2).IsInstanceOfType(m_wagons[idxPos - 2]))
                {
                    ok = false;
                }
            }
            if (ok)
            {
                if (thisIsTurret)
                    nbTourrete++;
                if (thisIsNinja)
                    nbNinja++;

                // Writing in place works because each slot below idxPos is written once and the
                // copy still holds every original car.
                m_wagons[idxPos] = tmpListOrgi[rndPicked];
                tmpListOrgi.RemoveAt(rndPicked);
                idxPos++;
            }
        }

        //recalcul des wagon list secondaire.
        m_wagonsNinja.Clear();
        // initEvents indexes these lists, so their order must follow the new train order.
        m_wagonsTurret.Clear();
        foreach (BouleTrain pWag in m_wagons)
        {
            if (typeof(BouleTrainWagon1).IsInstanceOfType(pWag))
            {
                m_wagonsTurret.Add((BouleTrainWagon1)pWag);
            }
            else if (typeof(BouleTrainWagon2).IsInstanceOfType(pWag))
            {
                m_wagonsNinja.Add((BouleTrainWagon2)pWag);
            }
        }
    }
}
