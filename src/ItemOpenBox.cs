/*
 * Sets up the open-box button from GameManager state. While free boxes remain it shows "Free", the
 * remaining count and the free marker. Otherwise it shows a price that triples with each box
 * opened, and picks the dim button sprite when Profit can't cover it. The display only changes
 * when Init runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemOpenBox : MonoBehaviour
{
    public Image btImg;
    public Text txtPrice;
    public Text txtFreeCount;
    public GameObject objTien;
    public GameObject freeObj;
    /// <summary>
    /// Only the paid branch writes this, and it keeps that value after Init returns.
    /// </summary>
    double price;
    public void Init()
    {
        if (GameManager.Instance.CountFreeBox > 0)
        {
            txtPrice.text = "Free";
            txtFreeCount.text = GameManager.Instance.CountFreeBox.ToString();
            // The activeSelf checks skip SetActive when an object is already in the wanted state.
            if (!freeObj.activeSelf)
            {
                freeObj.SetActive(true);
            }
            if (objTien.activeSelf)
            {
                objTien.SetActive(false);
            }
            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
        }
        else
        {
            // The price is 10^19 times 3^countOpenBox, so with 0 boxes opened it costs 1e19 and
            // with 2 opened it costs 9e19.
            price = System.Math.Pow(10, 19) * System.Math.Pow(3, GameManager.Instance.dataConfig.countOpenBox);
            txtPrice.text = GameManager.Instance.GetTextUnit(price);
            if (price <= GameManager.Instance.Profit)
            {
                btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
            }
            else
            {
                btImg.sprite = GameManager.Instance.uIControl.btShopSpr[1];
            }
            if (freeObj.activeSelf)
            {
                freeObj.SetActive(false);
            }
            if (!objTien.activeSelf)
            {
                objTien.SetActive(true);
            }
        }
    }
}
