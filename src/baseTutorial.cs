/*
 * Asset data for one tutorial step: id, a Count value, description text, and coin, exp and cash
 * rewards.
 */
using UnityEngine;

[CreateAssetMenu]
public class baseTutorial : ScriptableObject
{
    public int id;

    public double Count;
    public string TxtDes;

    public int coin, exp, cash;
}
