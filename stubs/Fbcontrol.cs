// Stand-in for the game's door to Facebook sign-in: a local player signs in, and with
// FbLoginSync set the save load follows, as loadData runs it for a signed-in player.
using UnityEngine;

public class Fbcontrol : MonoBehaviour
{
    public static Fbcontrol Instance;
    public bool FbLoginSync;

    void Awake()
    {
        Instance = this;
    }

    public void FbLogin()
    {
        PlayerPrefs.SetInt("loginFB", 1);
        Debug.Log("facebook: a local player signed in");
        if (FbLoginSync)
        {
            SaveGame.Instance.GetDataCurrent();
            SaveGame.Instance.LoadBt();
        }
    }
}
