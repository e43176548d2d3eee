/*
 * Keeps one replay set for every level and difficulty, plus one teaching set per level, and
 * answers menu questions about them: which set belongs to a level, which level comes next, and
 * which difficulties are open. The constructor builds every set from a path made by repFN or
 * repTeaFN. Later results are folded back through setReplayHeader, which stores the value returned
 * by obtainCopyWithHeaderOnly. Unlock answers come from isDone reading the flags of the stored
 * sets, so they reflect whatever setReplayHeader last stored. Level names are matched as exact,
 * case-sensitive strings against nine known names, and in trial mode only Classic, Atomic and
 * BossTrain can report an unlocked difficulty.
 */
using Microsoft.Xna.Framework.Graphics;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

/// <summary>
/// Every ReplayDataSet field is assigned once in the constructor. Afterwards only the 36
/// per-difficulty fields are replaced, by setReplayHeader; the nine teaching fields are never
/// reassigned here.
/// </summary>
public class DataReps{
#region RDS

  /// <summary>
  /// There are four sets per level, one each for Easy, Medium, Hard and Extreme. A new level needs
  /// a group here plus matching branches in the constructor, getReplayHeader, setReplayHeader, the
  /// next-level methods and both unlock methods.
  /// </summary>
  ReplayDataSet m_classic_easy;
  ReplayDataSet m_classic_medium;
  ReplayDataSet m_classic_hard;
  ReplayDataSet m_classic_extreme;

  
  ReplayDataSet m_atomic_easy;
  ReplayDataSet m_atomic_medium;
  ReplayDataSet m_atomic_hard;
  ReplayDataSet m_atomic_extreme;

  ReplayDataSet m_snakeBoss_easy;
  ReplayDataSet m_snakeBoss_medium;
  ReplayDataSet m_snakeBoss_hard;
  ReplayDataSet m_snakeBoss_extreme;

  ReplayDataSet m_classicFish_easy;
  ReplayDataSet m_classicFish_medium;
  ReplayDataSet m_classicFish_hard;
  ReplayDataSet m_classicFish_extreme;

  ReplayDataSet m_atomicFish_easy;
  ReplayDataSet m_atomicFish_medium;
  ReplayDataSet m_atomicFish_hard;
  ReplayDataSet m_atomicFish_extreme;

  ReplayDataSet m_trainBoss_easy;
  ReplayDataSet m_trainBoss_medium;
  ReplayDataSet m_trainBoss_hard;
  ReplayDataSet m_trainBoss_extreme;

  ReplayDataSet m_classicSpider_easy;
  ReplayDataSet m_classicSpider_medium;
  ReplayDataSet m_classicSpider_hard;
  ReplayDataSet m_classicSpider_extreme;

  ReplayDataSet m_atomicSpider_easy;
  ReplayDataSet m_atomicSpider_medium;
  ReplayDataSet m_atomicSpider_hard;
  ReplayDataSet m_atomicSpider_extreme;
  
  ReplayDataSet m_spiderBoss_easy;
  ReplayDataSet m_spiderBoss_medium;
  ReplayDataSet m_spiderBoss_hard;
  ReplayDataSet m_spiderBoss_extreme;

