// Stand-in for the game's door to the ad network: an ad "loads" a few seconds after the scene
// starts, and showing one only prints that it was shown and loads the next.
using UnityEngine;

public class AdsControl : MonoBehaviour
{
    public static AdsControl Instance;
    bool loaded;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Invoke("LoadAd", 3);
    }

    void LoadAd()
    {
        loaded = true;
    }

    public bool IsReady()
    {
        return loaded;
    }

    public void showAdsthuong()
    {
        Debug.Log("ads: an interstitial ad was shown");
        loaded = false;
        Invoke("LoadAd", 3);
    }
}
