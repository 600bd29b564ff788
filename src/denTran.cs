/*
 * Drives a light's Animator through its "type" and "idle" integer parameters. An object named
 * LightOn starts on "Click" with type 1. The static active flag is shared by every instance and
 * decides the type ActiveLight sets.
 */
using UnityEngine;

public class denTran : MonoBehaviour
{
    public Animator anim;
    public static bool active = false;

    private void Start()
    {
        if (gameObject.name == "LightOn")
        {
            anim.Play("Click");
            anim.SetInteger("type", 1);
        }
    }

    void ActiveLight()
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
        // Raises the idle counter each time this runs; at 8 or more it is reset to 0 or 1, each
        // half the time. For example 7 becomes 8, then a roll of 0 to 99 of 50 or more resets it
        // to 0.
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
