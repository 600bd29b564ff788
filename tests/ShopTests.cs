/*
 * Drives the shop and box screens through GameManager and checks what they show and what buying
 * does. Each test starts a fresh game with Game.Start, whose callback adjusts the starting data.
 * It opens a panel with ShopItemButton or BoxButton, calls Buy or the box and pack methods, then
 * reads the currency counters, the row list, the quest index and the captured output. Rows are
 * read by position in itemShopItems, so adding or removing a row shifts the later indices.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void ShopFillsItsRowsGreysWhatCantBePaidAndHidesTheSlotsLeftOver()
    {
        // The planted product and the row added next lengthen the list, so gold for gems sits at
        // index 6 here but at 5 in the gem test.
        GameManager gameManager = Game.Start(g => g.listGroundData.data[0].idProduct = "californiakush");
        gameManager.listGroundData.structItemList.Add(new StructItemList { idItem = 0, index = 0, price = 1, state = BaseItem.State.gold });
        gameManager.ShopItemButton();
        ItemShopItem[] items = gameManager.itemShopItems;

        Assert.True(gameManager.uIControl.shopPanel.activeSelf);
        Assert.Equal("Profit of all crops x2", items[0].desTxt.text);
        Assert.Equal("1K", items[0].priceTxt.text);
        // A row the player cannot pay for is disabled and gets sprite btShopSpr1.
        Assert.False(items[0].bt.interactable);
        Assert.Equal("btShopSpr1", items[0].btImg.sprite.name);
        Assert.Equal("California Kush profit x2", items[3].desTxt.text);
        Assert.Equal("Get 5 more seeds a harvest", items[4].desTxt.text);
        Assert.True(items[4].bt.interactable);
        Assert.Equal("Get 1M gold", items[6].desTxt.text);
        Assert.Equal("50", items[6].priceTxt.text);
        Assert.Equal("$0.99", items[7].priceTxt.text);
        Assert.False(items[7].coinImg.gameObject.activeSelf);
        // Rows 0 to 12 are filled, so slot 13 is hidden.
        Assert.True(items[12].gameObject.activeSelf);
        Assert.False(items[13].gameObject.activeSelf);

        items[0].Buy();
        // The list holds three entries at start (one paid buy leaves two) plus the one added
        // above, so four means the unaffordable Buy removed nothing.
        Assert.Equal(4, gameManager.listGroundData.structItemList.Count);
    }

    [Theory]
    [InlineData(5, 6)]
    [InlineData(6, 6)]
    [InlineData(7, 8)]
    public void BuyingWithGoldTakesThePriceRemovesTheRowAndMovesQuestsFiveAndSevenOn(int quest, int next)
    {
        GameManager gameManager = Game.Start(g => g.dataConfig.questTutorial.indexQuest = quest);
        gameManager.Profit = 1500;
        gameManager.ShopItemButton();

        string output = Game.Output(() => gameManager.itemShopItems[0].Buy());
        // Profit 1500 minus the 1K first row leaves 500. Quests 5 and 7 move on and add the coin
        // of the quest being left, while quest 6 stays put and adds nothing.
        double pay = next == quest ? 0 : gameManager.tutorialUI.baseTutorials[quest].coin;
        Assert.Equal(500 + pay, gameManager.Profit);
        Assert.Equal(2, gameManager.listGroundData.structItemList.Count);
        // The bought row is gone, so the next row moves up to index 0.
        Assert.Equal("Harvest 10% faster", gameManager.itemShopItems[0].desTxt.text);
        Assert.Contains("sound: AudioControl/shopItemSource plays goldUpgradeClip", output);
        Assert.Equal(next, gameManager.dataConfig.questTutorial.indexQuest);
    }

    [Fact]
    public void SeedRowsUnderHalfTheSeedsMoveQuestThirteenOnAndDearerOnesTakeTheOverHalfPath()
    {
        GameManager gameManager = Game.Start(g => g.dataConfig.questTutorial.indexQuest = 13);
        gameManager.ShopItemButton();

        string cheap = Game.Output(() => gameManager.itemShopItems[3].Buy());
        Assert.Equal(40, gameManager.Seed);
        Assert.Equal(14, gameManager.dataConfig.questTutorial.indexQuest);
        Assert.Contains("sound: AudioControl/shopItemSource plays seedUpgradeClip", cheap);

        // The quest is reset to show that it is not moved this time. With the first seed row
        // removed, index 3 holds a dearer one, which empties the seeds and itemSeedList and plays
        // the discover clip instead.
        gameManager.dataConfig.questTutorial.indexQuest = 13;
        string dear = Game.Output(() => gameManager.itemShopItems[3].Buy());
        Assert.Equal(0, gameManager.Seed);
        Assert.Empty(gameManager.listGroundData.itemSeedList);
        Assert.Equal(13, gameManager.dataConfig.questTutorial.indexQuest);
        Assert.Contains("sound: AudioControl/discoverOnSource plays discolverClip0", dear);
    }

    [Fact]
    public void GemsBuyGoldOrOpenTheNotEnoughGemsPopupAndTheStoreGrantsNothingUnpaid()
    {
        GameManager gameManager = Game.Start();
        gameManager.Gem = 60;
        gameManager.ShopItemButton();
        ItemShopItem gold = gameManager.itemShopItems[5];

        // 60 gems pay the 50-gem row, leaving 10 and setting profit to 1e6. A second Buy cannot
        // pay, so it takes nothing and opens thieuGemPanel.
        gold.Buy();
        Assert.Equal(10, gameManager.Gem);
        Assert.Equal(1e6, gameManager.Profit);
        Assert.Equal("item26", gameManager.nameCashClick);
        Assert.False(gameManager.uIControl.thieuGemPanel.activeSelf);
        gold.Buy();
        Assert.Equal(10, gameManager.Gem);
        Assert.True(gameManager.uIControl.thieuGemPanel.activeSelf);

        // Row 6 is a store purchase; while the store is unpaid it is reported incomplete, and
        // neither gems nor gold change.
        string output = Game.Output(() => gameManager.itemShopItems[6].Buy());
        Assert.Contains("the purchase of cattray was not completed", output);
        Assert.Equal(10, gameManager.Gem);
        Assert.Equal(1e6, gameManager.Profit);
    }

    [Fact]
    public void BoxesShowFreeCountsOrTheirPrices()
    {
        GameManager gameManager = Game.Start();
        ItemOpenBox box = gameManager.itemOpenBox;
        ItemOpenBoxGold goldBox = gameManager.itemOpenBoxGold;
        gameManager.CountFreeBox = 2;
        gameManager.CountGoldBox = 3;
        gameManager.BoxButton();

        Assert.True(gameManager.uIControl.boxPanel.activeSelf);
        Assert.Equal("Free", box.txtPrice.text);
        Assert.Equal("2", box.txtFreeCount.text);
        Assert.True(box.freeObj.activeSelf);
        Assert.False(box.objTien.activeSelf);
        Assert.Equal("3", goldBox.txtFreeCount.text);
        Assert.True(goldBox.btnFree.activeSelf);
        Assert.False(goldBox.btnCash.activeSelf);

        gameManager.CountFreeBox = 0;
        gameManager.CountGoldBox = 0;
        gameManager.dataConfig.countOpenBox = 1;
        // 30bb is 3e19 (1e19 prints as 10bb), which is above the 1e19 held, so the box gets
        // btShopSpr1; at 3e19, Init switches it to btShopSpr0.
        gameManager.Profit = 1e19;
        gameManager.BoxButton();
        Assert.Equal("30bb", box.txtPrice.text);
        Assert.Equal("btShopSpr1", box.btImg.sprite.name);
        Assert.True(box.objTien.activeSelf);
        Assert.False(box.freeObj.activeSelf);
        Assert.True(goldBox.btnCash.activeSelf);
        Assert.False(goldBox.btnFree.activeSelf);
        Assert.False(goldBox.freeObj.activeSelf);

        gameManager.uIControl.boxPanel.SetActive(false);
        // BuyGoldBoxIAP swaps the gold box from its cash button to its free button even with the
        // panel closed.
        gameManager.BuyGoldBoxIAP(2);
        Assert.False(goldBox.btnCash.activeSelf);
        Assert.True(goldBox.btnFree.activeSelf);

        gameManager.Profit = 3e19;
        box.Init();
        Assert.Equal("btShopSpr0", box.btImg.sprite.name);
    }

    [Fact]
    public void BoxPacksAreAddedOnlyWhenTheStoreIsPaid()
    {
        GameManager gameManager = Game.Start();
        ItemOpenBoxGoldIap pack = Engine.objects.Find(go => go.name == "ItemOpenBoxGoldIap2").GetComponent<ItemOpenBoxGoldIap>();
        Assert.Equal(14, pack.indexBox);
        gameManager.BoxButton();

        // Until IapControl.Instance.paid is set, neither call adds boxes, the VIP call is reported
        // incomplete and no analytics line is written.
        string unpaid = Game.Output(() =>
        {
            pack.buyGoldBox("goldbox14");
            pack.buyVipBox();
        });
        Assert.Equal(0, gameManager.CountGoldBox);
        Assert.Contains("the purchase of vipbox10 was not completed", unpaid);
        Assert.DoesNotContain("analytics", unpaid);

        IapControl.Instance.paid = true;
        string paid = Game.Output(() => pack.buyGoldBox("goldbox14"));
        Assert.Equal(14, gameManager.CountGoldBox);
        Assert.Equal("14", gameManager.itemOpenBoxGold.txtFreeCount.text);
        Assert.Contains("analytics event: top_0_4", paid);
        // The VIP box adds 10 on top of the 14 from goldbox14, making 24.
        pack.buyVipBox();
        Assert.Equal(24, gameManager.CountGoldBox);
    }
}
