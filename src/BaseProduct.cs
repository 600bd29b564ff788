/*
 * Asset data for one product: ids and name, the ground it belongs to, cooldown settings, upgrade
 * effect and object prefabs, ground sprites, value and profit tables, and its Spine skeleton data.
 */
using UnityEngine;
using Spine.Unity;

[CreateAssetMenu]
public class BaseProduct : ScriptableObject
{

    public string idProduct;
    public string nameProduct;
    /// <summary>
    /// ChoseProductControl.Init matches this value against its index argument to decide which
    /// products a ground offers.
    /// </summary>
    public int indexGround;
    public int qualityItem;
    public int[] levelDecreaseCoolDown;
    public float firstTimeCoolDown;
    public GameObject fxUpgrade;
    public GameObject Obj;
    public Sprite defaultGroundSpr;
    public Sprite iconGroundSpr;
    public Sprite GroundSpr;
    public double baseValue1;
    public double[] baseValue2;
    public double[] baseProfit;
    public SkeletonDataAsset skeData;
    public int indexCollect;

}
