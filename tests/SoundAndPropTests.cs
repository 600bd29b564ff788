/*
 * Plays AudioControl's players and drives the scene props by name, checking which clip each
 * AudioSource holds, whether it plays, and how the props' Animators react. Sound checks read the
 * captured output, where each play is logged as "sound: object/source plays clip", or they read a
 * source's clip, isPlaying and volume. Prop tests find objects in Engine.objects by name and drive
 * them with SendMessage, as animation events would, then read the Animator state and integer
 * parameters. dieuhoa.active and denTran.active are static flags set by startup or by the test
 * itself.
 */
using System;
using UnityEngine;
using Xunit;

public class SoundAndPropTests
{
    [Fact]
    public void EachPlayerPlaysAClipOfItsOwnArrayOnItsOwnSource()
    {
        GameManager gameManager = Game.Start();
        AudioControl audio = gameManager.audioControl;

        string output = Game.Output(() =>
        {
            audio.OpenBgStart();
            audio.Tree();
            audio.Bunhin();
            audio.CollectEcp();
            audio.Discover(1);
            audio.Oto(2);
            audio.GoldReach(3);
            audio.UpGrade();
            audio.SplotCollect();
            audio.SplotHarvest();
            audio.SplotUnlock();
            audio.OpenPopupRain();
            audio.OpenPopUpParty();
            audio.CoinInit(gameManager.productControl[0].audi);
            audio.OpenPiece(1);
            audio.OpenButtonBack();
        });
        // The number passed to Discover, Oto, GoldReach and OpenPiece picks the clip index, so
        // Discover(1) plays discolverClip1. CoinInit plays on the plot source passed in rather
        // than on an AudioControl source.
        foreach (string played in new[]
        {
            "AudioControl/BgSourceArray1 plays startClip", "AudioControl/treeSource plays treClip",
            "AudioControl/bunhinSource plays bunhinClip", "AudioControl/expSource plays expCollect",
            "AudioControl/discoverOnSource plays discolverClip1", "AudioControl/otoSource plays otoClip2",
            "AudioControl/goldreachSource plays goldReachClip3", "AudioControl/UpgradeSource plays UpgradeSourceClip",
            "AudioControl/splotSource plays splotCollectClip", "AudioControl/splotSource plays splotHarvestClip",
            "AudioControl/splotSource plays splotUblock", "AudioControl/RainPopUpSource plays RainPopUpSourceClip",
            "AudioControl/PartyPopUpSource plays PartyPopUpSourceClip", "productControl0/audi plays coinInit",
            "AudioControl/pieceReward plays pieceRewardClip1", "AudioControl/buttonSource plays buttonClip3"
        })
        {
            Assert.Contains("sound: " + played, output);
        }
    }

    [Fact]
    public void ButtonSoundsKeepTheLastClipForBackAndTheSpinIsNotRestarted()
    {
        AudioControl audio = Game.Start().audioControl;
        // Across 100 random picks, the normal button sound never lands on buttonClip[3], which
        // OpenButtonBack plays.
        for (int i = 0; i < 100; i++)
        {
            audio.OpenButtonNormal();
            Assert.NotSame(audio.buttonClip[3], audio.buttonSource.clip);
        }

        string output = Game.Output(() =>
        {
            for (int i = 0; i < 20; i++)
            {
                audio.OpenAudioSpin();
            }
        });
        // Splitting on the phrase gives two parts, so twenty calls in a row start the spin sound
        // only once; after a second of scene time, a new call starts it again.
        Assert.Equal(2, output.Split("audioSpin plays").Length);
        Scene.Wait(1);
        Assert.Contains("audioSpin plays", Game.Output(() => audio.OpenAudioSpin()));
        audio.CloseAudioSpin();
        Assert.False(audio.audioSpin.isPlaying);
    }

    [Fact]
    public void HarvestAndPartyMusicStopBothSlotsAndCloseBgResumesSlotZero()
    {
        AudioControl audio = Game.Start().audioControl;
        audio.OpenBgStart();
        audio.OpenHarvest();
        Assert.False(audio.BgSourceArray[0].isPlaying);
        Assert.False(audio.BgSourceArray[1].isPlaying);
        Assert.Contains(audio.bgSource.clip, audio.harvestClip);

        // Harvest music stops both background slots and plays one of harvestClip on bgSource.
        // CloseBg then stops bgSource and restarts only slot 0, even though OpenBgStart had played
        // on slot 1.
        audio.CloseBg();
        Assert.True(audio.BgSourceArray[0].isPlaying);
        Assert.False(audio.BgSourceArray[1].isPlaying);
        Assert.False(audio.bgSource.isPlaying);

        audio.OpenBgStart();
        audio.OpenParty();
        Assert.False(audio.BgSourceArray[0].isPlaying);
        Assert.False(audio.BgSourceArray[1].isPlaying);
        Assert.Contains(audio.bgSource.clip, audio.highClip);
    }

    [Fact]
    public void CollectedPlaysTheProductsSetAndNothingPastTwentyFour()
    {
        GameManager gameManager = Game.Start();
        AudioControl audio = gameManager.audioControl;
        AudioSource plot = gameManager.productControl[1].audi;

        // Index 0 picks from arrotCollect and 24 from duckCollect. Index 25 is past the sets, so
        // the plot keeps the duck clip and, having been stopped just before, stays silent.
        audio.Collected(plot, 0);
        Assert.Contains(plot.clip, audio.arrotCollect);
        audio.Collected(plot, 24);
        Assert.Contains(plot.clip, audio.duckCollect);
        plot.Stop();
        audio.Collected(plot, 25);
        Assert.Contains(plot.clip, audio.duckCollect);
        Assert.False(plot.isPlaying);
    }

