/*
 * Hides its GameObject delaytime seconds after Start. A delaytime of zero leaves the object
 * active. Before hiding it may move the tutorial on, and on an object named EndReset it can show
 * an ad.
 */
using UnityEngine;

public class Autoctive : MonoBehaviour
{
    public float delaytime;

    public void Start()
    {
        if (delaytime != 0)
        {
            Invoke("des", delaytime);
        }
    }

    public void des()
    {
        if (GameManager.Instance.dataConfig.questTutorial.indexQuest == 12)
        {
            GameManager.Instance.checkTutorial(1);
        }
        // The ad is skipped when the buyFullAds flag in the saved config is set.
        if (gameObject.name == "EndReset" && !GameManager.Instance.dataConfig.buyFullAds)
        {
            AdsControl.Instance.showAdsthuong();
        }

        gameObject.SetActive(false);
    }
}