  /// <summary>
  /// Teaching sets, one per level, are loaded from the content directory rather than the storage
  /// container, and only getTeachingReplayHeader hands them out.
  /// </summary>
  ReplayDataSet m_teaching_classic_hard;
  ReplayDataSet m_teaching_atomic_hard;
  ReplayDataSet m_teaching_snakeBoss_hard;
  ReplayDataSet m_teaching_classicFish_hard;
  ReplayDataSet m_teaching_atomicFish_hard;
  ReplayDataSet m_teaching_trainBoss_hard;
  ReplayDataSet m_teaching_classicSpider_hard;
  ReplayDataSet m_teaching_atomicSpider_hard;
  ReplayDataSet m_teaching_spiderBoss_hard;

#endregion
  //CONSTRUCTOR
  public DataReps(GameData pGameData){
    //RDS's
    m_classic_easy = new ReplayDataSet(pGameData, repFN("Classic",modConst.Difficulty.Easy), true);
    // Each per-difficulty set is opened from repFN(level, difficulty), so its file lives in the
    // storage container. The level string passed here must equal the one compared in
    // getReplayHeader and setReplayHeader, or the set is loaded but can never be looked up or
    // replaced.
    m_classic_medium = new ReplayDataSet(pGameData, repFN("Classic",modConst.Difficulty.Medium), true);
    m_classic_hard = new ReplayDataSet(pGameData, repFN("Classic",modConst.Difficulty.Hard), true);
    m_classic_extreme = new ReplayDataSet(pGameData, repFN("Classic",modConst.Difficulty.Extreme), true);

    m_atomic_easy = new ReplayDataSet(pGameData, repFN("Atomic",modConst.Difficulty.Easy), true);
    m_atomic_medium = new ReplayDataSet(pGameData, repFN("Atomic",modConst.Difficulty.Medium), true);
    m_atomic_hard = new ReplayDataSet(pGameData, repFN("Atomic",modConst.Difficulty.Hard), true);
    m_atomic_extreme = new ReplayDataSet(pGameData, repFN("Atomic",modConst.Difficulty.Extreme), true);

    m_snakeBoss_easy = new ReplayDataSet(pGameData, repFN("BossSnake",modConst.Difficulty.Easy), true);
    m_snakeBoss_medium = new ReplayDataSet(pGameData, repFN("BossSnake",modConst.Difficulty.Medium), true);
    m_snakeBoss_hard = new ReplayDataSet(pGameData, repFN("BossSnake",modConst.Difficulty.Hard), true);
    m_snakeBoss_extreme = new ReplayDataSet(pGameData, repFN("BossSnake",modConst.Difficulty.Extreme), true);

    m_classicFish_easy = new ReplayDataSet(pGameData, repFN("ClassicFish",modConst.Difficulty.Easy), true);
    m_classicFish_medium = new ReplayDataSet(pGameData, repFN("ClassicFish",modConst.Difficulty.Medium), true);
    m_classicFish_hard = new ReplayDataSet(pGameData, repFN("ClassicFish",modConst.Difficulty.Hard), true);
    m_classicFish_extreme = new ReplayDataSet(pGameData, repFN("ClassicFish",modConst.Difficulty.Extreme), true);

    m_atomicFish_easy = new ReplayDataSet(pGameData, repFN("AtomicFish",modConst.Difficulty.Easy), true);
    m_atomicFish_medium = new ReplayDataSet(pGameData, repFN("AtomicFish",modConst.Difficulty.Medium), true);
    m_atomicFish_hard = new ReplayDataSet(pGameData, repFN("AtomicFish",modConst.Difficulty.Hard), true);
    m_atomicFish_extreme = new ReplayDataSet(pGameData, repFN("AtomicFish",modConst.Difficulty.Extreme), true);

    m_trainBoss_easy = new ReplayDataSet(pGameData, repFN("BossTrain",modConst.Difficulty.Easy), true);
    m_trainBoss_medium = new ReplayDataSet(pGameData, repFN("BossTrain",modConst.Difficulty.Medium), true);
    m_trainBoss_hard = new ReplayDataSet(pGameData, repFN("BossTrain",modConst.Difficulty.Hard), true);
    m_trainBoss_extreme = new ReplayDataSet(pGameData, repFN("BossTrain",modConst.Difficulty.Extreme), true);

    m_classicSpider_easy = new ReplayDataSet(pGameData, repFN("ClassicSpider",modConst.Difficulty.Easy), true);
    m_classicSpider_medium = new ReplayDataSet(pGameData, repFN("ClassicSpider",modConst.Difficulty.Medium), true);
    m_classicSpider_hard = new ReplayDataSet(pGameData, repFN("ClassicSpider",modConst.Difficulty.Hard), true);
    m_classicSpider_extreme = new ReplayDataSet(pGameData, repFN("ClassicSpider",modConst.Difficulty.Extreme), true);

    m_atomicSpider_easy = new ReplayDataSet(pGameData, repFN("AtomicSpider",modConst.Difficulty.Easy), true);
    m_atomicSpider_medium = new ReplayDataSet(pGameData, repFN("AtomicSpider",modConst.Difficulty.Medium), true);
    m_atomicSpider_hard = new ReplayDataSet(pGameData, repFN("AtomicSpider",modConst.Difficulty.Hard), true);
    m_atomicSpider_extreme = new ReplayDataSet(pGameData, repFN("AtomicSpider",modConst.Difficulty.Extreme), true);

    // The spider boss group uses the name Spider rather than a Boss-prefixed name like BossSnake
    // or BossTrain, and every lookup method compares against Spider to match.
    m_spiderBoss_easy = new ReplayDataSet(pGameData, repFN("Spider",modConst.Difficulty.Easy), true);
    m_spiderBoss_medium = new ReplayDataSet(pGameData, repFN("Spider",modConst.Difficulty.Medium), true);
    m_spiderBoss_hard = new ReplayDataSet(pGameData, repFN("Spider",modConst.Difficulty.Hard), true);
    m_spiderBoss_extreme = new ReplayDataSet(pGameData, repFN("Spider",modConst.Difficulty.Extreme), true);



    // Teaching paths need only the level name, and these nine calls use the same names as the
    // per-difficulty groups above.
    m_teaching_classic_hard = new ReplayDataSet(pGameData, repTeaFN("Classic"), true);
    m_teaching_atomic_hard = new ReplayDataSet(pGameData, repTeaFN("Atomic"), true);
    m_teaching_snakeBoss_hard = new ReplayDataSet(pGameData, repTeaFN("BossSnake"), true);
    m_teaching_classicFish_hard = new ReplayDataSet(pGameData, repTeaFN("ClassicFish"), true);
    m_teaching_atomicFish_hard = new ReplayDataSet(pGameData, repTeaFN("AtomicFish"), true);
    m_teaching_trainBoss_hard = new ReplayDataSet(pGameData, repTeaFN("BossTrain"), true);
    m_teaching_classicSpider_hard = new ReplayDataSet(pGameData, repTeaFN("ClassicSpider"), true);
    m_teaching_atomicSpider_hard = new ReplayDataSet(pGameData, repTeaFN("AtomicSpider"), true);
    m_teaching_spiderBoss_hard = new ReplayDataSet(pGameData, repTeaFN("Spider"), true);

    }//CONSTRUCTOR end
  //

public ReplayDataSet getTeachingReplayHeader(string pLevelName){
    // Returns the teaching set for an exact level name. Any other string, including null or a
    // different case such as classic, falls through to null, so callers must check the result.
    if(pLevelName == "Classic"){return m_teaching_classic_hard;}
    if(pLevelName == "Atomic"){return m_teaching_atomic_hard;}
    if(pLevelName == "BossSnake"){return m_teaching_snakeBoss_hard;}
    if(pLevelName == "ClassicFish"){return m_teaching_classicFish_hard;}
    if(pLevelName == "AtomicFish"){return m_teaching_atomicFish_hard;}
    if(pLevelName == "BossTrain"){return m_teaching_trainBoss_hard;}
    if(pLevelName == "ClassicSpider"){return m_teaching_classicSpider_hard;}
    if(pLevelName == "AtomicSpider"){return m_teaching_atomicSpider_hard;}
    if(pLevelName == "Spider"){return m_teaching_spiderBoss_hard;}
    return null;
    }


#region getReplayHeader
/// <summary>
/// Compares against the 36 level and difficulty pairs in order and returns the stored set for the
/// first match. An unknown level name, or a difficulty outside Easy, Medium, Hard and Extreme (for
/// example None), yields null, which must not be passed to isDone.
/// </summary>
public ReplayDataSet getReplayHeader(string pLevelName, modConst.Difficulty pDifficulty){
  //CLASSIC
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Easy){return m_classic_easy;}
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Medium){return m_classic_medium;}
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Hard){return m_classic_hard;}
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Extreme){return m_classic_extreme;}
  //ATOMIC
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Easy){return m_atomic_easy;}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Medium){return m_atomic_medium;}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Hard){return m_atomic_hard;}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Extreme){return m_atomic_extreme;}
  //SNAKE BOSS
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Easy){return m_snakeBoss_easy;}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Medium){return m_snakeBoss_medium;}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Hard){return m_snakeBoss_hard;}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Extreme){return m_snakeBoss_extreme;}
  //CLASSIC FISH
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Easy){return m_classicFish_easy;}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Medium){return m_classicFish_medium;}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Hard){return m_classicFish_hard;}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Extreme){return m_classicFish_extreme;}
  //ATOMIC FISH
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Easy){return m_atomicFish_easy;}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Medium){return m_atomicFish_medium;}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Hard){return m_atomicFish_hard;}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Extreme){return m_atomicFish_extreme;}
  //BOSS TRAIN
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Easy){return m_trainBoss_easy;}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Medium){return m_trainBoss_medium;}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Hard){return m_trainBoss_hard;}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Extreme){return m_trainBoss_extreme;}
  //CLASSIC SPIDER
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Easy){return m_classicSpider_easy;}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Medium){return m_classicSpider_medium;}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Hard){return m_classicSpider_hard;}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Extreme){return m_classicSpider_extreme;}
  //ATOMIC SPIDER
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Easy){return m_atomicSpider_easy;}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Medium){return m_atomicSpider_medium;}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Hard){return m_atomicSpider_hard;}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Extreme){return m_atomicSpider_extreme;}
  //SPIDER BOSS
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Easy){return m_spiderBoss_easy;}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Medium){return m_spiderBoss_medium;}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Hard){return m_spiderBoss_hard;}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Extreme){return m_spiderBoss_extreme;}
  // Reached for any pair not listed above.
  return null;
}
#endregion

