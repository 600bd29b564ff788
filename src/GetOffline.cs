/*
 * Runs the offline-earnings panel. Init shows the earned amount and its double, then picks one
 * button state: doubleAds when an ad is ready and the reward is not yet doubled, collect once it
 * is, otherwise adsLoad. Update switches adsLoad to doubleAds as soon as an ad becomes ready.
 * EndAds records the doubling, and Close hides the panel and resumes gameplay through
 * GameManager.Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetOffline : MonoBehaviour
{
    public Text txtProfit;
    public Text txtProfitx2;

    public GameObject adsLoad, doubleAds,collect;
    /// <summary>
    /// Only EndAds sets this and nothing here clears it. Once the reward is doubled, every later
    /// Init shows collect instead of offering the ad again.
    /// </summary>
    private bool isdouble;

    public void Init(double pr)
    {
        GameManager.Instance.ChangeActiveAnimationProduct(false);
        gameObject.SetActive(true);
        txtProfit.text = GameManager.Instance.GetTextUnit(pr);
        // For pr = 500, the second text shows GetTextUnit(1000).
        txtProfitx2.text = GameManager.Instance.GetTextUnit(pr * 2);
        
        if (AdsControl.Instance.IsReady() && !isdouble)
        {
            doubleAds.SetActive(true);
            adsLoad.SetActive(false);
            collect.SetActive(false);
        }
        else
        {
            doubleAds.SetActive(false);
            if (isdouble)
            {
                adsLoad.SetActive(false);
                collect.SetActive(true);
            }
            else
            {
                adsLoad.SetActive(true);
                collect.SetActive(false);
            }
        }


        GameManager.Instance.audioControl.Discover(0);
    }

    private void Update()
    {
        if (adsLoad.activeInHierarchy && !isdouble && AdsControl.Instance.IsReady())
        {
            doubleAds.SetActive(true);
            adsLoad.SetActive(false);
            collect.SetActive(false);
        }
    }

    public void EndAds(double dble)
    {
        isdouble = true;
        doubleAds.SetActive(false);
        adsLoad.SetActive(false);
        collect.SetActive(true);
        // txtProfit now shows the amount passed in; txtProfitx2 keeps its old text.
        txtProfit.text = GameManager.Instance.GetTextUnit(dble);
    }

    public void Close()
    {
        gameObject.SetActive(false);
        if (GameManager.Instance.dataConfig.x5Offline)
        {
            GameManager.Instance.Drone.gameObject.SetActive(true);
        }
        
        GameManager.Instance.audioControl.OpenButtonBack();
        GameManager.Instance.ChangeActiveAnimationProduct(true);
        GameManager.Instance.uIControl.gameplayObj.SetActive(true);
        GameManager.Instance.uIControl.obj.SetActive(true);
        // && short-circuits, so CallSale is not called at level 6 or below. CloseGetOffLine runs
        // only when CallSale(true) returns false.
        if (GameManager.Instance.dataConfig.level>6 && !GameManager.Instance.CallSale(true))
        {
            GameManager.Instance.CloseGetOffLine();
        }

        if (GameManager.Instance.dataConfig.questTutorial.indexQuest == 1)
        {
            GameManager.Instance.uIControl.btnUpgrade.SetActive(true);
            // The pointer's first child is mirrored (x scale -1) for the upgrade button. The
            // callback sets it back to Vector3.one so later prompts are not left mirrored.
            GameManager.Instance.uIControl.buttonTur.transform.GetChild(0).transform.localScale = new Vector3(-1,1,1);
            GameManager.Instance.uIControl.buttonTur.Init(GameManager.Instance.uIControl.btnUpgrade.transform,()=>
                {
                    GameManager.Instance.uIControl.buttonTur.transform.GetChild(0).transform.localScale = Vector3.one;
                    GameManager.Instance.UpGradeButton();
                }
            );
        }
    }
}
