/*
 * Plays the game's sound effects and music through AudioSources and clip arrays assigned in the
 * inspector. Most methods pick a clip, often at random from an array, put it on a source and play
 * it. Background music uses BgSourceArray slots 0 and 1 plus bgSource: OpenHarvest and OpenParty
 * stop both slots before playing bgSource, and CloseBg restarts slot 0 and stops bgSource, so
 * these calls pair up. Several methods share one source, so a new call cuts off what that source
 * was playing. ChangeSound and ChangeMusic set volume for two separate groups of sources.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour
{
    /// <summary>
    /// Effect and music sources; splotSource, shopItemSource, buttonSource and bgSource are each
    /// reused by more than one method.
    /// </summary>
    public AudioSource buttonSource, discoverOnSource, expSource, otoSource, goldreachSource, UpgradeSource, splotSource, shopItemSource, bgSource, PartyPopUpSource, RainPopUpSource, playerUpSource,
        openPiceSource, pieceReward, misionSource, houseSource, treeSource, bunhinSource, audioSpin;
    /// <summary>
    /// Slot 0 carries the in-game background track and slot 1 the start-screen track; both must be
    /// assigned before the Open and Close methods run.
    /// </summary>
    public AudioSource[] BgSourceArray;
    /// <summary>
    /// The collect arrays from arrotCollect to duckCollect are chosen by Collected's index 0 to 24
    /// in this declared order; buttonClip keeps its last entry for the back button.
    /// </summary>
    public AudioClip[] arrotCollect, cadisCollect, coffeCollect, peanutCollect, raspbariCollect, beanCollect, snowmenCollect, cuperCollet, turtleCollect,
        wormCollect, sheepCollect, bunnyCollect, chickenCollect, fishCollect, giraffeCollect, hoursesCollect, monkeyCollect, parrotCollect, pigCollect,
        cowCollect, dinoCollect, dogCollect, donkeyCollect, dragonCollect, duckCollect, buttonClip, expCollect, discolverClip, otoClip, goldReachClip, splotCollectClip,
        splotHarvestClip, seedUpgradeClip, goldUpgradeClip, pieceRewardClip, bgClip, startClip, harvestClip, highClip, treClip, bunhinClip, audioSpinArray;
    public AudioClip splotUblock, coinInit, click;

    public void OpenBgGame()
    {
        // Random.Range with int bounds excludes the upper bound, so any clip from 0 to Length - 1
        // can be picked; an empty array fails on the index.
        BgSourceArray[0].clip = bgClip[Random.Range(0, bgClip.Length)];
        BgSourceArray[0].Play();
    }

    public void OpenAudioSpin()
    {
        // The guard stops repeated calls from restarting a spin clip that is already playing; it
        // keeps going until CloseAudioSpin.
        if (!audioSpin.isPlaying)
        {
            audioSpin.clip = audioSpinArray[Random.Range(0, audioSpinArray.Length)];
            audioSpin.Play();
        }
    }

    public void CloseAudioSpin()
    {
        audioSpin.Stop();
    }

    public void Tree()
    {
        treeSource.clip = treClip[Random.Range(0, treClip.Length)];
        treeSource.Play();
    }

    public void Bunhin()
    {
        bunhinSource.clip = bunhinClip[Random.Range(0, bunhinClip.Length)];
        bunhinSource.Play();
    }

    public void OpenBgStart()
    {
        BgSourceArray[1].clip = startClip[Random.Range(0, startClip.Length)];
        BgSourceArray[1].Play();
    }

    public void OpenButtonNormal()
    {
        // Passing Length - 1 as the exclusive bound leaves the last clip out. For example, with 4
        // clips normal presses pick from 0 to 2 and OpenButtonBack plays clip 3.
        buttonSource.clip = buttonClip[Random.Range(0, buttonClip.Length - 1)];
        buttonSource.Play();
    }

    public void CollectEcp()
    {
        expSource.clip = expCollect[Random.Range(0, expCollect.Length)];
        expSource.Play();
    }

    public void OpenButtonBack()
    {
        buttonSource.clip = buttonClip[buttonClip.Length - 1];
        buttonSource.Play();
    }

    public void Discover(int index)
    {
        // The index is not range-checked, so the caller must pass a valid position in
        // discolverClip.
        discoverOnSource.clip = discolverClip[index];
        discoverOnSource.Play();
    }

    public void Oto(int index)
    {
        otoSource.clip = otoClip[index];
        otoSource.Play();
    }

    public void GoldReach(int index)
    {
        goldreachSource.clip = goldReachClip[index];
        goldreachSource.Play();
    }

    public void UpGrade()
    {
        // No clip is chosen here; UpgradeSource plays whatever clip it already holds.
        UpgradeSource.Play();
    }

    public void SplotCollect()
    {
        // Collect, harvest and unlock all share splotSource, so each one interrupts the others.
        splotSource.clip = splotCollectClip[Random.Range(0, splotCollectClip.Length)];
        splotSource.Play();
    }

    public void SplotHarvest()
    {
        splotSource.clip = splotHarvestClip[Random.Range(0, splotHarvestClip.Length)];
        splotSource.Play();
    }

    public void SplotUnlock()
    {
        splotSource.clip = splotUblock;
        splotSource.Play();
    }

    public void BuySeed()
    {
        // BuySeed and BuyGold share shopItemSource, so a quick second purchase cuts off the first
        // sound.
        shopItemSource.clip = seedUpgradeClip[Random.Range(0, seedUpgradeClip.Length)];
        shopItemSource.Play();
    }

    public void BuyGold()
    {
        shopItemSource.clip = goldUpgradeClip[Random.Range(0, goldUpgradeClip.Length)];
        shopItemSource.Play();
    }


    public void OpenHarvest()
    {
        bgSource.clip = harvestClip[Random.Range(0, harvestClip.Length)];
        // Both background slots are stopped so only the harvest track can be heard; CloseBg later
        // brings back slot 0 but not the start track in slot 1.
        if (BgSourceArray[1].isPlaying)
        {
            BgSourceArray[1].Stop();
        }
        if (BgSourceArray[0].isPlaying)
        {
            BgSourceArray[0].Stop();
        }
        bgSource.Play();
    }

    public void OpenParty()
    {
        bgSource.clip = highClip[Random.Range(0, highClip.Length)];
        if (BgSourceArray[1].isPlaying)
        {
            BgSourceArray[1].Stop();
        }
        if (BgSourceArray[0].isPlaying)
        {
            BgSourceArray[0].Stop();
        }
        bgSource.Play();
    }

    public void CloseBg()
    {
        // Play restarts slot 0 from the beginning with the clip it still holds from OpenBgGame.
        BgSourceArray[0].Play();
        bgSource.Stop();
    }


    public void OpenPopupRain()
    {
        RainPopUpSource.Play();
    }

    public void OpenPopUpParty()
    {
        PartyPopUpSource.Play();
    }

    public void CoinInit(AudioSource audi)
    {
        // The caller supplies the source, so each coin object plays through its own AudioSource
        // and not through a shared one.
        audi.clip = coinInit;
        audi.Play();
    }

    public void OpenPiece(int index)
    {
        pieceReward.clip = pieceRewardClip[index];
        pieceReward.Play();
    }

    public void Collected(AudioSource audi, int index)
    {
        // The index picks one product's collect clip set, and a random clip from that set goes on
        // the caller's source. For example, index 3 plays one of the peanutCollect clips. An index
        // outside 0 to 24 matches no case, so nothing plays and audi keeps its clip.
        switch (index)
        {
            case 0:
                audi.clip = arrotCollect[Random.Range(0, arrotCollect.Length)];
                audi.Play();
                break;
            case 1:
                audi.clip = cadisCollect[Random.Range(0, cadisCollect.Length)];
                audi.Play();
                break;
            case 2:
                audi.clip = coffeCollect[Random.Range(0, coffeCollect.Length)];
                audi.Play();
                break;
            case 3:
                audi.clip = peanutCollect[Random.Range(0, peanutCollect.Length)];
                audi.Play();
                break;
            case 4:
                audi.clip = raspbariCollect[Random.Range(0, raspbariCollect.Length)];
                audi.Play();
                break;
            case 5:
                audi.clip = beanCollect[Random.Range(0, beanCollect.Length)];
                audi.Play();
                break;
            case 6:
                audi.clip = snowmenCollect[Random.Range(0, snowmenCollect.Length)];
                audi.Play();
                break;
            case 7:
                audi.clip = cuperCollet[Random.Range(0, cuperCollet.Length)];
                audi.Play();
                break;
            case 8:
                audi.clip = turtleCollect[Random.Range(0, turtleCollect.Length)];
                audi.Play();
                break;
            case 9:
                audi.clip = wormCollect[Random.Range(0, wormCollect.Length)];
                audi.Play();
                break;
            case 10:
                audi.clip = sheepCollect[Random.Range(0, sheepCollect.Length)];
                audi.Play();
                break;
            case 11:
                audi.clip = bunnyCollect[Random.Range(0, bunnyCollect.Length)];
                audi.Play();
                break;
            case 12:
                audi.clip = chickenCollect[Random.Range(0, chickenCollect.Length)];
                audi.Play();
                break;
            case 13:
                audi.clip = fishCollect[Random.Range(0, fishCollect.Length)];
                audi.Play();
                break;
            case 14:
                audi.clip = giraffeCollect[Random.Range(0, giraffeCollect.Length)];
                audi.Play();
                break;
            case 15:
                audi.clip = hoursesCollect[Random.Range(0, hoursesCollect.Length)];
                audi.Play();
                break;
            case 16:
                audi.clip = monkeyCollect[Random.Range(0, monkeyCollect.Length)];
                audi.Play();
                break;
            case 17:
                audi.clip = parrotCollect[Random.Range(0, parrotCollect.Length)];
                audi.Play();
                break;
            case 18:
                audi.clip = pigCollect[Random.Range(0, pigCollect.Length)];
                audi.Play();
                break;
            case 19:
                audi.clip = cowCollect[Random.Range(0, cowCollect.Length)];
                audi.Play();
                break;
            case 20:
                audi.clip = dinoCollect[Random.Range(0, dinoCollect.Length)];
                audi.Play();
                break;
            case 21:
                audi.clip = dogCollect[Random.Range(0, dogCollect.Length)];
                audi.Play();
                break;
            case 22:
                audi.clip = donkeyCollect[Random.Range(0, donkeyCollect.Length)];
                audi.Play();
                break;
            case 23:
                audi.clip = dragonCollect[Random.Range(0, dragonCollect.Length)];
                audi.Play();
                break;
            case 24:
                audi.clip = duckCollect[Random.Range(0, duckCollect.Length)];
                audi.Play();
                break;
        }
    }

    public void ChangeSound(float value)
    {
        buttonSource.volume = value;
        discoverOnSource.volume = value;
        expSource.volume = value;
        otoSource.volume = value;
        goldreachSource.volume = value;
        UpgradeSource.volume = value;
        splotSource.volume = value;
        shopItemSource.volume = value;
        PartyPopUpSource.volume = value;
        RainPopUpSource.volume = value;
        playerUpSource.volume = value;
        openPiceSource.volume = value;
        pieceReward.volume = value;
        misionSource.volume = value;
        houseSource.volume = value;
        treeSource.volume = value;
        bunhinSource.volume = value;
        // GameManager.Instance and its productControl array must exist; each product's own source
        // follows the effects volume too.
        for (int a = 0; a < GameManager.Instance.productControl.Length; a++)
        {
            GameManager.Instance.productControl[a].audi.volume = value;
        }
    }

    public void ChangeMusic(float value)
    {
        // Music volume covers bgSource, the spin source and every background slot, none of which
        // ChangeSound touches.
        bgSource.volume = value;
        audioSpin.volume = value;
        for (int a = 0; a < BgSourceArray.Length; a++)
        {
            BgSourceArray[a].volume = value;
        }
    }
}
