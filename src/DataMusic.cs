/*
 * Holds the game's music tracks. The constructor builds one SNDDesc per track from a file name,
 * passing the shared GameData and the same 1.0f value to every track. Read-only properties hand
 * out those objects. Because every track is created up front, each property returns a value that
 * was set during construction.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

public class DataMusic {

	/// <summary>
	/// Kept from construction; the track fields themselves are built from the constructor argument
	/// directly.
	/// </summary>
	private GameData m_gamedata;

	private SNDDesc m_MSC_AloneInTheAttic;
    private SNDDesc m_MSC_Autumnfd_lofi;
    private SNDDesc m_MSC_Memories;
	private SNDDesc m_MSC_Nose1SpecialVersion;
	private SNDDesc m_MSC_Odyssey;
	private SNDDesc m_MSC_Oskars;
	private SNDDesc m_MSC_Summerfd;
    private SNDDesc m_MSC_Oasis;
    private SNDDesc m_MSC_IsTroll;

	public DataMusic(GameData pGameData) {

		m_gamedata = pGameData;
        // Loading the sounds and settings :
		m_MSC_AloneInTheAttic = new SNDDesc(pGameData, "aloneInTheAttic.mp3", 1.0f);
		m_MSC_Autumnfd_lofi = new SNDDesc(pGameData, "autumnfd_lofi.mp3", 1.0f);
        m_MSC_Memories = new SNDDesc(pGameData, "Memoriesmod.mp3", 1.0f);
		m_MSC_Nose1SpecialVersion = new SNDDesc(pGameData, "Nose1SpecialVersion.mp3", 1.0f);
		m_MSC_Odyssey = new SNDDesc(pGameData, "Odyssey.mp3", 1.0f);
		m_MSC_Oskars = new SNDDesc(pGameData, "oskars.mp3", 1.0f);
		m_MSC_Summerfd = new SNDDesc(pGameData, "summerfd.mp3", 1.0f);
        m_MSC_Oasis = new SNDDesc(pGameData, "oasis.mp3", 1.0f);
        m_MSC_IsTroll = new SNDDesc(pGameData, "istroll.mp3", 1.0f);
	}

    /// <summary>
    /// Each property returns the object built in the constructor; nothing is loaded on first
    /// access.
    /// </summary>
    public SNDDesc MSC_Oasis {
        get {
            return m_MSC_Oasis;
        }
    }

    public SNDDesc MSC_IsTroll {
        get {
            return m_MSC_IsTroll;
        }
    }

    public SNDDesc MSC_AloneInTheAttic {
		get {
			return m_MSC_AloneInTheAttic;
		}
	}

    public SNDDesc MSC_Autumnfd_lofi {
        get {
            return m_MSC_Autumnfd_lofi;
        }
    }

    public SNDDesc MSC_Memories {
        get {
            return m_MSC_Memories;
        }
    }

	public SNDDesc MSC_Nose1SpecialVersion {
		get {
			return m_MSC_Nose1SpecialVersion;
		}
	}

	public SNDDesc MSC_Odyssey {
		get {
			return m_MSC_Odyssey;
		}
	}

	public SNDDesc MSC_Oskars {
		get {
			return m_MSC_Oskars;
		}
	}

	public SNDDesc MSC_Summerfd {
		get {
			return m_MSC_Summerfd;
		}
	}
}
