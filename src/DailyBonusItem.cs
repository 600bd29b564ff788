/*
 * Empty component; Start and Update have no bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusItem : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