#region next
/// <summary>
/// Gives the level after pLevelName in the fixed progression Classic, Atomic, BossTrain,
/// ClassicFish, AtomicFish, BossSnake, ClassicSpider, AtomicSpider, Spider, which wraps from Spider
/// back to Classic. getMinimumUnlockedDifficulty follows the same order when deciding which earlier
/// level must be beaten.
/// </summary>
public string getNextLevelsName(string pLevelName)
  //CLASSIC -> ATOMIC
  {if(pLevelName == "Classic"){return "Atomic";}
  //ATOMIC -> BOSS TRAIN
  if(pLevelName == "Atomic"){return "BossTrain";}
  //BOSS TRAIN -> CLASSIC FISH
  if(pLevelName == "BossTrain"){return "ClassicFish";}
  //CLASSIC FISH -> ATOMIC FISH
  if(pLevelName == "ClassicFish"){return "AtomicFish";}
  //ATOMIC FISH -> BOSS SNAKE
  if(pLevelName == "AtomicFish"){return "BossSnake";}
  //BOSS SNAKE -> CLASSIC SPIDER
  if(pLevelName == "BossSnake"){return "ClassicSpider";}
  //CLASSIC SPIDER -> ATOMIC SPIDER
  if(pLevelName == "ClassicSpider"){return "AtomicSpider";}
  //ATOMIC SPIDER -> SPIDER
  if(pLevelName == "AtomicSpider"){return "Spider";}
  //SPIDER -> Classic
  if(pLevelName == "Spider"){return "Classic";}
  // Unknown names also map to Classic, so the result is always one of the nine known names.
  return "Classic";  
  }

