using System;
using System.Collections.Generic;
using System.Globalization;
using Firebase.Analytics;
using UnityEngine;

/// <summary>
/// The scene's references, the player's state and the game's actions.
/// </summary>
public partial class GameManager
{
    public DataConfig dataConfig;
    public BGingame bgInGame;
    public UIControl uIControl;
    public TutorialUI tutorialUI;
    public ListGroundData listGroundData;
    public Transform[] positionGround;
    public ProductControl[] productControl;
    public ChoseProductControl choseProductControl;
    public AudioControl audioControl;
    public BaseProduct[] baseProducts;
    public GetOffline getOffline;
    public ExpControl expControl;
    public FarmLevelUp farmLevelUp;
    public BaseLevelList baseLevelList;
    public ItemShopItem[] itemShopItems;
    public BaseItem[] baseItems;
    public ItemOpenBox itemOpenBox;
    public ItemOpenBoxGold itemOpenBoxGold;
    public Transform Drone;
    public List<CoinFly> coinFlyList;
    public List<ExpFly> expFlyList;
    public List<BoxFly> boxFlyList;

    public double Profit, Gem, Seed, CashEarn;
    public int CountFreeBox, CountGoldBox;
    public TimeSpan timeCountCloud;
    public string nameCashClick;
    // The plot that opened the product chooser.
    public int indexPlot;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        checkLevel();
        audioControl.OpenBgGame();
        ChangeExp();
    }

    /// <summary>
    /// Under 1000 the whole number; above, the value over the largest power of 1000 not above it,
    /// with at most two decimals, and that power's suffix: 1500 is "1.5K", 1e19 is "10bb".
    /// </summary>
    public string GetTextUnit(double value)
    {
        if (value < 1000)
        {
            return Math.Floor(value).ToString(CultureInfo.InvariantCulture);
        }
        int unit = 0;
        value /= 1000;
        while (value >= 1000)
        {
            value /= 1000;
            unit++;
        }
        return value.ToString("0.##", CultureInfo.InvariantCulture) + (UnitString)unit;
    }

    public BaseProduct GetBaseProduct(string id)
    {
        foreach (BaseProduct product in baseProducts)
        {
            if (product.idProduct == id)
            {
                return product;
            }
        }
        return null;
    }

    BaseItem GetBaseItem(int id)
    {
        foreach (BaseItem item in baseItems)
        {
            if (item.idTypeItem == id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts progress on the current step; a finished step pays its coin, cash and exp and the
    /// next one starts. Past the last step nothing happens.
    /// </summary>
    public void checkTutorial(int value)
    {
        QuestTutorial quest = dataConfig.questTutorial;
        if (quest.indexQuest >= tutorialUI.baseTutorials.Length)
        {
            return;
        }
        baseTutorial step = tutorialUI.baseTutorials[quest.indexQuest];
        quest.value += value;
        if (quest.value >= step.Count)
        {
            Profit += step.coin;
            Gem += step.cash;
            AddExp(step.exp);
            quest.indexQuest++;
            quest.value = 0;
        }
        tutorialUI.Init();
    }

    /// <summary>
    /// Exp that fills the current level's bar raises the level, carries the rest over and opens
    /// the level-up popup.
    /// </summary>
    public void AddExp(double value)
    {
        dataConfig.exp += value;
        double need = baseLevelList.baseLevels[(int)dataConfig.level - 1].exp;
        if (dataConfig.exp >= need)
        {
            dataConfig.exp -= need;
            dataConfig.level += 1;
            farmLevelUp.gameObject.SetActive(true);
        }
        ChangeExp();
    }

    void ChangeExp()
    {
        expControl.Change(dataConfig.level, (float)(dataConfig.exp / baseLevelList.baseLevels[(int)dataConfig.level - 1].exp));
    }

    /// <summary>
    /// Called as the level-up popup closes: applies the new level.
    /// </summary>
    public void levelUp()
    {
        checkLevel();
        ChangeExp();
    }

    public void runInitCashLevelUp(Transform trs)
    {
        foreach (CoinFly coin in coinFlyList.ToArray())
        {
            coin.Init(trs.position);
        }
    }

    public void hidehandMoveObj()
    {
        uIControl.handMoveObj.SetActive(false);
    }

    public void out2Animtut()
    {
        uIControl.animNVTut.Play("out2");
    }

    public void ChangeActiveAnimationProduct(bool active)
    {
        foreach (ProductControl product in productControl)
        {
            product.anim.enabled = active;
        }
    }

    /// <summary>
    /// Opens the shop: a row for each gold and seed item, then the gem and IAP items (ids 26 and
    /// up, IAP from 33); the slots left over are hidden.
    /// </summary>
    public void ShopItemButton()
    {
        uIControl.shopPanel.SetActive(true);
        int a = 0;
        for (int b = 0; b < listGroundData.structItemList.Count; b++, a++)
        {
            itemShopItems[a].gameObject.SetActive(true);
            itemShopItems[a].Init(b, GetBaseItem(listGroundData.structItemList[b].idItem), BaseItem.State.gold);
        }
        for (int b = 0; b < listGroundData.itemSeedList.Count; b++, a++)
        {
            itemShopItems[a].gameObject.SetActive(true);
            itemShopItems[a].Init(b, GetBaseItem(listGroundData.itemSeedList[b].idItem), BaseItem.State.seed);
        }
        foreach (BaseItem item in baseItems)
        {
            if (item.idTypeItem >= 26)
            {
                itemShopItems[a].gameObject.SetActive(true);
                itemShopItems[a].Init(item, item.idTypeItem < 33 ? BaseItem.State.gem : BaseItem.State.iap);
                a++;
            }
        }
        for (; a < itemShopItems.Length; a++)
        {
            itemShopItems[a].gameObject.SetActive(false);
        }
    }

    public void buyItemGold(StructItemList row)
    {
        Profit -= row.price;
        listGroundData.structItemList.Remove(row);
        ShopItemButton();
    }

    public void buyItemSeed(StructItemList row)
    {
        Seed -= row.price;
        listGroundData.itemSeedList.Remove(row);
        ShopItemButton();
    }

    /// <summary>
    /// The same purchase as buyItemSeed; the caller has played the popup sound.
    /// </summary>
    public void BuyItemSeedOver50(StructItemList row)
    {
        buyItemSeed(row);
    }

    /// <summary>
    /// Item 26 turns gems into gold.
    /// </summary>
    public void BuyItemGem(int id)
    {
        Gem -= GetBaseItem(id).basePrice;
        if (id == 26)
        {
            Profit += dataConfig.scaleProfitGem;
        }
    }

    public void OpenThieuGem()
    {
        uIControl.thieuGemPanel.SetActive(true);
    }

    public void BoxButton()
    {
        uIControl.boxPanel.SetActive(true);
        itemOpenBox.Init();
        itemOpenBoxGold.Init();
    }

    public void BuyGoldBoxIAP(int count)
    {
        CountGoldBox += count;
        itemOpenBoxGold.Init();
    }

    /// <summary>
    /// The store's "vipbox10" holds 10 gold boxes.
    /// </summary>
    public void BuyVipBoxIAP()
    {
        BuyGoldBoxIAP(10);
    }

    public void LogEventTop(int a, int b)
    {
        FirebaseAnalytics.LogEvent("top_" + a + "_" + b);
    }

    /// <summary>
    /// Shows the sale popup, while the ad-free pack is not owned, and tells whether it did.
    /// </summary>
    public bool CallSale(bool show)
    {
        if (show && !dataConfig.buyFullAds)
        {
            uIControl.salePanel.SetActive(true);
            return true;
        }
        return false;
    }

    public void CloseGetOffLine()
    {
        uIControl.dailyBonusPanel.SetActive(true);
    }

    public void UpGradeButton()
    {
        uIControl.upgradePanel.SetActive(true);
        if (dataConfig.questTutorial.indexQuest == 1)
        {
            checkTutorial(1);
        }
    }
}
