/*
 * Turns keyboard, mouse and first-gamepad state into movement and shooting queries: whether the
 * player moves or shoots, in which direction in radians, and how strongly. Each public query
 * checks the control scheme in GameData. It uses the gamepad when useXBox is set, otherwise the
 * mouse for aiming and shooting when UsesMouse is set, and the keyboard for the rest. Stick
 * readings are scaled to signed 16-bit units, tested against one shared dead zone and clamped
 * before use. Poll has to run before the queries, since gamepad state is refreshed only there.
 */
using ZombieGame;
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

public class GameInputReader : KeyBoardReader
{
    private static readonly float RAPPORT = (float)Math.Sin(Math.PI / 9);

    /// <summary>
    /// Dead zone in raw stick units, where full deflection reads 32767. For example, a stick at 0.1
    /// reads 3276 and counts as at rest.
    /// </summary>
    private const int DEADZONE = 6000;

    private GameData m_gameData;
    private DIKeyBoard m_kb;
    private DIMouse m_mouse;

    public GameInputReader(GameData pGameData)
    {
        this.m_gameData = pGameData;
        
        this.m_kb = new DIKeyBoard();

        // Automatic polling is off, so gamepad state changes only when Poll calls PollState
        // explicitly.
        Controller.AutomaticallyPollState = false;
        
        this.m_mouse = new DIMouse();
    }

    public PlayerIndex getPlayerIndexResponsibleForLastKeyPressEqualTrue()
    {
        return m_kb.getPlayerIndexResponsibleForLastKeyPressEqualTrue();
    }

    public Keys[] getPressedKeys()
    {
        return m_kb.getPressedKeys();
    }

    /// <summary>
    /// Returns the angle unchanged; the keyboard aim paths and the gamepad shoot path all pass
    /// through it.
    /// </summary>
    private float roundRad(float pRealRad)
    {
        return pRealRad;
    }

    public Boolean Keypress(int Key)
    {
        return m_kb.Keypress(Key);
    }

    /// <summary>
    /// Refreshes keyboard, mouse and the first gamepad in that order, and always returns true.
    /// </summary>
    public Boolean Poll()
    {
        m_kb.Poll();
        m_mouse.Poll();
        Controller.GP1.PollState();
        return true;
    }

    /// <summary>
    /// Scales the stick's float reading to signed 16-bit units, so 0.5 becomes 16383. The four raw
    /// readers feed only the dead-zone tests.
    /// </summary>
    private short getRawXBoxLeftThumbX()
    {
        return (short)(Controller.GP1.State.ThumbSticks.Left.X * 32767);
    }

    private short getRawXBoxLeftThumbY()
    {
        return (short)(Controller.GP1.State.ThumbSticks.Left.Y * 32767);
    }

    private short getRawXBoxrightThumbX()
    {
        return (short)(Controller.GP1.State.ThumbSticks.Right.X * 32767);
    }

    private short getRawXBoxRightThumbY()
    {
        return (short)(Controller.GP1.State.ThumbSticks.Right.Y * 32767);
    }

    /// <summary>
    /// Returns 0 only when the whole left stick is in the dead zone. Otherwise it returns the raw
    /// value clamped to ±25000, so a small X beside a large Y still passes: X 3000 with Y 20000
    /// returns 3000.
    /// </summary>
    private short getXBoxLeftThumbX()
    {
        if (getXBoxLeftThumbIsInDeadZone())
            return 0;
        else
        {
            short res = (short)(Controller.GP1.State.ThumbSticks.Left.X * 32767);

            if (res > 25000)
                return 25000;
            else if (res < -25000)
                return -25000;
            else
                return res;
        }
    }

    private short getXBoxLeftThumbY()
    {
        if (getXBoxLeftThumbIsInDeadZone())
            return 0;
        else
        {
            short res = (short)(Controller.GP1.State.ThumbSticks.Left.Y * 32767);

            if (res > 25000)
                return 25000;
            else if (res < -25000)
                return -25000;
            else
                return res;
        }
    }

    private short getXBoxRightThumbX()
    {
        if (getXBoxRightThumbIsInDeadZone())
            return 0;
        else
        {
            short res = (short)(Controller.GP1.State.ThumbSticks.Right.X * 32767);

            if (res > 25000)
                return 25000;
            else if (res < -25000)
                return -25000;
            else
                return res;
        }
    }

    private short getXBoxRightThumbY()
    {
        if (getXBoxRightThumbIsInDeadZone())
            return 0;
        else
        {
            short res = (short)(Controller.GP1.State.ThumbSticks.Right.Y * 32767);

            if (res > 25000)
                return 25000;
            else if (res < -25000)
                return -25000;
            else
                return res;
        }
    }

