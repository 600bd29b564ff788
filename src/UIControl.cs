using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds scene references to the main UI, the HUD, the tutorial guide and the panels.
/// </summary>
public class UIControl : MonoBehaviour
{
    public GameObject obj, gameplayObj, btnBox, btnUpgrade, btndailyBonus, btnRank, btnShopItem, uiGem, uiProfitPerSecond, uiSeed, handMoveObj;
    public GameObject shopPanel, boxPanel, upgradePanel, thieuGemPanel, salePanel, dailyBonusPanel;
    public Animator coinAnim, expAnim, animNVTut;
    public Text txtNvTut;
    public ButtonTur buttonTur;
    public Sprite[] btShopSpr, sprIconItmeShop, sprFrameItemShop;
}
