/*
 * Tutorial button overlay: Init moves the button and its background onto a target transform and
 * stores a callback; a click hides the overlay and runs the callback.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonTur : MonoBehaviour
{
    System.Action clickAction;
    public Transform trsi, bg;
    public void Init(Transform trs, System.Action action)
    {
        clickAction = action;
        trsi.position = trs.position;
        bg.position = trs.position;
        gameObject.SetActive(true);
    }

    public void ClickButton()
    {
        gameObject.SetActive(false);
        // The overlay is hidden before the callback runs; clicking before Init leaves clickAction
        // null and the call throws.
        clickAction();
    }
}