    /// <summary>
    /// The stick is at rest only when both axes lie strictly inside ±6000. X 5000 with Y 7000 is
    /// outside, and exactly 6000 on either axis also counts as outside.
    /// </summary>
    private Boolean getXBoxLeftThumbIsInDeadZone()
    {
        if (getRawXBoxLeftThumbX() < DEADZONE && getRawXBoxLeftThumbX() > -DEADZONE && getRawXBoxLeftThumbY() < DEADZONE && getRawXBoxLeftThumbY() > -DEADZONE)
            return true;
        else
            return false;
    }

    private Boolean getXBoxRightThumbIsInDeadZone()
    {
        if (getRawXBoxrightThumbX() < DEADZONE && getRawXBoxrightThumbX() > -DEADZONE && getRawXBoxRightThumbY() < DEADZONE && getRawXBoxRightThumbY() > -DEADZONE)
            return true;
        else
            return false;
    }

    private Boolean getKeyboardIsMoving()
    {
        return (m_kb.Keypress(m_gameData.getControlScheme.keyMoveUp) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyMoveLeft) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyMoveDown) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyMoveRight));
    }

    private Boolean getXBoxIsMoving()
    {
        return (!getXBoxLeftThumbIsInDeadZone());
    }

    /// <summary>
    /// The gamepad wins whenever useXBox is set; a mouse scheme still moves with the keyboard here.
    /// </summary>
    public Boolean getIsMoving()
    {
        if (m_gameData.getControlScheme.useXBox)
        {
            return getXBoxIsMoving();
        }
        else
        {
            return getKeyboardIsMoving();
        }
    }

    private Boolean getXBoxIsShooting()
    {
        return (!getXBoxRightThumbIsInDeadZone());
    }

    private Boolean getKeyBoardIsShooting()
    {
        return (m_kb.Keypress(m_gameData.getControlScheme.keyshootUp) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyshootLeft) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyshootDown) ||
                m_kb.Keypress(m_gameData.getControlScheme.keyshootRight));
    }

    private Boolean getMouseIsShooting()
    {
        // Returns the left-button reading, so shooting is reported while the button is pressed.
        return (m_mouse.getLeftMouseButtonPressed());
    }

    /// <summary>
    /// useXBox is checked before UsesMouse, so a scheme with both set shoots from the right stick.
    /// </summary>
    public Boolean getIsShooting()
    {
        if (m_gameData.getControlScheme.useXBox)
        {
            return getXBoxIsShooting();
        }
        else if (m_gameData.getControlScheme.UsesMouse)
        {
            return getMouseIsShooting();
        }
        else
        {
            return getKeyBoardIsShooting();
        }
    }

    private float getXBoxMoveRad()
    {
        float x = getXBoxLeftThumbX();
        float y = getXBoxLeftThumbY();

        float angle = modGame.DistanceToRadiant(x, y);
        // Given that the method returns a value going in counter-clockwise, and given how the angles are ordered (starting with "Up", going clockwise), substracting angle gets you a proper radian angle.
        return (float)System.Math.PI * 2 - angle;
    }

    /// <summary>
    /// Each check overwrites the one before it, so the last match wins. Single keys are checked
    /// first, then pairs of adjacent keys override them with a diagonal. With no key pressed, the
    /// constructor's Down is kept. Opposite keys such as up and down keep the value set by the
    /// later down-key check.
    /// </summary>
    private float getKeyBoardMoveRad()
    {
        clsOrientation orientation = new clsOrientation(Orientation.Down);

        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveUp))
            orientation.Cardinal = Orientation.Down;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveLeft))
            orientation.Cardinal = Orientation.Left;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveDown))
            orientation.Cardinal = Orientation.Up;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveRight))
            orientation.Cardinal = Orientation.Right;

        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveUp) && m_kb.Keypress(m_gameData.getControlScheme.keyMoveLeft))
            orientation.Cardinal = Orientation.RightDown;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveLeft) && m_kb.Keypress(m_gameData.getControlScheme.keyMoveDown))
            orientation.Cardinal = Orientation.UpRight;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveDown) && m_kb.Keypress(m_gameData.getControlScheme.keyMoveRight))
            orientation.Cardinal = Orientation.LeftUp;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyMoveRight) && m_kb.Keypress(m_gameData.getControlScheme.keyMoveUp))
            orientation.Cardinal = Orientation.DownLeft;

        return roundRad(orientation.Radial);
    }

    public float getMoveRad()
    {
        if (m_gameData.getControlScheme.useXBox)
        {
            return getXBoxMoveRad();
        }
        else
        {
            return getKeyBoardMoveRad();
        }
    }

    private float getXBoxShootRad()
    {
        float x = getXBoxRightThumbX();
        float y = getXBoxRightThumbY();

        float angle = modGame.DistanceToRadiant(x, y);
        // Given that the method returns a value going in counter-clockwise, and given how the angles are ordered (starting with "Up", going clockwise), substracting angle gets you a proper radian angle.
        return (float)System.Math.PI * 2 - angle;
    }

    /// <summary>
    /// Converts the hero's centre to screen pixels at 48 per unit minus the camera origin, clamped
    /// at 0, then aims from there to the mouse. For example, centreX 10 with camera X 400 gives
    /// heroX 80, and mouse X 200 gives an offset of 120.
    /// </summary>
    private float getMouseShootRad()
    {
        float res = 0;

        Rectangle cam = new Camera(m_gameData).getRectangleCamera(m_gameData.ScreenWidth, m_gameData.ScreenHeight);

        int heroX = (int)(m_gameData.getHero.centreX * 48f - cam.X);
        int heroY = (int)(m_gameData.getHero.centreY * 48f - cam.Y);

        if (heroX < 0)
            heroX = 0;
        if (heroY < 0)
            heroY = 0;

        int X = m_mouse.getMouseX() - heroX;
        int Y = m_mouse.getMouseY() - heroY;

        // Zero offsets are replaced by 1, so DistanceToRadiant never receives a zero component.
        if (X == 0)
            X = 1;
        if (Y == 0)
            Y = 1;

        res = modGame.DistanceToRadiant(X, Y);

        return res;
    }

    /// <summary>
    /// Uses the same key-to-orientation rules as keyboard movement, applied to the shoot keys.
    /// </summary>
    private float getKeyboardShootRad()
    {
        float res = 0;
        clsOrientation orientation = new clsOrientation(Orientation.Down);

        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootUp))
            orientation.Cardinal = Orientation.Down;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootLeft))
            orientation.Cardinal = Orientation.Left;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootDown))
            orientation.Cardinal = Orientation.Up;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootRight))
            orientation.Cardinal = Orientation.Right;

        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootUp) && m_kb.Keypress(m_gameData.getControlScheme.keyshootLeft))
            orientation.Cardinal = Orientation.RightDown;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootLeft) && m_kb.Keypress(m_gameData.getControlScheme.keyshootDown))
            orientation.Cardinal = Orientation.UpRight;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootDown) && m_kb.Keypress(m_gameData.getControlScheme.keyshootRight))
            orientation.Cardinal = Orientation.LeftUp;
        if (m_kb.Keypress(m_gameData.getControlScheme.keyshootRight) && m_kb.Keypress(m_gameData.getControlScheme.keyshootUp))
            orientation.Cardinal = Orientation.DownLeft;

        res = orientation.Radial;
        return roundRad(res);
    }

    public float getShootRad()
    {
        if (m_gameData.getControlScheme.useXBox)
        {
            return roundRad(getXBoxShootRad());
        }
        else if (m_gameData.getControlScheme.UsesMouse)
        {
            return getMouseShootRad();
        }
        else
        {
            return getKeyboardShootRad();
        }
    }

    /// <summary>
    /// Moves each axis toward zero by the dead zone, flooring at 0, so an axis under 6000
    /// contributes nothing. It then divides the vector length by 20000 and caps the result at 1.
    /// For example, X 16000 with Y 0 gives 10000 / 20000 = 0.5. Full straight deflection, clamped
    /// to 25000, gives 0.95, and full diagonal gives about 1.34, which is capped to 1.
    /// </summary>
    private float getXBoxMovePercentage()
    {
        if (getXBoxLeftThumbIsInDeadZone())
        {
            return 0;
        }
        else
        {
            long x = getXBoxLeftThumbX();
            long y = getXBoxLeftThumbY();

            if (x > 0)
            {
                x = x - DEADZONE;
                if (x < 0)
                    x = 0;
            }
            else
            {
                x = x + DEADZONE;
                if (x > 0)
                    x = 0;
            }

            if (y > 0)
            {
                y = y - DEADZONE;
                if (y < 0)
                    y = 0;
            }
            else
            {
                y = y + DEADZONE;
                if (y > 0)
                    y = 0;
            }

            float d = (float)Math.Sqrt(x * x + y * y);
            d = d / 20000;

            if (d > 1)
                d = 1;

            return d;
        }
    }

    /// <summary>
    /// Keys are either on or off, so keyboard movement always runs at full strength.
    /// </summary>
    private float getKeyBoardMovePercentage()
    {
        return 1;
    }

    public float getMovePercentage()
    {
        if (m_gameData.getControlScheme.useXBox)
        {
            return getXBoxMovePercentage();
        }
        else
        {
            return getKeyBoardMovePercentage();
        }
    }

    public Boolean UsesMouse()
    {
        return m_gameData.getControlScheme.UsesMouse;
    }

    public Boolean hasAKeyPressed() { return false; }

    /// <summary>
    /// Under a mouse scheme the right button fires; otherwise the keyboard reader decides, even
    /// when the gamepad scheme is active.
    /// </summary>
    public Boolean getIsShootingBoomerang()
    {
        if (UsesMouse())
        {
            return m_mouse.getRightMouseButtonPressed();
        }
        else
        {
            return m_kb.getIsShootingBoomerang();
        }
    }
}
