/*
 * Product picker panel: Init hides the main UI and fills its slots with the products for one
 * ground; Close undoes the hiding.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoseProductControl : MonoBehaviour
{
    public ItemChosePlant[] itemChoseProducts;

    public void Init(int index)
    {
        gameObject.SetActive(true);
        GameManager.Instance.uIControl.obj.SetActive(false);
        GameManager.Instance.uIControl.gameplayObj.SetActive(false);

        int a = 0;
        // Products are taken in baseProducts order, keeping those whose indexGround equals index,
        // and the loop stops once every slot is filled.
        for (int b = 0; b < GameManager.Instance.baseProducts.Length; b++)
        {
            if (GameManager.Instance.baseProducts[b].indexGround == index)
            {
                // The matched product is fetched again by its id through GetBaseProduct and not
                // passed in directly.
                itemChoseProducts[a].Init(GameManager.Instance.GetBaseProduct(GameManager.Instance.baseProducts[b].idProduct));
                a++;
                if (a >= itemChoseProducts.Length)
                {
                    break;
                }
            }
        }

        // Slots left over are cleared with null. For example, 5 slots and 3 matches leave slots 3
        // and 4 empty.
        if (a < itemChoseProducts.Length)
        {
            for (int b = a; b < itemChoseProducts.Length; b++)
            {
                itemChoseProducts[b].Init(null);
            }
        }

    }

    public void Close()
    {
        gameObject.SetActive(false);
        GameManager.Instance.uIControl.obj.SetActive(true);
        GameManager.Instance.uIControl.gameplayObj.SetActive(true);
    }
}
