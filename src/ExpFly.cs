/*
 * Pooled experience orb: Init takes it out of expFlyList, flies it to the exp display in 1 s, then
 * hides it, puts it back in the list and plays the "scalenhe" animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExpFly : MonoBehaviour
{

    public void Init(Vector3 position)
    {
        gameObject.SetActive(true);
        if (GameManager.Instance.expFlyList.Contains(this))
        {
            GameManager.Instance.expFlyList.Remove(this);
        }
        transform.position = position;
        LeanTween.move(gameObject, GameManager.Instance.uIControl.expAnim.transform.position, 1f).
            setEase(LeanTweenType.easeInQuad).setOnComplete(() =>
            {
                gameObject.SetActive(false);
                GameManager.Instance.expFlyList.Add(this);
                GameManager.Instance.uIControl.expAnim.Play("scalenhe");
            });
    }

}
