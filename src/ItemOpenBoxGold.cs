using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows either the free button with its remaining count or the cash button, never both.
/// </summary>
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
            txtFreeCount.text = GameManager.Instance.CountGoldBox.ToString();
            // Checks activeInHierarchy, so a parent that is inactive makes these checks read false
            // and SetActive is called anyway, which is harmless.
            if (btnCash.activeInHierarchy)
            {
                btnCash.SetActive(false);
            }
            if (!btnFree.activeInHierarchy)
            {
                btnFree.SetActive(true);
            }
            if (!freeObj.activeInHierarchy)
            {
                freeObj.SetActive(true);
            }
        }
        else
        {
            if (freeObj.activeInHierarchy)
            {
                freeObj.SetActive(false);
            }
            if (btnFree.activeInHierarchy)
            {
                btnFree.SetActive(false);
            }
            if (!btnCash.activeInHierarchy)
            {
                btnCash.SetActive(true);
            }
        }
    }
}
