/*
 * Level-up popup run from OnEnable. It plays the "Appear" text animation, then a looping "Idle"
 * with the "Level Up 2" glow. When the glow finishes it shows the new item, adds the rewards and
 * shows the close button. closePopUp starts the cash flight, calls levelUp and hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class FarmLevelUp : MonoBehaviour
{
    public SkeletonGraphic animTextLevelUp;
    public SkeletonGraphic animVongSang;
    public Image imgNewItem;
    public Text txtNewItem;
    public Sprite[] sprNewItem;
    public string[] strNewItem;
    public GameObject imgCash;
    public GameObject btnClose;
    /// <summary>
    /// Turns true once the glow has finished; until then the Complete handler can still start the
    /// glow.
    /// </summary>
    bool open;
    int level;

    private void OnEnable()
    {
        // The level is read once when the popup opens, so the reward and closePopUp use the same
        // value.
        level = (int)GameManager.Instance.dataConfig.level;
        open = false;
        // Clears glow, cash and item images left visible from an earlier showing so they appear
        // fresh.
        if (animVongSang.gameObject.activeInHierarchy)
        {
            animVongSang.gameObject.SetActive(false);
            imgCash.SetActive(false);
            imgNewItem.gameObject.SetActive(false);
        }
        animTextLevelUp.Initialize(true);
        animTextLevelUp.AnimationState.SetAnimation(0, "Appear", false);
        animTextLevelUp.AnimationState.Complete += delegate
        {
            // The open flag stops later completions on this state, such as passes of the looping
            // Idle, from restarting the glow once the reward is shown.
            if (!open)
            {
                animTextLevelUp.AnimationState.SetAnimation(0, "Idle", true);
                animVongSang.gameObject.SetActive(true);
                animVongSang.Initialize(true);
                animVongSang.AnimationState.SetAnimation(0, "Level Up 2", false);
                animVongSang.AnimationState.Complete += delegate (Spine.TrackEntry trackEntry)
                {
                    open = true;
                    // Levels 2 to 6, 8 and 9 get their own item and a cash image; level 7 and any
                    // level from 10 upward share entry 5. This expects a level of at least 2.
                    if (level < 10 && level!= 7)
                    {
                        imgCash.SetActive(true);
                        // Subtracting 2 maps the level to an array slot: level 3 gives entry 1,
                        // and level 8 gives entry 6.
                        imgNewItem.sprite = sprNewItem[level - 2];
                        txtNewItem.text = strNewItem[level - 2];
                        imgNewItem.gameObject.SetActive(true);
                        imgNewItem.color = new Color32(255, 255, 255, 255);
                    }
                    else
                    {
                        imgCash.SetActive(false);
                        imgNewItem.sprite = sprNewItem[5];
                        txtNewItem.text = strNewItem[5];
                        imgNewItem.gameObject.SetActive(true);
                        imgNewItem.color = new Color32(255, 255, 255, 255);
                    }
                    // The 15 gems are given only when the glow finishes, and the same 15 is added
                    // to CashEarn.
                    GameManager.Instance.Gem += 15;
                    GameManager.Instance.CashEarn += 15;
                    btnClose.SetActive(true);
                };
            }
        };
    }

    public void closePopUp()
    {
        // The same level test as the reward picks the starting point of the cash flight, so it
        // leaves from whichever image was shown.
        if (level < 10 && level != 7)
        {
            GameManager.Instance.runInitCashLevelUp(imgCash.transform);
        }
        else
        {
            GameManager.Instance.runInitCashLevelUp(imgNewItem.transform);
        }
        // Alpha 0 hides the item image until the next level-up sets it back to full opacity.
        imgNewItem.color = new Color32(255, 255, 255, 0);
        btnClose.SetActive(false);
        GameManager.Instance.levelUp();
        this.gameObject.SetActive(false);
    }

}
