/*
 * Holds the sound and music volumes. The constructor reads them as two Int32 values, sound first,
 * from GameData.SoundConfigFileName, keeping the defaults of 60 and 100 for any value that fails
 * to read. It clamps both to 0–100 and passes them to SNDDesc as fractions. Save writes them back
 * in the same order.
 */
using System.IO;

public class SoundConfigDataSet
{
    GameData m_gameData;

    public int m_soundVolume = 60;
    public int m_musicVolume = 100;

    public SoundConfigDataSet(GameData pGameData)
    {
        this.m_gameData = pGameData;
        try
        {
            BinaryReader b = new BinaryReader(File.OpenRead(pGameData.SoundConfigFileName));
            m_soundVolume = b.ReadInt32();
            m_musicVolume = b.ReadInt32();
            b.Close();
        }
        catch 
        {
        }
        // A stored 150 becomes 100 here and reaches SNDDesc as 1.0f.
        if (m_soundVolume < 0) m_soundVolume = 0;
        if (m_soundVolume > 100) m_soundVolume = 100;
        
        if (m_musicVolume < 0) m_musicVolume = 0;
        if (m_musicVolume > 100) m_musicVolume = 100;

        SNDDesc.setPowerSoundVolume(m_gameData, (float)((float)m_soundVolume / 100));
        SNDDesc.setPowerMusicVolume((float)((float)m_musicVolume / 100));
    }

    public bool Save()
    {
        try
        {
            // Deleting first matters because File.OpenWrite does not truncate, so a longer old
            // file would keep its trailing bytes.
            File.Delete(this.m_gameData.SoundConfigFileName);
            BinaryWriter b = new BinaryWriter(File.OpenWrite(this.m_gameData.SoundConfigFileName));
            b.Write((int)this.m_soundVolume);
            b.Write((int)this.m_musicVolume);
            b.Close();
        }
        catch
        {
            return false;
        }

        return true;
    }
}
