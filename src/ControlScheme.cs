using System;
using System.IO;
using System.Xml;

/// <summary>
/// The player's controls: gamepad or keyboard, mouse aiming, and the eight keyboard keys as Keys
/// codes. Read from and saved to an XML file; a missing file, or a missing entry, gives the
/// defaults (gamepad; move with W A S D, shoot with the arrows).
/// </summary>
public class ControlScheme
{
    private const string XML_ROOT = "Controls";

    private string m_fileName;

    private bool m_useXBox = true;
    private bool m_usesMouse = false;

    private int m_keyMoveUp = 0x57; // W
    private int m_keyMoveLeft = 0x41; // A
    private int m_keyMoveDown = 0x53; // S
    private int m_keyMoveRight = 0x44; // D

    private int m_keyshootUp = 0x26; // up arrow
    private int m_keyshootLeft = 0x25; // left arrow
    private int m_keyshootDown = 0x28; // down arrow
    private int m_keyshootRight = 0x27; // right arrow

    /// <summary>
    /// Backslashes in pFileName are taken as folder separators on every system.
    /// </summary>
    public ControlScheme(string pFileName, GameData pGameData)
    {
        m_fileName = pFileName.Replace('\\', Path.DirectorySeparatorChar);

        if (File.Exists(m_fileName))
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(m_fileName);
            XmlElement root = xDoc.DocumentElement;

            m_useXBox = readBool(root, "UseXBox", m_useXBox);
            m_usesMouse = readBool(root, "UsesMouse", m_usesMouse);

            m_keyMoveUp = readInt(root, "KeyMoveUp", m_keyMoveUp);
            m_keyMoveLeft = readInt(root, "KeyMoveLeft", m_keyMoveLeft);
            m_keyMoveDown = readInt(root, "KeyMoveDown", m_keyMoveDown);
            m_keyMoveRight = readInt(root, "KeyMoveRight", m_keyMoveRight);

            m_keyshootUp = readInt(root, "KeyShootUp", m_keyshootUp);
            m_keyshootLeft = readInt(root, "KeyShootLeft", m_keyshootLeft);
            m_keyshootDown = readInt(root, "KeyShootDown", m_keyshootDown);
            m_keyshootRight = readInt(root, "KeyShootRight", m_keyshootRight);
        }
    }

    /// <summary>
    /// Gamepad rather than keyboard. GameData forces it on after loading.
    /// </summary>
    public bool useXBox
    {
        get { return m_useXBox; }
        set { m_useXBox = value; }
    }

    /// <summary>
    /// With the keyboard, aim and shoot with the mouse instead of the shoot keys.
    /// </summary>
    public bool UsesMouse { get { return m_usesMouse; } }

    public int keyMoveUp { get { return m_keyMoveUp; } }
    public int keyMoveLeft { get { return m_keyMoveLeft; } }
    public int keyMoveDown { get { return m_keyMoveDown; } }
    public int keyMoveRight { get { return m_keyMoveRight; } }

    public int keyshootUp { get { return m_keyshootUp; } }
    public int keyshootLeft { get { return m_keyshootLeft; } }
    public int keyshootDown { get { return m_keyshootDown; } }
    public int keyshootRight { get { return m_keyshootRight; } }

    /// <summary>
    /// The system mouse pointer shows only when the keyboard scheme aims with the mouse.
    /// </summary>
    public void showOrHideMouse()
    {
        RenderObject.GameXNA.IsMouseVisible = !m_useXBox && m_usesMouse;
    }

    /// <summary>
    /// Writes the scheme to its file.
    /// </summary>
    public void SaveControls()
    {
        XmlDocument xDoc = new XmlDocument();
        xDoc.AppendChild(xDoc.CreateXmlDeclaration("1.0", "utf-8", null));
        XmlElement root = xDoc.CreateElement(XML_ROOT);
        xDoc.AppendChild(root);

        writeValue(root, "UseXBox", m_useXBox ? "true" : "false");
        writeValue(root, "UsesMouse", m_usesMouse ? "true" : "false");

        writeValue(root, "KeyMoveUp", m_keyMoveUp.ToString());
        writeValue(root, "KeyMoveLeft", m_keyMoveLeft.ToString());
        writeValue(root, "KeyMoveDown", m_keyMoveDown.ToString());
        writeValue(root, "KeyMoveRight", m_keyMoveRight.ToString());

        writeValue(root, "KeyShootUp", m_keyshootUp.ToString());
        writeValue(root, "KeyShootLeft", m_keyshootLeft.ToString());
        writeValue(root, "KeyShootDown", m_keyshootDown.ToString());
        writeValue(root, "KeyShootRight", m_keyshootRight.ToString());

        xDoc.Save(m_fileName);
    }

    private static bool readBool(XmlElement pRoot, string pName, bool pDefault)
    {
        XmlElement e = pRoot[pName];
        bool value;
        if (e != null && Boolean.TryParse(e.InnerText.Trim(), out value))
        {
            return value;
        }
        return pDefault;
    }

    private static int readInt(XmlElement pRoot, string pName, int pDefault)
    {
        XmlElement e = pRoot[pName];
        int value;
        if (e != null && Int32.TryParse(e.InnerText.Trim(), out value))
        {
            return value;
        }
        return pDefault;
    }

    private static void writeValue(XmlElement pRoot, string pName, string pValue)
    {
        XmlElement e = pRoot.OwnerDocument.CreateElement(pName);
        e.InnerText = pValue;
        pRoot.AppendChild(e);
    }
}
