/*
 * Drives an air conditioner's Animator. The static active flag is shared by every instance and is
 * set in Start from GameManager.timeCountCloud: true when more than zero seconds remain. Every
 * instance's Start overwrites the flag. maybomChay and EndAppear read active to choose the playing
 * state or type 0 or 1.
 */
using UnityEngine;

public class dieuhoa : MonoBehaviour
{
    public Animator anim;
    public static bool active = false;

    void maybomChay()
    {        
        if(active)
        {
            // Restarts "Hoat dong" from time 0 on layer 0; nothing plays while active is false.
            anim.Play("Hoat dong", 0, 0);
        }
    }

    private void Start()
    {
        if (gameObject.name == "DieuHoaShop")
        {          
            // The shop copy is forced to type 1 whatever the flag says.
            anim.SetInteger("type", 1);
        }
        if (GameManager.Instance.timeCountCloud.TotalSeconds > 0)
        {
            active = true;
        }
        else
        {
            active = false;
        }
    }
    void EndAppear()
    {
        if(active)
        {
            anim.SetInteger("type", 0);
        }
        else
        {
            anim.SetInteger("type", 1);
        }
    }

    void changeAnim()
    {
        // Same idle cycle as denTran: the counter climbs to 8, then is reset at random to 0 or 1.
        anim.SetInteger("idle", anim.GetInteger("idle") + 1);
        if (anim.GetInteger("idle") >= 8)
        {
            int a = Random.Range(0, 100);
            if (a >= 50)
            {
                anim.SetInteger("idle", 0);
            }
            else
            {
                anim.SetInteger("idle", 1);
            }
        }
    }
}
