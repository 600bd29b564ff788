using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot of the product chooser.
/// </summary>
public class ItemChosePlant : MonoBehaviour
{
    public Image imgBg;
    public Text txtName;
    BaseProduct product;

    /// <summary>
    /// A null product hides the slot.
    /// </summary>
    public void Init(BaseProduct b)
    {
        product = b;
        gameObject.SetActive(b != null);
        if (b != null)
        {
            txtName.text = b.nameProduct;
        }
    }

    /// <summary>
    /// Plants the product on the plot that opened the chooser; at quest 0 this moves the tutorial
    /// on.
    /// </summary>
    public void ClickMe()
    {
        GameManager.Instance.listGroundData.data[GameManager.Instance.indexPlot].idProduct = product.idProduct;
        GameManager.Instance.productControl[GameManager.Instance.indexPlot].Init();
        GameManager.Instance.choseProductControl.Close();
        if (GameManager.Instance.dataConfig.questTutorial.indexQuest == 0)
        {
            GameManager.Instance.checkTutorial(1);
        }
    }
}
