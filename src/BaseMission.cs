/*
 * Asset data for one mission: id, icon, a Count value, description text, and gem and exp rewards.
 */
using UnityEngine;

[CreateAssetMenu]
public class BaseMission : ScriptableObject
{
    public int id;
    public Sprite spr;

    public double Count;
    public string TxtDes;

    public int gem, exp;
}
