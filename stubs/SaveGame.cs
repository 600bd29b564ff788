// Stand-in for the game's door to its cloud-save server. No server answers here: the requests
// are printed, and the loading panel stays until its checkTimeLoading turns it into the error.
using UnityEngine;

public class SaveGame : MonoBehaviour
{
    public static SaveGame Instance;
    public GameObject panelloading, panelNetworkError;

    void Awake()
    {
        Instance = this;
    }

    public void GetDataCurrent()
    {
        Debug.Log("cloud save: asked the server for the current data");
    }

    public void LoadBt()
    {
        panelloading.SetActive(true);
        Debug.Log("cloud save: asked the server for the cloud save");
    }
}
