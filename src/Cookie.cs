using UnityEngine;

public class Cookie {
    /// <summary>
    /// Kept in PlayerPrefs, so it lasts between launches.
    /// </summary>
    public static bool seeWCPack
    {
        get { return PlayerPrefs.GetInt("seeWCPack", 0) == 1; }
        set { PlayerPrefs.SetInt("seeWCPack", value ? 1 : 0); }
    }
}
