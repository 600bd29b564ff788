/*
 * Holds inspector references to background decoration objects and their buttons; it has no
 * behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGingame : MonoBehaviour
{
    public GameObject background, bg_dieuhoa, bg_den, bg_xe, bg_hangrao, bg_tivi, bg_sofa, bg_ban, bg_chuongcho, bg_thungrac, bg_maybom, bg_MayXeng;
    public GameObject btn_MayBom, btn_tivi, btn_ban, btn_ghe, btn_car, btn_chuongcho, btn_hangrao, btn_tuong, btn_den, btn_dieuhoa, btn_mayxeng;

}
