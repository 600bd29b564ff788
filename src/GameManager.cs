/*
 * Sets up the farm scene for the current level and runs a few menu actions. checkLevel reads
 * dataConfig.level and turns bgInGame scene pieces, bgInGame buttons and uIControl HUD buttons on
 * or off, so more of them appear as the level rises. It then seeds
 * dataConfig.questTutorial.indexQuest if it is still -1, and starts or hides tutorialUI. On a
 * fresh level-1 save it chains uIControl.buttonTur prompts through nested callbacks, and the
 * changeText coroutine fades the helper text between steps. The other methods hand off to
 * SaveGame, Fbcontrol and IapControl singletons, or open the offline-earnings panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Shared static handle that other scripts, such as GetOffline, read as GameManager.Instance.
    /// It starts as null, so any access before it is assigned throws a NullReferenceException.
    /// </summary>
    public static GameManager Instance = null;

    /// <summary>
    /// Applies the visibility set for the current level and sets up the tutorial. Each case writes
    /// its object states explicitly rather than only the newly added ones. Calling it again on load
    /// or after a level change therefore gives the same result however the scene was left. Any
    /// level above 10 takes the else branch, where all pieces are shown.
    /// </summary>
    public void checkLevel()
    {
        if (dataConfig.level <= 10) //open backgroup/item new
        {
            // The int cast picks the case. A level whose int value is 0 or negative matches no
            // case, so no object and no tutorial state is touched.
            switch ((int) dataConfig.level)
            {
                // Level 1 shows only bg_hangrao and bg_den among the scene pieces and hides every
                // bgInGame button.
                case 1:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(false);
                    bgInGame.bg_ban.SetActive(false);
                    bgInGame.bg_tivi.SetActive(false);
                    bgInGame.bg_sofa.SetActive(false);
                    bgInGame.bg_thungrac.SetActive(false);
                    bgInGame.bg_chuongcho.SetActive(false);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(false);
                    bgInGame.btn_tivi.SetActive(false);
                    bgInGame.btn_ghe.SetActive(false);
                    bgInGame.btn_ban.SetActive(false);
                    bgInGame.btn_car.SetActive(false);
                    bgInGame.btn_chuongcho.SetActive(false);
                    bgInGame.btn_hangrao.SetActive(false);
                    bgInGame.btn_tuong.SetActive(false);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    // The level-1 HUD has only the gem and profit-per-second panels. The seed
                    // panel and the upgrade, box, daily bonus, rank and shop buttons stay hidden
                    // until later cases turn them on.
                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(false);
                    uIControl.btnUpgrade.SetActive(false);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(false);

                    // -1 marks a quest index that has not been set yet. Each level seeds its own
                    // start: level 1 → 0, 2 → 2, 3 → 4, 4 → 6, 5 → 8, 6 → 11, 7–10 → 14, above 10
                    // → 15. An index that is already saved is kept, so this method never moves
                    // progress back.
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 0;
                    }

                    // The guided first planting runs only when the quest index is 0 and ground
                    // slot 0 (listGroundData.data[0]) has an empty product id. A save that already
                    // has a product there skips straight to tutorialUI.
                    if (dataConfig.questTutorial.indexQuest == 0 &&
                        listGroundData.data[0].idProduct == string.Empty)
                    {
                        // Plays "in2" on layer 0 from normalized time 0, so the animation restarts
                        // even if it has played before.
                        uIControl.animNVTut.Play("in2", 0, 0);
                        uIControl.txtNvTut.text = "Hi Boss, my name is Lora, let's me show you how to build your Bud Farm.";
                        // buttonTur.Init takes a target transform and a callback. Each callback
                        // here re-points buttonTur at the next target, so the steps run strictly
                        // in order: ground slot 0, then the first product choice, then the swipe
                        // hint.
                        uIControl.buttonTur.Init(positionGround[0],
                            () =>
                            {
                                // Forwards the prompted tap to productControl[0].OnClickLock, so
                                // the prompt acts like the real slot button.
                                productControl[0].OnClickLock();
                                // StartCoroutine runs changeText up to its first yield at once.
                                // The text is therefore transparent before the next line replaces
                                // it, and the new sentence appears half a second later.
                                StartCoroutine(changeText(uIControl.txtNvTut));
                                uIControl.txtNvTut.text = "Let's plant your first crop, California Kush!";

                                uIControl.buttonTur.Init(
                                    choseProductControl.itemChoseProducts[0].imgBg.gameObject.transform,
                                    () =>
                                    {
                                        // Forwards the tap to the first product choice, as if the
                                        // player had picked it.
                                        choseProductControl.itemChoseProducts[0].ClickMe();

                                        StartCoroutine(changeText(uIControl.txtNvTut));
                                        uIControl.txtNvTut.text =
                                            "The plant will make money for you, all you have to do is swipe";

                                        audioControl.misionSource.Play();
                                        uIControl.handMoveObj.SetActive(true);
                                        // The hand sprite is placed over ground slot 0 to show
                                        // where to swipe.
                                        uIControl.handMoveObj.transform.position = positionGround[0].position;

                                        // Invoke finds these methods by name, so renaming
                                        // hidehandMoveObj or out2Animtut makes the calls silently
                                        // do nothing. The helper animation leaves after 3 seconds
                                        // and the hand hides after 4.
                                        Invoke("hidehandMoveObj", 4);
                                        Invoke("out2Animtut", 3);
                                        // tutorialUI is activated and initialised only at the end
                                        // of the guided chain, after the swipe hint has started.
                                        tutorialUI.gameObject.SetActive(true);
                                        if (!tutorialUI.gameObject.activeInHierarchy)
                                        {
                                            tutorialUI.gameObject.SetActive(true);
                                        }

                                        tutorialUI.Init();
                                    }
                                );
                            }
                        );
                    }
                    else
                    {
                        // A level-1 session that is past the first planting, or that has a
                        // non-zero quest index, goes straight to the tutorial panel.
                        if (!tutorialUI.gameObject.activeInHierarchy)
                        {
                            tutorialUI.gameObject.SetActive(true);
                        }
                         tutorialUI.Init();
                    }

                    break;
                    // Level 2 matches level 1 except that the upgrade button is shown. At this
                    // level the tutorial panel is activated and initialised whatever the quest
                    // index is.
                    case 2:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(false);
                    bgInGame.bg_ban.SetActive(false);
                    bgInGame.bg_tivi.SetActive(false);
                    bgInGame.bg_sofa.SetActive(false);
                    bgInGame.bg_thungrac.SetActive(false);
                    bgInGame.bg_chuongcho.SetActive(false);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(false);
                    bgInGame.btn_tivi.SetActive(false);
                    bgInGame.btn_ghe.SetActive(false);
                    bgInGame.btn_ban.SetActive(false);
                    bgInGame.btn_car.SetActive(false);
                    bgInGame.btn_chuongcho.SetActive(false);
                    bgInGame.btn_hangrao.SetActive(false);
                    bgInGame.btn_tuong.SetActive(false);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(false);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(false);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 2;
                    }
                    if (!tutorialUI.gameObject.activeInHierarchy)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    tutorialUI.Init();
                    break;
                    // Level 3 adds bg_maybom and btn_MayBom.
                    case 3:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(false);
                    bgInGame.bg_tivi.SetActive(false);
                    bgInGame.bg_sofa.SetActive(false);
                    bgInGame.bg_thungrac.SetActive(false);
                    bgInGame.bg_chuongcho.SetActive(false);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(false);
                    bgInGame.btn_ghe.SetActive(false);
                    bgInGame.btn_ban.SetActive(false);
                    bgInGame.btn_car.SetActive(false);
                    bgInGame.btn_chuongcho.SetActive(false);
                    bgInGame.btn_hangrao.SetActive(false);
                    bgInGame.btn_tuong.SetActive(false);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(false);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 4;
                    }

                    // The item shop button waits for quest index 5. An index seeded to 4 above
                    // keeps it hidden, and a saved index of 5 or more shows it.
                    if (dataConfig.questTutorial.indexQuest < 5)
                    {
                        uIControl.btnShopItem.SetActive(false);
                    }
                    else
                    {
                        uIControl.btnShopItem.SetActive(true);
                    }

                    if (!tutorialUI.gameObject.activeInHierarchy)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    tutorialUI.Init();
                    break;
                    // Level 4 also shows bg_ban, bg_tivi, bg_sofa, btn_tivi, btn_ghe and btn_ban.
                    // From here on the shop button is shown without a quest check.
                    case 4:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(false);
                    bgInGame.bg_chuongcho.SetActive(false);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(false);
                    bgInGame.btn_chuongcho.SetActive(false);
                    bgInGame.btn_hangrao.SetActive(false);
                    bgInGame.btn_tuong.SetActive(false);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(false);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 6;
                    }
                    if (!tutorialUI.gameObject.activeInHierarchy)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    tutorialUI.Init();
                    break;
                    // Level 5 adds bg_thungrac. Buttons and HUD match level 4.
                    case 5:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(false);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(false);
                    bgInGame.btn_chuongcho.SetActive(false);
                    bgInGame.btn_hangrao.SetActive(false);
                    bgInGame.btn_tuong.SetActive(false);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(false);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 8;
                    }
                    if (!tutorialUI.gameObject.activeInHierarchy)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    tutorialUI.Init();
                    break;
                    // Level 6 adds bg_chuongcho, btn_car, btn_chuongcho, btn_hangrao, btn_tuong
                    // and the seed panel.
                    case 6:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(true);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(false);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(true);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(false);
                    uIControl.btndailyBonus.SetActive(false);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(true);

                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 11;
                    }

                    if (!tutorialUI.gameObject.activeInHierarchy)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    tutorialUI.Init();
                    break;
                // Level 7 adds bg_dieuhoa and the box and daily bonus buttons. It is the last case
                // that sets btnRank. Levels 8–10 and the branch above 10 leave btnRank in whatever
                // state it already had.
                case 7:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(true);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(true);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(false);
                    bgInGame.btn_dieuhoa.SetActive(false);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(true);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(true);
                    uIControl.btndailyBonus.SetActive(true);
                    uIControl.btnRank.SetActive(false);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 14;
                    }

                    // From level 7 on, the tutorial is brought back only while the quest index is
                    // 14 or lower. Past that, the panel is neither activated nor initialised here,
                    // but it is not hidden either, unlike the branch for levels above 10.
                    if (!tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    // activeInHierarchy is checked again after the activation above, because it
                    // stays false while any parent is inactive, and Init is skipped in that case.
                    if (tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.Init();
                    }

                    break;
                    // Level 8 adds btn_den and btn_dieuhoa. Quest seeding and tutorial rules are
                    // the same as at level 7.
                    case 8:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(true);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(true);
                    bgInGame.bg_MayXeng.SetActive(false);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(true);
                    bgInGame.btn_dieuhoa.SetActive(true);
                    bgInGame.btn_mayxeng.SetActive(false);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(true);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(true);
                    uIControl.btndailyBonus.SetActive(true);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 14;
                    }

                    if (!tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    if (tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.Init();
                    }

                    break;
                    // Level 9 adds bg_MayXeng and btn_mayxeng, so every scene piece and bgInGame
                    // button this method handles is now shown.
                    case 9:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(true);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(true);
                    bgInGame.bg_MayXeng.SetActive(true);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(true);
                    bgInGame.btn_dieuhoa.SetActive(true);
                    bgInGame.btn_mayxeng.SetActive(true);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(true);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(true);
                    uIControl.btndailyBonus.SetActive(true);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 14;
                    }

                    if (!tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    if (tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.Init();
                    }

                    break;
                    // Level 10 sets the same states as level 9.
                    case 10:
                    bgInGame.bg_hangrao.SetActive(true);
                    bgInGame.bg_maybom.SetActive(true);
                    bgInGame.bg_ban.SetActive(true);
                    bgInGame.bg_tivi.SetActive(true);
                    bgInGame.bg_sofa.SetActive(true);
                    bgInGame.bg_thungrac.SetActive(true);
                    bgInGame.bg_chuongcho.SetActive(true);
                    bgInGame.bg_den.SetActive(true);
                    bgInGame.bg_dieuhoa.SetActive(true);
                    bgInGame.bg_MayXeng.SetActive(true);

                    bgInGame.btn_MayBom.SetActive(true);
                    bgInGame.btn_tivi.SetActive(true);
                    bgInGame.btn_ghe.SetActive(true);
                    bgInGame.btn_ban.SetActive(true);
                    bgInGame.btn_car.SetActive(true);
                    bgInGame.btn_chuongcho.SetActive(true);
                    bgInGame.btn_hangrao.SetActive(true);
                    bgInGame.btn_tuong.SetActive(true);
                    bgInGame.btn_den.SetActive(true);
                    bgInGame.btn_dieuhoa.SetActive(true);
                    bgInGame.btn_mayxeng.SetActive(true);

                    uIControl.uiGem.SetActive(true);
                    uIControl.uiProfitPerSecond.SetActive(true);
                    uIControl.uiSeed.SetActive(true);
                    uIControl.btnUpgrade.SetActive(true);
                    uIControl.btnBox.SetActive(true);
                    uIControl.btndailyBonus.SetActive(true);
                    uIControl.btnShopItem.SetActive(true);
                    if (dataConfig.questTutorial.indexQuest == -1)
                    {
                        dataConfig.questTutorial.indexQuest = 14;
                    }

                    if (!tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.gameObject.SetActive(true);
                    }

                    if (tutorialUI.gameObject.activeInHierarchy && dataConfig.questTutorial.indexQuest <= 14)
                    {
                        tutorialUI.Init();
                    }

                    break;
            }
        }
        else
        {
            // Above level 10 an unset quest index is seeded to 15, which the next check treats as
            // a finished tutorial.
            if (dataConfig.questTutorial.indexQuest == -1)
            {
                dataConfig.questTutorial.indexQuest =15;
            }

            // An index of 15 or more hides the tutorial panel. A lower index activates and
            // initialises the panel only when it is inactive, so a panel that is already open is
            // not re-initialised.
            if (dataConfig.questTutorial.indexQuest >= 15)
            {
                tutorialUI.gameObject.SetActive(false);
            }
            else if(!tutorialUI.gameObject.activeInHierarchy)
            {
                tutorialUI.gameObject.SetActive(true);
                tutorialUI.Init();
            }

            // Every scene piece, bgInGame button and HUD object this method handles is shown,
            // except btnRank, which is left untouched.
            bgInGame.bg_hangrao.SetActive(true);
            bgInGame.bg_maybom.SetActive(true);
            bgInGame.bg_ban.SetActive(true);
            bgInGame.bg_tivi.SetActive(true);
            bgInGame.bg_sofa.SetActive(true);
            bgInGame.bg_thungrac.SetActive(true);
            bgInGame.bg_chuongcho.SetActive(true);
            bgInGame.bg_den.SetActive(true);
            bgInGame.bg_dieuhoa.SetActive(true);
            bgInGame.bg_MayXeng.SetActive(true);

            bgInGame.btn_MayBom.SetActive(true);
            bgInGame.btn_tivi.SetActive(true);
            bgInGame.btn_ghe.SetActive(true);
            bgInGame.btn_ban.SetActive(true);
            bgInGame.btn_car.SetActive(true);
            bgInGame.btn_chuongcho.SetActive(true);
            bgInGame.btn_hangrao.SetActive(true);
            bgInGame.btn_tuong.SetActive(true);
            bgInGame.btn_den.SetActive(true);
            bgInGame.btn_dieuhoa.SetActive(true);
            bgInGame.btn_mayxeng.SetActive(true);

            uIControl.uiGem.SetActive(true);
            uIControl.uiProfitPerSecond.SetActive(true);
            uIControl.uiSeed.SetActive(true);
            uIControl.btnUpgrade.SetActive(true);
            uIControl.btnBox.SetActive(true);
            uIControl.btndailyBonus.SetActive(true);
            uIControl.btnShopItem.SetActive(true);
        }
    }

    /// <summary>
    /// Game states normal, upgrade, reset and high, with values 0 to 3 in declaration order.
    /// Reordering the members changes their integer values.
    /// </summary>
    public enum StateGame
    {
        normal,
        upgrade,
        reset,
        high
    }

    /// <summary>
    /// Upgrade quantity modes with values one = 0, ten = 1 and max = 2. The trailing comma is
    /// allowed and adds no member.
    /// </summary>
    public enum StateUpgrade
    {
        one,
        ten,
        max,
    }

    /// <summary>
    /// Private suffix enum with 82 members: K, M, B, T, then aa–zz, Aa–Az and AA–ZZ. Declaration
    /// order sets the values, from K = 0 to ZZ = 81. Any code that converts a computed number to
    /// this enum depends on that order, and inserting or removing a member shifts every later
    /// suffix.
    /// </summary>
    private enum UnitString
    {
        K,
        M,
        B,
        T,
        aa,
        bb,
        cc,
        dd,
        ee,
        ff,
        gg,
        hh,
        ii,
        jj,
        kk,
        ll,
        mm,
        nn,
        oo,
        pp,
        qq,
        rr,
        ss,
        tt,
        uu,
        vv,
        ww,
        xx,
        yy,
        zz,
        Aa,
        Ab,
        Ac,
        Ad,
        Ae,
        Af,
        Ag,
        Ah,
        Ai,
        Aj,
        Ak,
        Al,
        Am,
        An,
        Ao,
        Ap,
        Aq,
        Ar,
        As,
        At,
        Au,
        Av,
        Aw,
        Ax,
        Ay,
        Az,
        AA,
        BB,
        CC,
        DD,
        EE,
        FF,
        GG,
        HH,
        II,
        JJ,
        KK,
        LL,
        MM,
        NN,
        OO,
        PP,
        QQ,
        RR,
        SS,
        TT,
        UU,
        VV,
        WW,
        XX,
        YY,
        ZZ
    }

    /// <summary>
    /// Makes txt fully transparent white, waits 0.5 seconds of scaled game time, then restores
    /// opaque white. Any other color set on txt is overwritten with white in both steps. A time
    /// scale of 0 keeps the text hidden.
    /// </summary>
    public IEnumerator changeText(Text txt)
    {
        txt.color = new Color32(255, 255, 255, 0);
        yield return new WaitForSeconds(0.5f);
        txt.color = new Color32(255, 255, 255, 255);
    }

    /// <summary>
    /// Adds 1E+22 to Profit and 10000 to Gem on top of the current totals; neither value is
    /// replaced.
    /// </summary>
    public void ClickCheat()
    {
        Profit += 1E+22;
        Gem += 10000;
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no stored "loginFB" flag
    /// takes the login branch. Only an exact 1 loads the current data and then calls LoadBt, in
    /// that order.
    /// </summary>
    public void loadData()
    {
        if (PlayerPrefs.GetInt("loginFB") == 1)
        {
            SaveGame.Instance.GetDataCurrent();
            SaveGame.Instance.LoadBt();
        }
        else
        {
            // FbLoginSync is set before FbLogin is called, so the flag is already in place when
            // the login starts.
            Fbcontrol.Instance.FbLoginSync = true;
            Fbcontrol.Instance.FbLogin();
        }
    }

    /// <summary>
    /// Application.OpenURL passes the fixed policy address to the platform's browser or URL
    /// handler.
    /// </summary>
    public void policy()
    {
        Application.OpenURL("https://privacy.example/policy");
    }

    /// <summary>
    /// Only activates the offline panel. Unlike GetOffline.Init, it does not refresh the profit
    /// texts or the ad buttons, so they show whatever the last Init left.
    /// </summary>
    public void showOffLine()
    {
        getOffline.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hands purchase restoring to IapControl.Instance; nothing here waits for or reads the
    /// outcome.
    /// </summary>
    public void restore()
    {
        IapControl.Instance.RestorePurchases();
    }
}
