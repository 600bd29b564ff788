/*
 * Drives a clickable prop's Animator and sound. OnClick sets "click" to 0 and plays audi; EndClick
 * sets it back to 1. changeAnim and changeAnimTuong cycle the "change" parameter, and EatMeo
 * sometimes plays "Eat".
 */
using UnityEngine;

public class dogController : MonoBehaviour
{
    public Animator anim;
    public AudioSource audi;

    private void Start()
    {
        if (gameObject.name == "carShop")
        {
            anim.Play("Run", 0, 0);
        }
    }
    void EndClick()
    {
        anim.SetInteger("click", 1);
    }

    public void OnClick()
    {
        // Clicks are ignored when the Animator's object is inactive or when this object is named
        // chicken; audi may be left unassigned.
        if (anim.gameObject.activeInHierarchy && gameObject.name != "chicken")
        {
            anim.SetInteger("click", 0);
            if (audi != null)
            {
                audi.Play();
            }
        }
    }

    void changeAnim()
    {
        anim.SetInteger("change", anim.GetInteger("change") + 1);
        // At 8 or more the counter is reset to 0 or 1, each half the time, so idle variants return
        // after several steps.
        if (anim.GetInteger("change") >= 8)
        {
            int a = Random.Range(0, 100);
            if (a >= 50)
            {
                anim.SetInteger("change", 0);
            }
            else
            {
                anim.SetInteger("change", 1);
            }
        }
    }

    void changeAnimTuong()
    {
        anim.SetInteger("change", anim.GetInteger("change") + 1);
        // With a threshold of 2 the reset comes almost every call: from 1 the counter reaches 2
        // and is rolled back to 0 or 1.
        if (anim.GetInteger("change") >= 2)
        {
            int a = Random.Range(0, 100);
            if (a >= 50)
            {
                anim.SetInteger("change", 0);
            }
            else
            {
                anim.SetInteger("change", 1);
            }
        }
    }

    void EatMeo()
    {
        int a = Random.Range(0, 100);
        // Random.Range(0, 100) gives 0 to 99, so values 0 to 29 play "Eat" on 30 of 100 calls.
        if (a < 30)
        {
            anim.Play("Eat", 0, 0);
        }
    }
}
