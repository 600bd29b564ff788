/*
 * Pooled flying box. Init takes the box out of GameManager.boxFlyList, the list of free boxes, and
 * places it; Finish flies it to the box button and puts it back in the list when the flight ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoxFly : MonoBehaviour
{
    public void Init(Vector3 position)
    {
        gameObject.SetActive(true);
        transform.localScale = Vector3.one;
        // Removing the box while it is in use keeps it from being handed out a second time.
        if (GameManager.Instance.boxFlyList.Contains(this))
        {
            GameManager.Instance.boxFlyList.Remove(this);
        }
        transform.position = position;
    }

    public void Finish()
    {
        // The scale and move tweens run together; the shrink ends at 0.8 s, just before the 1 s
        // flight lands.
        LeanTween.scale(gameObject, new Vector3(0.3f, 0.3f, 0.3f), 0.8f);
        LeanTween.move(gameObject, GameManager.Instance.uIControl.btnBox.transform.position, 1f).
            setEase(LeanTweenType.easeInQuad).setOnComplete(() =>
            {
                gameObject.SetActive(false);
                GameManager.Instance.boxFlyList.Add(this);
            });
    }

}
