// Stand-in for the ad controller: it shows no ad and grants no reward; it logs the state it is
// asked to switch to.
using UnityEngine;

public class AdConstants
{
    public enum States { OnPlaying, OnMoreGames, OnRewarded }

    public static States currentState;
    public static int shouldBannerShowInMatch;
}

public class AdController : MonoBehaviour
{
    public void ChangeState()
    {
        Debug.Log("Ads: state " + AdConstants.currentState);
    }

    public void HideBannerAd()
    {
        Debug.Log("Ads: banner hidden");
    }
}
