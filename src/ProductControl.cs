using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One plot of the garden. Its index is also its ground type.
/// </summary>
public class ProductControl : MonoBehaviour
{
    public int index;
    public AudioSource audi;
    public Animator anim;
    public Image imgGround;

    private void Start()
    {
        Init();
    }

    /// <summary>
    /// The ground shows the product planted on it; an empty plot keeps its sprite.
    /// </summary>
    public void Init()
    {
        BaseProduct product = GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[index].idProduct);
        if (product != null)
        {
            imgGround.sprite = product.GroundSpr;
        }
    }

    /// <summary>
    /// Remembers this plot and opens the chooser on its ground.
    /// </summary>
    public void OnClickLock()
    {
        GameManager.Instance.indexPlot = index;
        GameManager.Instance.choseProductControl.Init(index);
    }
}
