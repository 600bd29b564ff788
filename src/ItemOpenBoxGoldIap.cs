/*
 * Starts store purchases for gold boxes and the VIP box through IapControl. Each purchase passes a
 * callback that grants the box through GameManager. For a gold box the caller supplies the product
 * ID, while indexBox, set on the component, picks which box is granted and which ranking event is
 * logged.
 */
using UnityEngine;

public class ItemOpenBoxGoldIap : MonoBehaviour
{
    /// <summary>
    /// This is not derived from idIAP; the two are paired only by whoever sets this field and calls
    /// buyGoldBox.
    /// </summary>
    public int indexBox;
    public void buyGoldBox(string idIAP)
    {
        IapControl.Instance.BuyProductID(idIAP, () =>
        {
            GameManager.Instance.BuyGoldBoxIAP(indexBox);
            // Only these box indexes send an event; any other index is granted with no event.
            switch (indexBox)
            {
                case 6:
                    GameManager.Instance.LogEventTop(0, 2);
                    break;
                case 9:
                    GameManager.Instance.LogEventTop(0, 3);
                    break;
                case 14:
                    GameManager.Instance.LogEventTop(0, 4);
                    break;
                case 18:
                    GameManager.Instance.LogEventTop(0, 5);
                    break;
                case 23:
                    GameManager.Instance.LogEventTop(0, 6);
                    break;
                case 28:
                    GameManager.Instance.LogEventTop(0, 7);
                    break;
                case 30:
                    GameManager.Instance.LogEventTop(0, 8);
                    break;
                case 35:
                    GameManager.Instance.LogEventTop(0, 9);
                    break;
                case 40:
                    GameManager.Instance.LogEventTop(0, 10);
                    break;
            }
        });
        
    }
    public void buyVipBox()
    {
        // Uses a fixed product ID and grants the box through BuyVipBoxIAP, with no event logged.
        IapControl.Instance.BuyProductID("vipbox10", () =>
        {
            GameManager.Instance.BuyVipBoxIAP();
        });

    }
}
