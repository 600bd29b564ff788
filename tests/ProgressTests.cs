/*
 * Checks the game's progress rules: tutorial quests, experience and the level-up popup, and the
 * pools of flying icons. Each test builds a new scene with Game.Start, whose callback edits data
 * after the scene is built and before it loads, then drives game calls and Scene.Wait and reads
 * texts, active flags and counters.
 */
using UnityEngine;
using Xunit;

public class ProgressTests
{
    [Fact]
    public void TutorialStepsCountPayAndMoveOnUntilTheLast()
    {
        GameManager gameManager = Game.Start(g => g.listGroundData.data[0].idProduct = "californiakush");
        TutorialUI tutorialUI = gameManager.tutorialUI;
        QuestTutorial quest = gameManager.dataConfig.questTutorial;
        Assert.Equal("0/1", tutorialUI.txtCount.text);

        // Quest 0 needs one count: a single call moves to quest 1 and pays 100 profit, 5 gems and
        // 5 experience.
        gameManager.checkTutorial(1);
        Assert.Equal(1, quest.indexQuest);
        Assert.Equal("Upgrade your farm", tutorialUI.txtDes.text);
        Assert.Equal(100, gameManager.Profit);
        Assert.Equal(5, gameManager.Gem);
        Assert.Equal(5, gameManager.dataConfig.exp);

        // Quest 2 needs two counts: the first only moves the counter to 1/2 and pays nothing, the
        // second moves to quest 3, whose counter restarts at 0/1.
        quest.indexQuest = 2;
        gameManager.checkTutorial(1);
        Assert.Equal("1/2", tutorialUI.txtCount.text);
        Assert.Equal(100, gameManager.Profit);
        gameManager.checkTutorial(1);
        Assert.Equal(3, quest.indexQuest);
        Assert.Equal("0/1", tutorialUI.txtCount.text);

        // Quest 14 is expected to be the last: finishing it hides the tutorial, and a later call
        // changes neither the index nor the profit.
        quest.indexQuest = 14;
        gameManager.checkTutorial(1);
        Assert.Equal(15, quest.indexQuest);
        Assert.False(tutorialUI.gameObject.activeSelf);
        double profit = gameManager.Profit;
        gameManager.checkTutorial(1);
        Assert.Equal(15, quest.indexQuest);
        Assert.Equal(profit, gameManager.Profit);
    }

    [Fact]
    public void AFullBarRaisesTheLevelAndThePopupPaysAndAppliesIt()
    {
        GameManager gameManager = Game.Start();
        FarmLevelUp popup = gameManager.farmLevelUp;
        gameManager.AddExp(5);
        Assert.Equal(0.5f, gameManager.expControl.bar.fillAmount);
        Assert.False(popup.gameObject.activeSelf);

        // Seven more make 12 and cross the level: level 2, its text, a bar starting again at 0.1,
        // and the popup shown at once.
        gameManager.AddExp(7);
        Assert.Equal(2, gameManager.dataConfig.level);
        Assert.Equal("2", gameManager.expControl.lvTxt.text);
        Assert.Equal(0.1f, gameManager.expControl.bar.fillAmount);
        Assert.True(popup.gameObject.activeSelf);
        // The close button is still hidden at 1.5 s and shown by 2.5 s, with the reward, the cash
        // image and 15 gems and 15 cash paid; two more seconds leave the gems at 15, so the reward
        // is paid once.
        Scene.Wait(1.5);
        Assert.False(popup.btnClose.activeSelf);
        Scene.Wait(1);
        Assert.True(popup.btnClose.activeSelf);
        Assert.Equal("Upgrades", popup.txtNewItem.text);
        Assert.Equal("sprNewItem0", popup.imgNewItem.sprite.name);
        Assert.True(popup.imgCash.activeSelf);
        Assert.Equal(15, gameManager.Gem);
        Assert.Equal(15, gameManager.CashEarn);
        Scene.Wait(2);
        Assert.Equal(15, gameManager.Gem);

        popup.closePopUp();
        Assert.False(popup.gameObject.activeSelf);
        Assert.True(gameManager.uIControl.btnUpgrade.activeSelf);
        Assert.Empty(gameManager.coinFlyList);
    }

    [Fact]
    public void LevelSevenShowsTheLastRewardWithoutCash()
    {
        GameManager gameManager = Game.Start(g => g.dataConfig.level = 6);
        gameManager.AddExp(320);
        Scene.Wait(2.5);

        Assert.Equal("Air conditioner", gameManager.farmLevelUp.txtNewItem.text);
        Assert.False(gameManager.farmLevelUp.imgCash.activeSelf);
    }

    [Fact]
    public void FlyIconsLeaveTheirPoolFlyToTheirCounterAndComeBack()
    {
        GameManager gameManager = Game.Start();
        UIControl ui = gameManager.uIControl;
        CoinFly coin = gameManager.coinFlyList[0];
        ExpFly exp = gameManager.expFlyList[0];
        BoxFly box = gameManager.boxFlyList[0];

        coin.Init(Vector3.one);
        exp.Init(Vector3.one);
        box.Init(Vector3.one);
        Assert.DoesNotContain(coin, gameManager.coinFlyList);
        Assert.DoesNotContain(exp, gameManager.expFlyList);
        Assert.DoesNotContain(box, gameManager.boxFlyList);
        // Half a second in, the coin is still on its way; by one second it is back, hidden and in
        // its pool. The exact position checks hold because the tween's last step sets the target
        // itself.
        Scene.Wait(0.5);
        Assert.True(coin.gameObject.activeSelf);
        Assert.NotEqual(ui.coinAnim.transform.position, coin.transform.position);
        Scene.Wait(0.5);
        Assert.False(coin.gameObject.activeSelf);
        Assert.Contains(coin, gameManager.coinFlyList);
        Assert.Equal(ui.coinAnim.transform.position, coin.transform.position);
        Assert.Equal("scalenhe", ui.coinAnim.state);
        Assert.Contains(exp, gameManager.expFlyList);
        Assert.Equal(ui.expAnim.transform.position, exp.transform.position);
        Assert.Equal("scalenhe", ui.expAnim.state);
        Assert.True(box.gameObject.activeSelf);

        // The box stays out until Finish; a second later it sits at 0.3 scale on the box button,
        // hidden and back in its pool.
        box.Finish();
        Scene.Wait(1);
        Assert.Equal(new Vector3(0.3f, 0.3f, 0.3f), box.transform.localScale);
        Assert.Equal(ui.btnBox.transform.position, box.transform.position);
        Assert.False(box.gameObject.activeSelf);
        Assert.Contains(box, gameManager.boxFlyList);
    }
}