/// <summary>
/// Tells whether the level after pLevelName is open by checking only pLevelName's own Easy set. For
/// Atomic it is true once m_atomic_easy exists and is completed. If only m_atomic_medium is
/// completed it returns false, while getMinimumUnlockedDifficulty for BossTrain returns Easy
/// because it accepts Easy or Medium. Trial mode is not checked here.
/// </summary>
public bool getNextLevelIsUnlocked(string pLevelName)
  //CLASSIC -> ATOMIC
  {if(pLevelName == "Classic"){return isDone(m_classic_easy);}
  //ATOMIC -> BOSS TRAIN
  if(pLevelName == "Atomic"){return isDone(m_atomic_easy);}
  //BOSS TRAIN -> CLASSIC FISH
  if(pLevelName == "BossTrain"){return isDone(m_trainBoss_easy);}
  //CLASSIC FISH -> ATOMIC FISH
  if(pLevelName == "ClassicFish"){return isDone(m_classicFish_easy);}
  //ATOMIC FISH -> BOSS SNAKE
  if(pLevelName == "AtomicFish"){return isDone(m_atomicFish_easy);}
  //BOSS SNAKE -> CLASSIC SPIDER
  if(pLevelName == "BossSnake"){return isDone(m_snakeBoss_easy);}
  //CLASSIC SPIDER -> ATOMIC SPIDER
  if(pLevelName == "ClassicSpider"){return isDone(m_classicSpider_easy);}
  //ATOMIC SPIDER -> SPIDER
  if(pLevelName == "AtomicSpider"){return isDone(m_atomicSpider_easy);}
  //SPIDER -> Classic
  if(pLevelName == "Spider"){return isDone(m_spiderBoss_easy);}
  // Unknown names report the next level as locked.
  return false;  
  }
#endregion

