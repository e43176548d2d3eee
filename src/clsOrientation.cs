/*
 * Holds a direction either as one of the Orientation enum's fixed values or as a free angle in
 * radians. Radial returns the stored angle only when Cardinal is Orientation.Radial, and otherwise
 * a fixed angle for the enum value. Setting Radial also caches its cosine and sine in facteurX and
 * facteurY. Setting Radial does not change Cardinal, so the stored angle is read back only once
 * Cardinal is also Radial.
 */
using ZombieGame;
using System;

public class clsOrientation
{
    private Orientation m_Orientation;
    private float m_radial;
    private float m_facteurX;
    private float m_facteurY;

    /// <summary>
    /// Copies all four fields, so the copy keeps the source's angle and cached factors.
    /// </summary>
    public clsOrientation(clsOrientation pOrientation)
    {
        this.m_Orientation = pOrientation.m_Orientation;
        this.m_radial = pOrientation.m_radial;
        this.m_facteurX = pOrientation.m_facteurX;
        this.m_facteurY = pOrientation.m_facteurY;
    }

    /// <summary>
    /// The angle and factors stay 0 until Radial is set.
    /// </summary>
    public clsOrientation(Orientation pOrientation)
    {
        this.m_Orientation = pOrientation;
    }

    public Orientation Cardinal
    {
        get
        {
            return this.m_Orientation;
        }
        set
        {
            this.m_Orientation = value;
        }
    }

    public float Radial
    {
        get
        {
            if (m_Orientation == Orientation.Radial)
            {
                return this.m_radial;
            }

            // Fixed mapping for each enum value; any value without a case yields 0.
            switch (this.m_Orientation)
            {
                case Orientation.Right:
                    return 0;
                case Orientation.RightDown:
                    return (float)Math.PI * 5 / 4;
                case Orientation.Down:
                    return (float)Math.PI * 3 / 2;
                case Orientation.DownLeft:
                    return (float)Math.PI * 7 / 4;
                case Orientation.Left:
                    return (float)Math.PI;
                case Orientation.LeftUp:
                    return (float)Math.PI / 4;
                case Orientation.Up:
                    return (float)Math.PI / 2;
                case Orientation.UpRight:
                    return (float)Math.PI * 3 / 4;
                default:
                    return 0;
            }
        }
        set
        {
            // C# % keeps the sign of the dividend, so the result lies strictly between -2π and 2π:
            // 7.0 becomes about 0.717, while -1.0 stays -1.0.
            m_radial = (float)(value % (2 * Math.PI));
            m_facteurX = (float)Math.Cos(m_radial);
            m_facteurY = (float)Math.Sin(m_radial);
        }
    }

    /// <summary>
    /// Only the Radial setter updates this and facteurY, so both are 0 for an instance built from
    /// an enum value until Radial is set.
    /// </summary>
    public float facteurX
    {
        get
        {
            return m_facteurX;
        }
    }

    public float facteurY
    {
        get
        {
            return m_facteurY;
        }
    }
}
