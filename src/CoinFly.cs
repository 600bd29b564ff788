/*
 * Pooled coin: Init takes it out of coinFlyList, flies it to the coin counter in 1 s, then hides
 * it, puts it back in the list and plays that counter's "scalenhe" animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoinFly : MonoBehaviour
{

    public void Init(Vector3 position)
    {
        gameObject.SetActive(true);
        if (GameManager.Instance.coinFlyList.Contains(this))
        {
            GameManager.Instance.coinFlyList.Remove(this);
        }
        transform.position = position;
        LeanTween.move(gameObject, GameManager.Instance.uIControl.coinAnim.transform.position, 1f).
            setEase(LeanTweenType.easeInQuad).setOnComplete(() =>
            {
                gameObject.SetActive(false);
                GameManager.Instance.coinFlyList.Add(this);
                GameManager.Instance.uIControl.coinAnim.Play("scalenhe");
            });
    }

}