#region minMax
/// <summary>
/// Returns Easy when the level is playable and None when it is locked. A level opens once the level
/// before it in the progression has its Easy or Medium set done, and Classic is always open. In
/// trial mode every name other than Classic, Atomic and BossTrain gets None before any progress is
/// read.
/// </summary>
public modConst.Difficulty getMinimumUnlockedDifficulty(string pLevelName){
  //if trial mode all levels except classic, atomic and train are inaccessible.
  if(Guide.IsTrialMode){if(pLevelName != "Classic" &&
                           pLevelName != "Atomic" &&
                           pLevelName != "BossTrain"){return modConst.Difficulty.None;}}

  //CLASSIC
  if(pLevelName == "Classic"){
    // Classic heads the chain and needs no earlier win, so it is open even before any set is
    // completed.
    return modConst.Difficulty.Easy;
    }
  //ATOMIC
  if(pLevelName == "Atomic"){
    //beat classic
    return pourMinimum(m_classic_easy,m_classic_medium);}
  //BOSS TRAIN
  if(pLevelName == "BossTrain"){
    //beat atomic
    return pourMinimum(m_atomic_easy,m_atomic_medium);}
  //CLASSIC FISH
  if(pLevelName == "ClassicFish"){
    //beat boss train
    return pourMinimum(m_trainBoss_easy,m_trainBoss_medium);
    }
  //ATOMIC FISH
  if(pLevelName == "AtomicFish"){
    //beat classic fish
    return pourMinimum(m_classicFish_easy,m_classicFish_medium);
    }
  //BOSS SNAKE
  if(pLevelName == "BossSnake"){
    //beat atomic fish
    return pourMinimum(m_atomicFish_easy,m_atomicFish_medium);
    }
  //CLASSIC SPIDER
  if(pLevelName == "ClassicSpider"){
    //beat Boss Snake
    return pourMinimum(m_snakeBoss_easy,m_snakeBoss_medium);
    }
  //ATOMIC SPIDER
  if(pLevelName == "AtomicSpider"){
    //beat Classic Spider
    return pourMinimum(m_classicSpider_easy,m_classicSpider_medium);
    }
  //BOSS SPIDER
  if(pLevelName == "Spider"){
    //beat Atomic Spider
    return pourMinimum(m_atomicSpider_easy,m_atomicSpider_medium);
    }
  // Unknown names count as locked. getMaximumUnlockedDifficulty relies on this so that it never
  // looks up a null set.
  return modConst.Difficulty.None;  
  }

/// <summary>
/// Returns the highest difficulty the player may pick: one step above the hardest completed set
/// among Easy, Medium and Hard, never below Medium for an open level. For example, a full-version
/// player with Easy and Medium done but not Hard gets Hard. With Hard done they get Extreme,
/// whatever the lower sets show.
/// </summary>
public modConst.Difficulty getMaximumUnlockedDifficulty(string pLevelName){
  //if trial mode all levels except classic, atomic and train are inaccessible.
  if(Guide.IsTrialMode){if(pLevelName != "Classic" &&
                           pLevelName != "Atomic" &&
                           pLevelName != "BossTrain"){return modConst.Difficulty.None;}}

  //if level is locked, return none as the maximum level
  if(getMinimumUnlockedDifficulty(pLevelName) == modConst.Difficulty.None){
    // Checking the minimum first enforces the unlock chain. It also guarantees pLevelName is one
    // of the nine known names, so the getReplayHeader calls below return non-null sets for isDone.
    return modConst.Difficulty.None;
    }
  
  // Extreme is offered only outside trial mode. In trial mode a completed Hard set is ignored, so
  // the result is Hard if Medium is done and Medium otherwise.
  if(!Guide.IsTrialMode){
    // getReplayHeader is called on each check, so the test reads the set most recently stored by
    // setReplayHeader.
    if(isDone(this.getReplayHeader(pLevelName, modConst.Difficulty.Hard))){
      return modConst.Difficulty.Extreme;}}

  // The checks run from hardest down, so the first completed set decides the result and lower sets
  // are not consulted.
  if(isDone(this.getReplayHeader(pLevelName, modConst.Difficulty.Medium))){
    return modConst.Difficulty.Hard;}

  if(isDone(this.getReplayHeader(pLevelName, modConst.Difficulty.Easy))){
    return modConst.Difficulty.Medium;}
  
  // Reached when Easy is not done either. An open level always allows up to Medium, so with no
  // progress the range is Easy to Medium.
  return modConst.Difficulty.Medium;
  }
  
/// <summary>
/// Shared unlock test for getMinimumUnlockedDifficulty: returns Easy if either set passed in is
/// done, otherwise None. Because of the short-circuit or, the second set is not read when the first
/// is already done. Both sets must be non-null whenever isDone reads them.
/// </summary>
modConst.Difficulty pourMinimum(ReplayDataSet pLevelToCheck1,ReplayDataSet pLevelToCheck2){
     // Callers pass the previous level's Easy and Medium sets, so completing either one opens the
     // next level.
     if(isDone(pLevelToCheck1) || isDone(pLevelToCheck2)){return modConst.Difficulty.Easy;} 
     return modConst.Difficulty.None;   
  }