    [Fact]
    public void ChangeSoundSetsTheEffectsAndPlotsAndChangeMusicTheMusic()
    {
        GameManager gameManager = Game.Start();
        AudioControl audio = gameManager.audioControl;

        // ChangeSound sets the effect sources and the plot sources but leaves bgSource, the
        // background slots and audioSpin at 1; ChangeMusic then moves only the music sources.
        audio.ChangeSound(0.5f);
        Assert.Equal(0.5f, audio.buttonSource.volume);
        Assert.Equal(0.5f, audio.bunhinSource.volume);
        Assert.Equal(0.5f, gameManager.productControl[1].audi.volume);
        Assert.Equal(1, audio.bgSource.volume);
        Assert.Equal(1, audio.BgSourceArray[0].volume);
        Assert.Equal(1, audio.audioSpin.volume);

        audio.ChangeMusic(0.2f);
        Assert.Equal(0.2f, audio.bgSource.volume);
        Assert.Equal(0.2f, audio.BgSourceArray[1].volume);
        Assert.Equal(0.5f, audio.buttonSource.volume);
    }

    /// <summary>
    /// Finds the scene object with the given name and returns its component of type T.
    /// </summary>
    static T Prop<T>(string name) where T : Component
    {
        return Engine.objects.Find(go => go.name == name).GetComponent<T>();
    }

    [Fact]
    public void PropsStartInTheirStatesAndAnswerClicksAndAnimationEvents()
    {
        // Level 7 with five minutes of cloud time leaves dieuhoa.active true; the next test shows
        // it false without the cloud time.
        Game.Start(g =>
        {
            g.dataConfig.level = 7;
            g.timeCountCloud = TimeSpan.FromMinutes(5);
        });
        Animator light = Prop<denTran>("LightOn").anim;
        dieuhoa airConditioner = Prop<dieuhoa>("DieuHoaShop");
        dogController dog = Prop<dogController>("dog");
        Assert.Equal("Click", light.state);
        Assert.Equal(1, light.GetInteger("type"));
        Assert.Equal(1, airConditioner.anim.GetInteger("type"));
        Assert.Equal("Run", Prop<dogController>("carShop").anim.state);

        Assert.True(dieuhoa.active);
        // While dieuhoa.active is set, maybomChay starts the Hoat dong state and EndAppear sets
        // type to 0.
        airConditioner.gameObject.SendMessage("maybomChay");
        Assert.Equal("Hoat dong", airConditioner.anim.state);
        airConditioner.gameObject.SendMessage("EndAppear");
        Assert.Equal(0, airConditioner.anim.GetInteger("type"));
        // ActiveLight maps denTran.active to type: true gives 0 and false gives 1.
        denTran.active = true;
        light.transform.parent.gameObject.SendMessage("ActiveLight");
        Assert.Equal(0, light.GetInteger("type"));
        denTran.active = false;
        light.transform.parent.gameObject.SendMessage("ActiveLight");
        Assert.Equal(1, light.GetInteger("type"));

        // Clicking the dog sets click to 0 and plays its clip, and EndClick sets click back to 1.
        // The chicken uses dogController too, but its click plays no sound and leaves the state
        // null.
        string output = Game.Output(() => dog.OnClick());
        Assert.Equal(0, dog.anim.GetInteger("click"));
        Assert.Contains("sound: dog/audi plays audiClip", output);
        dog.gameObject.SendMessage("EndClick");
        Assert.Equal(1, dog.anim.GetInteger("click"));
        dogController chicken = Prop<dogController>("chicken");
        Assert.Empty(Game.Output(() => chicken.OnClick()));
        Assert.Equal(0, chicken.anim.GetInteger("click"));
        Assert.Null(chicken.anim.state);
    }

    [Fact]
    public void WithoutCloudTimeTheAirConditionerStaysOff()
    {
        Game.Start(g => g.dataConfig.level = 7);
        dieuhoa airConditioner = Prop<dieuhoa>("DieuHoaShop");

        // Without cloud time the flag is false, so maybomChay starts nothing and EndAppear leaves
        // type at 1.
        Assert.False(dieuhoa.active);
        airConditioner.gameObject.SendMessage("maybomChay");
        Assert.Null(airConditioner.anim.state);
        airConditioner.gameObject.SendMessage("EndAppear");
        Assert.Equal(1, airConditioner.anim.GetInteger("type"));
    }

    [Fact]
    public void IdleCountersGoBackToZeroOrOneAfterTheirRounds()
    {
        Game.Start(g => g.dataConfig.level = 7);
        // Each call adds one to the counter until the last round wraps it to 0 or 1. For example,
        // changeAnim counts 1 to 7 and wraps on the eighth call, while changeAnimTuong counts 1
        // and wraps on the second.
        foreach ((string prop, string method, string counter, int rounds) in new[]
        {
            ("LightOn", "changeAnim", "idle", 8), ("DieuHoaShop", "changeAnim", "idle", 8), ("dog", "changeAnim", "change", 8),
            ("carShop", "changeAnimTuong", "change", 2)
        })
        {
            GameObject go = Engine.objects.Find(o => o.name == prop);
            // The Animator sits on the first child, not on the object that receives the message.
            Animator anim = go.transform.GetChild(0).gameObject.GetComponent<Animator>();
            for (int i = 1; i < rounds; i++)
            {
                go.SendMessage(method);
                Assert.Equal(i, anim.GetInteger(counter));
            }
            go.SendMessage(method);
            Assert.InRange(anim.GetInteger(counter), 0, 1);
        }

        dogController dog = Prop<dogController>("dog");
        // However many times EatMeo is sent, the dog ends in the Eat state.
        for (int i = 0; i < 100; i++)
        {
            dog.gameObject.SendMessage("EatMeo");
        }
        Assert.Equal("Eat", dog.anim.state);
    }
}
