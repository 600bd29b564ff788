/*
 * Checks the popups and services around the game: offline earnings, what closing them opens, timed
 * auto-hide, cloud loading and sign-in, and the store, policy and cheat buttons. Each test starts
 * a new scene with Game.Start, edits data in its callback before load where needed, and reads
 * printed lines through Game.Output, which captures the console only while its action runs.
 */
using UnityEngine;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void OfflineEarningsShowTheAmountsWaitForAnAdAndCloseBackToTheGame()
    {
        GameManager gameManager = Game.Start();
        GetOffline popup = gameManager.getOffline;

        // Init(5000) shows 5K and its double 10K, plays the discover sound and pauses the first
        // product's animator; the ad loader shows first, and by 3.5 s the double-ad button has
        // taken its place.
        string output = Game.Output(() => popup.Init(5000));
        Assert.Equal("5K", popup.txtProfit.text);
        Assert.Equal("10K", popup.txtProfitx2.text);
        Assert.Contains("sound: AudioControl/discoverOnSource plays discolverClip0", output);
        Assert.False(gameManager.productControl[0].anim.enabled);
        Assert.True(popup.adsLoad.activeSelf);
        Assert.False(popup.doubleAds.activeSelf);
        Scene.Wait(3.5);
        Assert.True(popup.doubleAds.activeSelf);
        Assert.False(popup.adsLoad.activeSelf);

        // After the ad the doubled amount reads 10K and only collect is offered; a second Init
        // keeps that state.
        popup.EndAds(10000);
        Assert.Equal("10K", popup.txtProfit.text);
        Assert.True(popup.collect.activeSelf);
        Assert.False(popup.doubleAds.activeSelf);
        popup.Init(5000);
        Assert.True(popup.collect.activeSelf);
        Assert.False(popup.doubleAds.activeSelf);

        // The main UI is hidden first to show that Close brings it back; with the default data no
        // drone, sale or daily bonus opens.
        gameManager.uIControl.obj.SetActive(false);
        popup.Close();
        Assert.False(popup.gameObject.activeSelf);
        Assert.True(gameManager.productControl[0].anim.enabled);
        Assert.True(gameManager.uIControl.obj.activeSelf);
        Assert.False(gameManager.Drone.gameObject.activeSelf);
        Assert.False(gameManager.uIControl.salePanel.activeSelf);
        Assert.False(gameManager.uIControl.dailyBonusPanel.activeSelf);

        // Reopening shows the amount of the last Init.
        gameManager.showOffLine();
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal("5K", popup.txtProfit.text);
    }

    /// <summary>
    /// Level 7 opens the sale unless ads were bought off, in which case the daily bonus opens
    /// instead; level 6 opens neither.
    /// </summary>
    [Theory]
    [InlineData(6, false, false, false)]
    [InlineData(7, false, true, false)]
    [InlineData(7, true, false, true)]
    public void ClosingFromLevelSevenOpensTheSaleOrTheDailyBonus(double level, bool adFree, bool sale, bool dailyBonus)
    {
        GameManager gameManager = Game.Start(g =>
        {
            g.dataConfig.level = level;
            g.dataConfig.buyFullAds = adFree;
        });
        gameManager.getOffline.Init(5000);
        gameManager.getOffline.Close();

        Assert.Equal(sale, gameManager.uIControl.salePanel.activeSelf);
        Assert.Equal(dailyBonus, gameManager.uIControl.dailyBonusPanel.activeSelf);
    }

    [Fact]
    public void ClosingAtQuestOneHighlightsTheUpgradeAndShowsTheDrone()
    {
        GameManager gameManager = Game.Start(g =>
        {
            g.dataConfig.questTutorial.indexQuest = 1;
            g.dataConfig.x5Offline = true;
        });
        UIControl ui = gameManager.uIControl;
        // At quest 1 Close puts this pointer on the upgrade button, mirrored; the click unmirrors
        // it, opens the upgrade panel and moves to quest 2.
        Transform pointer = ui.buttonTur.transform.GetChild(0);
        gameManager.getOffline.Init(5000);
        gameManager.getOffline.Close();

        Assert.True(gameManager.Drone.gameObject.activeSelf);
        Assert.True(ui.btnUpgrade.activeSelf);
        Assert.Equal(ui.btnUpgrade.transform.position, pointer.position);
        Assert.Equal(new Vector3(-1, 1, 1), pointer.localScale);
        ui.buttonTur.ClickButton();
        Assert.Equal(Vector3.one, pointer.localScale);
        Assert.True(ui.upgradePanel.activeSelf);
        Assert.Equal(2, gameManager.dataConfig.questTutorial.indexQuest);
    }

    [Fact]
    public void AutoHideHidesAfterItsDelayMovesQuestTwelveOnAndEndResetShowsAnAd()
    {
        GameManager gameManager = Game.Start(g => g.dataConfig.questTutorial.indexQuest = 12);
        GameObject endReset = Engine.objects.Find(go => go.name == "EndReset");
        // Still on at 1.5 s and gone by 2.5 s, with an interstitial printed and quest 12 moved to
        // 13; only the second wait's output is captured.
        endReset.SetActive(true);
        Scene.Wait(1.5);
        Assert.True(endReset.activeSelf);

        string output = Game.Output(() => Scene.Wait(1));
        Assert.False(endReset.activeSelf);
        Assert.Contains("ads: an interstitial ad was shown", output);
        Assert.Equal(13, gameManager.dataConfig.questTutorial.indexQuest);
    }

    [Fact]
    public void WithoutADelayNothingHidesAndAnAdFreeHideShowsNoAd()
    {
        Autoctive endReset = null;
        GameManager gameManager = Game.Start(g =>
        {
            g.dataConfig.buyFullAds = true;
            endReset = Engine.objects.Find(go => go.name == "EndReset").GetComponent<Autoctive>();
            // Set in the callback, before load; with a zero delay nothing hides in 3 s, and des
            // hides at once without an ad, since ads were bought off.
            endReset.delaytime = 0;
        });
        endReset.gameObject.SetActive(true);
        Scene.Wait(3);
        Assert.True(endReset.gameObject.activeSelf);

        string output = Game.Output(() => endReset.des());
        Assert.False(endReset.gameObject.activeSelf);
        Assert.DoesNotContain("ads:", output);
        Assert.Equal(0, gameManager.dataConfig.questTutorial.indexQuest);
    }

    [Fact]
    public void SignedInLoadAsksTheServerAndTheLoadingPanelTimesOutIntoTheNetworkError()
    {
        GameManager gameManager = Game.Start();
        // Signed in: loadData asks for the current data and the cloud save without signing in
        // again, and the loading panel shows.
        PlayerPrefs.SetInt("loginFB", 1);
        GameObject loading = SaveGame.Instance.panelloading;

        string output = Game.Output(() => gameManager.loadData());
        Assert.Contains("asked the server for the current data", output);
        Assert.Contains("asked the server for the cloud save", output);
        Assert.DoesNotContain("facebook", output);
        Assert.True(loading.activeSelf);
        // The panel outlasts 19 checkloading calls and the 20th swaps it for the network error.
        for (int i = 0; i < 19; i++)
        {
            loading.SendMessage("checkloading");
        }
        Assert.True(loading.activeSelf);
        loading.SendMessage("checkloading");
        Assert.False(loading.activeSelf);
        Assert.True(SaveGame.Instance.panelNetworkError.activeSelf);
    }

    [Fact]
    public void NotSignedInLoadSignsInThenLoads()
    {
        GameManager gameManager = Game.Start();
        // Not signed in: loadData signs in first, records it in loginFB, then asks for the cloud
        // save.
        PlayerPrefs.SetInt("loginFB", 0);

        string output = Game.Output(() => gameManager.loadData());
        Assert.True(Fbcontrol.Instance.FbLoginSync);
        Assert.Equal(1, PlayerPrefs.GetInt("loginFB"));
        Assert.Contains("facebook: a local player signed in", output);
        Assert.Contains("asked the server for the cloud save", output);
        Assert.True(SaveGame.Instance.panelloading.activeSelf);
    }

    [Fact]
    public void AnOpenRankPanelGetsTheNetworkErrorFirst()
    {
        Game.Start();
        GameObject loading = SaveGame.Instance.panelloading;
        // With the rank panel open, the 20th check shows that panel's own error, and the loading
        // panel and the save's error stay as they were.
        ControlPanelRank.Instance.gameObject.SetActive(true);
        loading.SetActive(true);
        for (int i = 0; i < 20; i++)
        {
            loading.SendMessage("checkloading");
        }

        Assert.True(ControlPanelRank.Instance.objNetworkError.activeSelf);
        Assert.True(loading.activeSelf);
        Assert.False(SaveGame.Instance.panelNetworkError.activeSelf);
    }

    [Fact]
    public void RestoreAsksTheStorePolicyOpensTheAddressAndTheCheatPays()
    {
        GameManager gameManager = Game.Start();

        // Restore goes to the store and policy prints its address; the cheat then sets 1E+22
        // profit and 10000 gems.
        string output = Game.Output(() =>
        {
            gameManager.restore();
            gameManager.policy();
        });
        Assert.Contains("store: there is nothing to restore", output);
        Assert.Contains("open url: https://privacy.example/policy", output);
        gameManager.ClickCheat();
        Assert.Equal(1E+22, gameManager.Profit);
        Assert.Equal(10000, gameManager.Gem);
    }
}
