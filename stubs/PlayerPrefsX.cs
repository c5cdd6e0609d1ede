// Stand-in for PlayerPrefsX, the PlayerPrefs helper script that Unity projects copy in: bools and
// colours kept on top of PlayerPrefs. An unset key reads false, or the default colour.
using UnityEngine;

public class PlayerPrefsX
{
    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }

    public static void SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }

    public static Color GetColor(string key)
    {
        var parts = PlayerPrefs.GetString(key).Split(';');
        if (parts.Length != 4)
        {
            return default;
        }
        return new Color(float.Parse(parts[0]), float.Parse(parts[1]), float.Parse(parts[2]), float.Parse(parts[3]));
    }

    public static void SetColor(string key, Color color)
    {
        PlayerPrefs.SetString(key, color.r + ";" + color.g + ";" + color.b + ";" + color.a);
    }
}
