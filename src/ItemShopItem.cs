/*
 * Shows one shop entry and buys it, for gold, seed, gem or IAP. The first Init fills a gold or
 * seed entry from the ground data lists by index and keeps that row in structItem. The second
 * fills a gem or IAP entry straight from a BaseItem, stores it in item and clears structItem. Both
 * end in CheckPrice, which also runs in OnEnable and enables or dims the button against Profit or
 * Seed. Buy then branches on stateBase, which either Init sets, and spends through GameManager or
 * starts a store purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemShopItem : MonoBehaviour
{
    public Image avaImg;
    public Image coinImg;
    public Image farmeImg;
    public Image btImg;
    public Text desTxt;
    public Text priceTxt;
    /// <summary>
    /// Only the gold/seed Init sets this, and the gem/IAP Init nulls it; CheckPrice uses the null
    /// state to skip the affordability test.
    /// </summary>
    public StructItemList structItem;
    public Button bt;
    /// <summary>
    /// Only the gem/IAP Init sets this; Buy reads its price and type for those two states.
    /// </summary>
    BaseItem item;
    /// <summary>
    /// This chooses the branch in Buy; CheckPrice switches on structItem.state instead.
    /// </summary>
    BaseItem.State stateBase;

    /// <summary>
    /// Fills a gold or seed entry. index selects the row in structItemList or itemSeedList, b
    /// supplies the text template and sprites, and the "Product" and "Value" placeholders (quote
    /// marks included) are replaced according to idItem.
    /// </summary>
    public void Init(int index, BaseItem b, BaseItem.State state)
    {
        switch (state)
        {
            case BaseItem.State.gold:
                // Gold and seed use slots 0 and 1 of the shop icon and frame arrays; the gem Init
                // uses slot 2 and the IAP Init uses frame 3.
                structItem = GameManager.Instance.listGroundData.structItemList[index];
                coinImg.sprite = GameManager.Instance.uIControl.sprIconItmeShop[0];
                coinImg.SetNativeSize();
                farmeImg.sprite = GameManager.Instance.uIControl.sprFrameItemShop[0];
                break;
            case BaseItem.State.seed:
                structItem = GameManager.Instance.listGroundData.itemSeedList[index];
                coinImg.sprite = GameManager.Instance.uIControl.sprIconItmeShop[1];
                coinImg.SetNativeSize();
                farmeImg.sprite = GameManager.Instance.uIControl.sprFrameItemShop[1];
                break;
        }
        // The IAP Init hides the coin icon, so an entry reused for gold or seed must show it again
        // here.
        if (!coinImg.gameObject.activeInHierarchy) {
            coinImg.gameObject.SetActive(true);
        }
        this.stateBase = state;
        string description = string.Empty;
        // A null row leaves the text and sprites as they were and only refreshes the button.
        if (structItem != null)
        {
            priceTxt.text = GameManager.Instance.GetTextUnit(structItem.price);
            switch (structItem.idItem)
            {
                case 0:
                    // The product name comes from the ground at structItem.index, looked up
                    // through its idProduct.
                    desTxt.text = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).nameProduct);
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                case 1:
                    desTxt.text = b.txtItem.Replace("\"Value\"", structItem.value.ToString());
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                case 2:
                    desTxt.text = b.txtItem.Replace("\"Value\"", structItem.value.ToString());
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                case 3:
                    description = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).nameProduct);
                    desTxt.text = description.Replace("\"Value\"", structItem.value.ToString());
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                // Unlike the other cases, the value placeholder gets the fixed text "20" rather
                // than structItem.value.
                case 25:
                    description = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).nameProduct);
                    desTxt.text = description.Replace("\"Value\"", "20");
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                case 4:
                    desTxt.text = b.txtItem.Replace("\"Value\"", structItem.value.ToString());
                    // A value of 2 shows the normal avatar; any other value, such as 3, shows
                    // sprAvax3.
                    if (structItem.value == 2)
                    {
                        avaImg.sprite = b.sprAva;
                    }
                    else
                    {
                        avaImg.sprite = b.sprAvax3;
                    }
                    avaImg.SetNativeSize();
                    break;
                case 15:
                    desTxt.text = b.txtItem.Replace("\"Value\"", structItem.value.ToString());
                    avaImg.sprite = b.sprAva;
                    avaImg.SetNativeSize();
                    break;
                case 14:
                    // Case 14 shows the product's ground sprite instead of the item avatar and
                    // fills no value.
                    desTxt.text = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).nameProduct);
                    avaImg.sprite = GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).defaultGroundSpr;
                    avaImg.SetNativeSize();
                    break;
                default:
                    // Ids below 15 not matched above take the ground from structItem.index. Ids
                    // from 16 up (15 has its own case) derive it from the id, so idItem 20 reads
                    // data[4].
                    if (structItem.idItem < 15)
                    {
                        description = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).nameProduct);
                        desTxt.text = description.Replace("\"Value\"", structItem.value.ToString());
                        avaImg.sprite = GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.index].idProduct).defaultGroundSpr;
                        avaImg.SetNativeSize();
                    }
                    else
                    {
                        description = b.txtItem.Replace("\"Product\"", GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.idItem - 16].idProduct).nameProduct);
                        desTxt.text = description.Replace("\"Value\"", structItem.value.ToString());
                        avaImg.sprite = GameManager.Instance.GetBaseProduct(GameManager.Instance.listGroundData.data[structItem.idItem - 16].idProduct).defaultGroundSpr;
                        avaImg.SetNativeSize();
                    }
                    break;
            }
        }

        // This runs last so the button state matches the price just shown.
        CheckPrice();
    }
    /// <summary>
    /// Fills a gem or IAP entry from b alone. For any other state it only sets item and clears
    /// structItem before the check.
    /// </summary>
    public void Init(BaseItem b, BaseItem.State state)
    {
        item = b;
        // With the row cleared, CheckPrice treats this entry as affordable.
        structItem = null;
        switch (state)
        {
            case BaseItem.State.gem:
                stateBase = BaseItem.State.gem;
                if (!coinImg.gameObject.activeInHierarchy)
                {
                    coinImg.gameObject.SetActive(true);
                }
                coinImg.sprite = GameManager.Instance.uIControl.sprIconItmeShop[2];
                coinImg.SetNativeSize();
                farmeImg.sprite = GameManager.Instance.uIControl.sprFrameItemShop[2];
                switch (item.idTypeItem)
                {
                    // Type 26 puts the gem profit scale, formatted by GetTextUnit, into the
                    // description.
                    case 26:
                        priceTxt.text = b.basePrice.ToString();
                        desTxt.text = b.txtItem.Replace("\"Value\"", GameManager.Instance.GetTextUnit(GameManager.Instance.dataConfig.scaleProfitGem));
                        avaImg.sprite = b.sprAva;
                        avaImg.SetNativeSize();
                        break;
                    default:
                        priceTxt.text = b.basePrice.ToString();
                        desTxt.text = b.txtItem;
                        avaImg.sprite = b.sprAva;
                        avaImg.SetNativeSize();
                        break;
                }
                break;
            case BaseItem.State.iap:
                stateBase = BaseItem.State.iap;
                // IAP entries are priced in dollars, so the coin icon is hidden; the gold/seed
                // Init turns it back on.
                if (coinImg.gameObject.activeInHierarchy)
                {
                    coinImg.gameObject.SetActive(false);
                }
                // basePrice is shown after a dollar sign with no GetTextUnit formatting.
                priceTxt.text = "$"+b.basePrice;
                desTxt.text = b.txtItem;
                avaImg.sprite = b.sprAva;
                avaImg.SetNativeSize();
                farmeImg.sprite = GameManager.Instance.uIControl.sprFrameItemShop[3];
                break;
        }
        CheckPrice();
    }
    /// <summary>
    /// Refreshes affordability each time the entry is shown, because Profit or Seed may have
    /// changed while it was hidden.
    /// </summary>
    private void OnEnable()
    {
        CheckPrice();
    }
    /// <summary>
    /// Returns true and shows the enabled look, unless structItem is a gold or seed row priced
    /// above Profit or Seed. In that case it disables the button, switches to btShopSpr[1] and
    /// roughly halves the coin and price alpha.
    /// </summary>
    public bool CheckPrice()
    {
        if (gameObject.activeSelf)
        {
            if(structItem != null)
            {
                // Switches on the row's own state, not stateBase; any other state falls through to
                // the enabled look below.
                switch (structItem.state)
                {
                    case BaseItem.State.gold:
                        if(structItem.price <= GameManager.Instance.Profit)
                        {
                            bt.interactable = true;
                            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
                            coinImg.color = new Color(1, 1, 1, 1);
                            priceTxt.color = new Color32(62, 62, 62, 255);
                            return true;
                        }
                        else
                        {
                            bt.interactable = false;
                            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[1];
                            // A row costing 500 with Profit at 400 lands here, with coin alpha 0.5
                            // and price alpha 122 of 255.
                            coinImg.color = new Color(1, 1, 1, 0.5f);
                            priceTxt.color = new Color32(62, 62, 62, 122);
                            return false;
                        }                       
                    case BaseItem.State.seed:
                        if (structItem.price <= GameManager.Instance.Seed)
                        {
                            bt.interactable = true;
                            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
                            coinImg.color = new Color(1, 1, 1, 1);
                            priceTxt.color = new Color32(62, 62, 62, 255);
                            return true;
                        }
                        else
                        {
                            bt.interactable = false;
                            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[1];
                            coinImg.color = new Color(1, 1, 1, 0.5f);
                            priceTxt.color = new Color32(62, 62, 62, 122);
                            return false;
                        }
                        
                }
            }
            // Gem and IAP entries reach this, because their cost is checked only in Buy.
            bt.interactable = true;
            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
            coinImg.color = new Color(1, 1, 1, 1);
            priceTxt.color = new Color32(62, 62, 62, 255);
            return true;
        }
        else
        {
            // An inactive entry is reset to the enabled look and reports true, whatever the price.
            bt.interactable = true;
            btImg.sprite = GameManager.Instance.uIControl.btShopSpr[0];
            coinImg.color = new Color(1, 1, 1, 1);
            priceTxt.color = new Color32(62, 62, 62, 255);
            return true;
        }
    }
    /// <summary>
    /// Relies on the matching Init having run first: gold and seed read structItem, and gem and IAP
    /// read item.
    /// </summary>
    public void Buy()
    {
        // Gold and seed check the price again against the current balance and do nothing if it
        // falls short.
        switch (stateBase)
        {
            case BaseItem.State.gold:
                if (structItem.price <= GameManager.Instance.Profit)
                {
                    GameManager.Instance.buyItemGold(structItem);
                    GameManager.Instance.audioControl.BuyGold();
                    // Quest steps 5 and 7 both advance the tutorial on a gold purchase.
                    switch (GameManager.Instance.dataConfig.questTutorial.indexQuest)
                    {
                        case 5:
                            GameManager.Instance.checkTutorial(1);
                            break;
                        case 7:
                            GameManager.Instance.checkTutorial(1);
                            break;
                    }
                }
                break;            
            case BaseItem.State.seed:
                if (structItem.price <= GameManager.Instance.Seed)
                {
                    // A price above half the seed balance takes the separate over-50 path. For
                    // example, Seed 150 with price 100 gives a ratio under 2, while Seed 200 gives
                    // 2 and the normal buy, with quest 13's tutorial step.
                    if((GameManager.Instance.Seed/ structItem.price) < 2)
                    {
                        GameManager.Instance.audioControl.Discover(0);
                        GameManager.Instance.BuyItemSeedOver50(structItem);
                    }
                    else
                    {
                        GameManager.Instance.buyItemSeed(structItem);
                        GameManager.Instance.audioControl.BuySeed();
                        if (GameManager.Instance.dataConfig.questTutorial.indexQuest == 13)
                        {
                            GameManager.Instance.checkTutorial(1);
                        }
                    }
                }
                break;
            case BaseItem.State.gem:
                // Gems are checked here rather than in CheckPrice; when the balance is short,
                // OpenThieuGem is called instead of buying.
                if (item.basePrice <= GameManager.Instance.Gem)
                {
                    GameManager.Instance.BuyItemGem(item.idTypeItem);
                    // Records the bought item's name on GameManager after the gem purchase call.
                    GameManager.Instance.nameCashClick = item.name;
                }
                else
                {
                    GameManager.Instance.OpenThieuGem();
                }
                break;
            case BaseItem.State.iap:
                // Each listed type starts its store product with no callback; types not listed do
                // nothing.
                switch (item.idTypeItem)
                {
                    case 33:
                        IapControl.Instance.BuyProductID("cattray", null);
                        break;
                    case 34:
                        IapControl.Instance.BuyProductID("dogbowl", null);
                        break;
                    case 35:
                        IapControl.Instance.BuyProductID("fishtank", null);
                        break;
                    case 36:
                        IapControl.Instance.BuyProductID("foxtank", null);
                        break;
                    case 37:
                        IapControl.Instance.BuyProductID("pony", null);
                        break;
                    case 38:
                        IapControl.Instance.BuyProductID("planet", null);
                        break;
                }
                break;
        }
    }
}
