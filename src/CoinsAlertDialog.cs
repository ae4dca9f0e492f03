using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// tells how many more coins a purchase needs; callers set requiredCoins right after opening it
/// </summary>
public class CoinsAlertDialog : MonoBehaviour
{
    public static int requiredCoins;
    public Text description;

    void Start()
    {
        description.text = "You need " + requiredCoins + " more coins";
        Debug.Log(description.text);
    }
}
