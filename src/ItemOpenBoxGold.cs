/*
 * Switches the gold-box entry between its free and cash buttons. While CountGoldBox is above zero
 * it shows the count, the free marker and the free button, and hides the cash button. At zero it
 * does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemOpenBoxGold : MonoBehaviour
{
    public Text txtFreeCount;
    public GameObject freeObj;
    public GameObject btnFree;
    public GameObject btnCash;
    public void Init()
    {
        if(GameManager.Instance.CountGoldBox > 0)
        {
            // The count text is set only here; the cash branch leaves it as it was but hides
            // freeObj.
            txtFreeCount.text = GameManager.Instance.CountGoldBox.ToString();
            if (btnCash.activeSelf)
            {
                btnCash.SetActive(false);
            }
            if (!btnFree.activeSelf)
            {
                btnFree.SetActive(true);
            }
            if (!freeObj.activeSelf)
            {
                freeObj.SetActive(true);
            }
        }
        else
        {
            if (freeObj.activeSelf)
            {
                freeObj.SetActive(false);
            }
            if (btnFree.activeSelf)
            {
                btnFree.SetActive(false);
            }
            if (!btnCash.activeSelf)
            {
                btnCash.SetActive(true);
            }
        }
    }
}
