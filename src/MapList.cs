/// <summary>
/// A typed wrapper over ArrayList that holds Map objects. The int indexer casts stored items to
/// Map, and the string indexer returns the first map whose Name matches, or null if none does.
/// </summary>
public class MapList : System.Collections.ArrayList {
    private GameData m_Game;

    public MapList(GameData Game) {
        m_Game = Game;
    }

    public Map this[int index] {
        get {
            return (Map)base[index];
        }
        set {
            base[index] = value;
        }
    }
    public Map this[string name] {
        get {
            foreach (Map map in this)
            {
                if (map.Name == name)
                {
                    return map;
                }
            }
            return null;
        }
    }

    // Methods
    public int Add(Map MapEditor) {
        int n = base.Add(MapEditor);
        return n;
    }
}
