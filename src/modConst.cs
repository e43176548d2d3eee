/*
 * Shared game constants, a process-wide random source and a time formatter. Rnd draws from a
 * single static Random that Randomize replaces with a seeded one, so after a Randomize call every
 * caller sees the same reproducible sequence. timeSpanToString builds clock strings from the
 * two-digit helper format.
 */
using System;
using Microsoft.Xna.Framework;

public static class modConst
{
    /// <summary>
    /// Distance in map units from a map edge, used by spawn and camera code to position things
    /// relative to the edge band.
    /// </summary>
    public const float SAND_POSITION_FROM_EDGE = 6;
    public const float SAND_POSITION_FROM_EDGE_FOR_POWERUP_SPAWN = 5;

    public enum Difficulty
    {
        None,
        Easy,
        Medium,
        Hard,
        Extreme
    };

    public const byte DEFAULT_COLOR = 128;
    public const byte DEFAULT_ALPHA_SOLID = 255;

    public const int LAYER_GROUND = 0;
    public const int LAYER_DEAD = 1;
    public const int LAYER_POPPING = 2;
    public const int LAYER_TURRET_ALIVE = 3;
    public const int LAYER_OEIL_ALIVE = 4;
    public const int LAYER_LIBELULE_ALIVE = 5;
    public const int LAYER_POW = 6;
    public const int LAYER_HERO = 7;
    public const int LAYER_BULLET = 8;
    public const int LAYER_SUN = 9;
    public const int LAYER_EXPLOSION = 10;

    public const int REPLAY_POS_RIGHT = 0;
    public const int REPLAY_POS_DOWN = 1;
    public const int REPLAY_POS_LEFT = 2;
    public const int REPLAY_POS_UP = 3;
    public const int REPLAY_POS_D = 4;
    public const int REPLAY_POS_S = 5;
    public const int REPLAY_POS_A = 6;
    public const int REPLAY_POS_W = 7;

    public static int FIXED_WIDTH = 1024;
    public static int FIXED_HEIGHT = 768;
    /// <summary>
    /// Unseeded by default; Randomize swaps in a seeded instance.
    /// </summary>
    private static Random m_randomizer = new Random();

    public static void Randomize(int pRoot)
    {
        m_randomizer = new Random(pRoot);
    }

    /// <summary>
    /// Next(100000) yields 0 to 99999, so the result lies in 0 to 0.99999 in steps of 0.00001 and
    /// never reaches 1.
    /// </summary>
    public static float Rnd()
    {
        return m_randomizer.Next(100000) / 100000.0f;
    }

    public const int UNIT_SIZE = 48; //en pixels

    //border are the space between character and ground
    public const float HERO_LEFT_BORDER = 1.6f; //set to 0 for hitbox exact, greater for more collision sparing
    public const float HERO_TOP_BORDER = 1.6f;   //see above
    public const float HERO_RIGHT_BORDER = 1.6f;  //see above
    public const float HERO_BOTTOM_BORDER = 1.6f; //see above

    public static TileSet tileSetTravail;
    public static Tile tileTravail;
    public static Rectangle srcRectTravail;

    public static string timeSpanToString(System.TimeSpan pTimeSpan)
    {
        String chaine = "";

        // Hours are dropped when they are zero: 1 h 2 min 3 s gives 01:02:03, while 5 min 7 s
        // gives 05:07. Days are not included.
        chaine = format(pTimeSpan.Hours);

        if (chaine == "00") chaine = ""; //si y a 00:xx:yy on veut pas le XX

        if (!String.IsNullOrEmpty(chaine)) chaine += ":";

        chaine += format(pTimeSpan.Minutes) + ":" + format(pTimeSpan.Seconds);

        return chaine;
    }

    /// <summary>
    /// Pads 0 to 9 with a leading zero; larger values print as they are.
    /// </summary>
    private static string format(int pNombre)
    {
        if (pNombre == 0) return "00";

        if (pNombre <= 9) return "0" + pNombre;

        return pNombre.ToString();

    }
}
