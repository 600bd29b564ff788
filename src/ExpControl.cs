/*
 * Shows the player level and an experience bar; the two Change overloads differ only in whether
 * the level text is rewritten.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpControl : MonoBehaviour
{
    public Text lvTxt;
    public Image bar;

    public void Change(double lv, float value)
    {
        lvTxt.text = lv + "";
        // Image.fillAmount is clamped to 0..1, so value is the fraction of the bar to fill.
        bar.fillAmount = value;
    }

    public void Change(float value)
    {        
        bar.fillAmount = value;
    }
}
