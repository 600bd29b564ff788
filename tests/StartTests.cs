/*
 * Starts the game under different saved levels and tutorial states and checks what startup shows:
 * the singleton, the quest index, the background music, the HUD and background layout, and the
 * guided first planting. Layout turns the active flags of fixed object lists into one string, so a
 * single comparison covers the whole screen. Scene.Wait is used to let the tutorial's timed steps
 * run.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartLoadsTheSavedLevelAndPlaysTheMusic()
    {
        GameManager gameManager = null;
        // Output is captured around the whole startup, so both the music line and any text
        // containing "error" are seen.
        string output = Game.Output(() =>
        {
            gameManager = Game.Start();
            // CrashlyticsInit's check of Firebase ends on another thread.
            Thread.Sleep(200);
        });

        Assert.Same(gameManager, GameManager.Instance);
        Assert.Equal(0, gameManager.dataConfig.questTutorial.indexQuest);
        Assert.False(gameManager.uIControl.btnUpgrade.activeSelf);
        Assert.True(gameManager.audioControl.BgSourceArray[0].isPlaying);
        Assert.Contains("sound: AudioControl/BgSourceArray0 plays bgClip", output);
        Assert.Equal("1", gameManager.expControl.lvTxt.text);
        Assert.DoesNotContain("error", output);
    }

    // Backgrounds, item buttons, HUD, then whether the tutorial panel is shown.
    static string Layout(GameManager gameManager)
    {
        BGingame bg = gameManager.bgInGame;
        UIControl ui = gameManager.uIControl;
        return Flags(bg.bg_hangrao, bg.bg_maybom, bg.bg_ban, bg.bg_tivi, bg.bg_sofa, bg.bg_thungrac, bg.bg_chuongcho, bg.bg_den,
                bg.bg_dieuhoa, bg.bg_MayXeng) + " "
            + Flags(bg.btn_MayBom, bg.btn_tivi, bg.btn_ghe, bg.btn_ban, bg.btn_car, bg.btn_chuongcho, bg.btn_hangrao, bg.btn_tuong,
                bg.btn_den, bg.btn_dieuhoa, bg.btn_mayxeng) + " "
            + Flags(ui.uiGem, ui.uiProfitPerSecond, ui.uiSeed, ui.btnUpgrade, ui.btnBox, ui.btndailyBonus, ui.btnRank, ui.btnShopItem)
            + " " + Flags(gameManager.tutorialUI.gameObject);
    }

    static string Flags(params GameObject[] objects)
    {
        // Appends one character per object in argument order, 1 for activeSelf and 0 otherwise;
        // with no objects it returns an empty string.
        string flags = string.Empty;
        foreach (GameObject go in objects)
        {
            flags += go.activeSelf ? "1" : "0";
        }
        return flags;
    }

    /// <summary>
    /// The groups are 10 backgrounds, 11 item buttons, 8 HUD objects and the tutorial panel. Level
    /// 1 shows only bg_hangrao and bg_den plus gem and profit, with quest 0 and no tutorial. Level
    /// 4 starts quest 6 and adds five backgrounds, four buttons and btnShopItem. From level 9 all
    /// are on, and level 11 hides the tutorial with quest 15.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "1000000100 00000000000 11000000 0")]
    [InlineData(2, 2, "1000000100 00000000000 11010000 1")]
    [InlineData(3, 4, "1100000100 10000000000 11010000 1")]
    [InlineData(4, 6, "1111100100 11110000000 11010001 1")]
    [InlineData(5, 8, "1111110100 11110000000 11010001 1")]
    [InlineData(6, 11, "1111111100 11111111000 11110001 1")]
    [InlineData(7, 14, "1111111110 11111111000 11111101 1")]
    [InlineData(8, 14, "1111111110 11111111110 11111111 1")]
    [InlineData(9, 14, "1111111111 11111111111 11111111 1")]
    [InlineData(10, 14, "1111111111 11111111111 11111111 1")]
    [InlineData(11, 15, "1111111111 11111111111 11111111 0")]
    public void EachLevelUnlocksItsLayoutAndSeedsItsQuest(double level, int quest, string layout)
    {
        GameManager gameManager = Game.Start(g => g.dataConfig.level = level);

        Assert.Equal(quest, gameManager.dataConfig.questTutorial.indexQuest);
        Assert.Equal(layout, Layout(gameManager));
    }

    [Fact]
    public void LevelThreeShowsTheShopFromQuestFiveAndLevelZeroChangesNothing()
    {
        GameManager gameManager = Game.Start(g =>
        {
            g.dataConfig.level = 3;
            g.dataConfig.questTutorial.indexQuest = 5;
        });
        // Quest 5 shows btnShopItem at level 3, where the level table alone leaves it hidden.
        Assert.True(gameManager.uIControl.btnShopItem.activeSelf);

        string before = Layout(gameManager);
        // At level 0, checkLevel leaves both the layout and the quest unchanged.
        gameManager.dataConfig.level = 0;
        gameManager.checkLevel();
        Assert.Equal(before, Layout(gameManager));
        Assert.Equal(5, gameManager.dataConfig.questTutorial.indexQuest);
    }

    [Fact]
    public void GuidedFirstPlantingPlantsCaliforniaKushOnPlotZero()
    {
        GameManager gameManager = Game.Start();
        UIControl ui = gameManager.uIControl;
        ItemChosePlant first = gameManager.choseProductControl.itemChoseProducts[0];
        // At the start, the tutorial pointer sits on plot 0.
        Assert.StartsWith("Hi Boss, my name is Lora", ui.txtNvTut.text);
        Assert.Equal(gameManager.positionGround[0].position, ui.buttonTur.trsi.position);

        // The first click opens the chooser and moves the pointer to its first entry. The second
        // click plants California Kush on plot 0, closes the chooser and shows the swipe hint.
        ui.buttonTur.ClickButton();
        Assert.True(gameManager.choseProductControl.gameObject.activeSelf);
        Assert.Equal("California Kush", first.txtName.text);
        Assert.Equal(first.imgBg.transform.position, ui.buttonTur.trsi.position);

        ui.buttonTur.ClickButton();
        Assert.Equal("californiakush", gameManager.listGroundData.data[0].idProduct);
        Assert.Equal("californiakushGround", gameManager.productControl[0].imgGround.sprite.name);
        Assert.False(gameManager.choseProductControl.gameObject.activeSelf);
        Assert.Equal("The plant will make money for you, all you have to do is swipe", ui.txtNvTut.text);
        Assert.Equal(gameManager.positionGround[0].position, ui.handMoveObj.transform.position);
        Assert.True(gameManager.tutorialUI.gameObject.activeSelf);
        // Three seconds later the guide animation is at out2 and the hand still shows; one more
        // second hides it.
        Scene.Wait(3);
        Assert.Equal("out2", ui.animNVTut.state);
        Assert.True(ui.handMoveObj.activeSelf);
        Scene.Wait(1);
        Assert.False(ui.handMoveObj.activeSelf);
    }

    [Fact]
    public void WithPlotZeroPlantedTheIntroGivesWayToTheTutorialPanel()
    {
        // With plot 0 already planted, startup skips the intro button and shows the tutorial panel
        // straight away.
        GameManager gameManager = Game.Start(g => g.listGroundData.data[0].idProduct = "californiakush");

        Assert.False(gameManager.uIControl.buttonTur.gameObject.activeSelf);
        Assert.True(gameManager.tutorialUI.gameObject.activeSelf);
        Assert.Equal("Plant your first crop", gameManager.tutorialUI.txtDes.text);
        Assert.Equal("californiakushGround", gameManager.productControl[0].imgGround.sprite.name);
    }

    [Fact]
    public void ChooserListsTheGroundsProductsAndHidesTheSlotsLeftOver()
    {
        GameManager gameManager = Game.Start();
        ChoseProductControl chooser = gameManager.choseProductControl;

        // Ground 1 offers two products, so the third slot is hidden. uIControl.obj is hidden while
        // the chooser is open, and Close restores it together with gameplayObj.
        chooser.Init(1);
        Assert.Equal("Lemon Skunk", chooser.itemChoseProducts[0].txtName.text);
        Assert.Equal("Blue Dream", chooser.itemChoseProducts[1].txtName.text);
        Assert.False(chooser.itemChoseProducts[2].gameObject.activeSelf);
        Assert.False(gameManager.uIControl.obj.activeSelf);

        chooser.Init(0);
        Assert.True(chooser.itemChoseProducts[2].gameObject.activeSelf);
        Assert.Equal("Northern Lights", chooser.itemChoseProducts[2].txtName.text);

        chooser.Close();
        Assert.False(chooser.gameObject.activeSelf);
        Assert.True(gameManager.uIControl.obj.activeSelf);
        Assert.True(gameManager.uIControl.gameplayObj.activeSelf);
    }
}
