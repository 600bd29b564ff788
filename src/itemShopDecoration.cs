/*
 * Holds inspector references for a decoration shop entry's buy button and selection.
 */
using UnityEngine.UI;
using UnityEngine;

public class itemShopDecoration : MonoBehaviour
{
    public Text txtBtBuy;
    public Image imgBtnBuy;
    public Image imgColorBtnBuy;
    public string nameclass;
    public ListDecoration decorationSelect;
    
}
