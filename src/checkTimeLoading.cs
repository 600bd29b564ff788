/*
 * Counts checkloading calls since the object was enabled. From the twentieth call on, it flags a
 * network error on an active rank panel, or else swaps an active loading panel for the error
 * panel.
 */
using UnityEngine;

public class checkTimeLoading : MonoBehaviour
{
    int timeLoading;
    private void OnEnable()
    {
        timeLoading = 0;
    }
    void checkloading()
    {
        timeLoading += 1;
        if(timeLoading >= 20)
        {
            if (ControlPanelRank.Instance.gameObject.activeInHierarchy)
            {
                ControlPanelRank.Instance.networkError();
            }
            else if (SaveGame.Instance.panelloading.activeInHierarchy)
            {
                SaveGame.Instance.panelloading.SetActive(false);
                SaveGame.Instance.panelNetworkError.SetActive(true);
            }
        }
    }
}
