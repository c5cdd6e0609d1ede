// Stand-in for PlayerPrefsX, the PlayerPrefs helper script that Unity projects copy in: bools and
// colours kept on top of PlayerPrefs. An unset key reads false, or the given default.
using UnityEngine;

public class PlayerPrefsX
{
    public static bool GetBool(string name, bool defaultValue = false)
    {
        return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
    }

    public static void SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }

    public static Color GetColor(string key, Color defaultValue = default)
    {
        var parts = PlayerPrefs.GetString(key).Split(';');
        if (parts.Length != 4)
        {
            return defaultValue;
        }
        return new Color(float.Parse(parts[0]), float.Parse(parts[1]), float.Parse(parts[2]), float.Parse(parts[3]));
    }

    public static void SetColor(string key, Color color)
    {
        PlayerPrefs.SetString(key, color.r + ";" + color.g + ";" + color.b + ";" + color.a);
    }
}