#endregion

#region isDone
/// <summary>
/// A set counts as done only when both getExists and getCompleted are true; a set that reports
/// completed but not existing is still not done. The argument must not be null, because its members
/// are read directly.
/// </summary>
public bool isDone(ReplayDataSet pLevelToCheck){
  return pLevelToCheck.getExists && pLevelToCheck.getCompleted;
  }
#endregion

/// <summary>
/// Replaces the stored set for one level and difficulty with the value returned by
/// pUpdatedRDS.obtainCopyWithHeaderOnly(), so later unlock checks see the new flags through isDone.
/// Only a matching branch calls obtainCopyWithHeaderOnly. An unknown name or difficulty leaves
/// every field unchanged and raises no error, and teaching sets cannot be replaced through this
/// method.
/// </summary>
public void setReplayHeader(string pLevelName,modConst.Difficulty pDifficulty,ReplayDataSet pUpdatedRDS){
  //CLASSIC
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Easy){m_classic_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  // The conditions are independent ifs rather than else-ifs, so all 36 comparisons run every time,
  // though at most one can match a given pair.
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Medium){m_classic_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Hard){m_classic_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Classic" && pDifficulty == modConst.Difficulty.Extreme){m_classic_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //ATOMIC
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Easy){m_atomic_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Medium){m_atomic_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Hard){m_atomic_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Atomic" && pDifficulty == modConst.Difficulty.Extreme){m_atomic_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //SNAKE BOSS
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Easy){m_snakeBoss_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Medium){m_snakeBoss_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Hard){m_snakeBoss_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossSnake" && pDifficulty == modConst.Difficulty.Extreme){m_snakeBoss_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //CLASSIC FISH
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Easy){m_classicFish_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Medium){m_classicFish_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Hard){m_classicFish_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicFish" && pDifficulty == modConst.Difficulty.Extreme){m_classicFish_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //ATOMIC FISH
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Easy){m_atomicFish_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Medium){m_atomicFish_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Hard){m_atomicFish_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicFish" && pDifficulty == modConst.Difficulty.Extreme){m_atomicFish_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //BOSS TRAIN
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Easy){m_trainBoss_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Medium){m_trainBoss_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Hard){m_trainBoss_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "BossTrain" && pDifficulty == modConst.Difficulty.Extreme){m_trainBoss_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //CLASSIC SPIDER
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Easy){m_classicSpider_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Medium){m_classicSpider_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Hard){m_classicSpider_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "ClassicSpider" && pDifficulty == modConst.Difficulty.Extreme){m_classicSpider_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //ATOMIC SPIDER
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Easy){m_atomicSpider_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Medium){m_atomicSpider_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Hard){m_atomicSpider_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "AtomicSpider" && pDifficulty == modConst.Difficulty.Extreme){m_atomicSpider_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  //SPIDER BOSS
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Easy){m_spiderBoss_easy = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Medium){m_spiderBoss_medium = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Hard){m_spiderBoss_hard = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  if(pLevelName == "Spider" && pDifficulty == modConst.Difficulty.Extreme){m_spiderBoss_extreme = pUpdatedRDS.obtainCopyWithHeaderOnly();}
  }

//REPLAY FILE DIRECTORIES
string repFN(string pLevelName,modConst.Difficulty pDifficulty){
       // Builds the per-difficulty path inside the storage container from the level name, an
       // underscore and the integer value of the Difficulty enum; for example, Classic with Easy
       // gives Classic_ followed by that value. Renumbering the enum or renaming a level points
       // existing saves at different files.
       return Path.Combine(GameXNA.storageContainerPath(),pLevelName + "_" + ((int)pDifficulty));
       }
/// <summary>
/// Builds the teaching path under the content root in Data, then Teachings. The file name is
/// Teaching_, then the level name, then _3, with the 3 a fixed literal not taken from any argument;
/// for example, Classic gives Teaching_Classic_3.
/// </summary>
string repTeaFN(string pLevelName){
       return Path.Combine(RenderObject.GameXNA.Content2().RootDirectory, "Data", "Teachings", "Teaching_" + pLevelName + "_" + 3);
       }

}
