using UnityEngine;

/// <summary>
/// values kept between fights of the engine, such as the next knockout match
/// </summary>
public class UFEGameConstants
{
    public static int getKnockoutMatchNumber()
    {
        return PlayerPrefs.GetInt("KnockoutMatchNumber", 1);
    }

    public static void setKnockoutMatchNumber(int matchNumber)
    {
        PlayerPrefs.SetInt("KnockoutMatchNumber", matchNumber);
        PlayerPrefs.Save();
    }
}
