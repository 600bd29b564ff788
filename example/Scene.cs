/*
 * Builds the game's scene in code and drives it. Build makes each root object with its component,
 * sets arrays and data assets, then lets Fill give every still-null engine field a named child or
 * blank asset and link fields to scene components, and finally reparents and hides objects. The
 * steps after Fill use objects Fill creates, so Fill must follow every Add and precede them. Load
 * must follow Build, and Wait advances the loaded scene in 0.1 s frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene as the Unity editor would hold it: the objects, their wiring, the data
/// assets in their plainest form and blank placeholder art.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The engine types Fill creates from nothing; a field or array element of any other type is
    /// only linked or left null.
    /// </summary>
    static readonly Type[] made =
    {
        typeof(GameObject), typeof(Transform), typeof(Text), typeof(Image), typeof(Button), typeof(Animator),
        typeof(AudioSource), typeof(SkeletonGraphic), typeof(Sprite), typeof(AudioClip)
    };

    public static GameManager Build()
    {
        Engine.Clear();
        GameManager gameManager = Add<GameManager>("GameManager");
        Add<AudioControl>("AudioControl");
        UIControl ui = Add<UIControl>("UIControl");
        BGingame bg = Add<BGingame>("BGingame");
        ButtonTur buttonTur = Add<ButtonTur>("ButtonTur");
        TutorialUI tutorialUI = Add<TutorialUI>("TutorialUI");
        ChoseProductControl chooser = Add<ChoseProductControl>("ChoseProductControl");
        // The three chooser slots sit under the chooser, so hiding it hides them too.
        chooser.itemChoseProducts = Many<ItemChosePlant>("itemChoseProducts", 3, chooser.transform);
        // Two plots at the root; Data gives listGroundData two GroundData entries, and
        // ProductControl.Init reads data[index], so both counts must match.
        gameManager.productControl = Many<ProductControl>("productControl", 2, null);
        GetOffline getOffline = Add<GetOffline>("GetOffline");
        Add<ExpControl>("ExpControl");
        FarmLevelUp farmLevelUp = Add<FarmLevelUp>("FarmLevelUp");
        // Fourteen slots: ShopItemButton fills 3 gold rows, 2 seed rows and the 7 items with ids
        // 26 and up, 12 in all, and hides the other 2.
        gameManager.itemShopItems = Many<ItemShopItem>("ShopItem", 14, null);
        ItemOpenBox itemOpenBox = Add<ItemOpenBox>("ItemOpenBox");
        ItemOpenBoxGold itemOpenBoxGold = Add<ItemOpenBoxGold>("ItemOpenBoxGold");
        // Nine packs, one for each entry of boxes below; the loop there indexes boxPacks by
        // boxes.Length.
        ItemOpenBoxGoldIap[] boxPacks = Many<ItemOpenBoxGoldIap>("ItemOpenBoxGoldIap", 9, null);
        gameManager.coinFlyList = new List<CoinFly>(Many<CoinFly>("CoinFly", 5, null));
        gameManager.expFlyList = new List<ExpFly>(Many<ExpFly>("ExpFly", 5, null));
        gameManager.boxFlyList = new List<BoxFly>(Many<BoxFly>("BoxFly", 3, null));
        Add<AdsControl>("AdsControl");
        Add<IapControl>("IapControl");
        Add<Fbcontrol>("Fbcontrol");
        SaveGame saveGame = Add<SaveGame>("SaveGame");
        ControlPanelRank rank = Add<ControlPanelRank>("ControlPanelRank");
        Add<CrashlyticsInit>("CrashlyticsInit");
        Autoctive endReset = Add<Autoctive>("EndReset");
        endReset.delaytime = 2;
        denTran light = Add<denTran>("LightOn");
        dieuhoa airConditioner = Add<dieuhoa>("DieuHoaShop");
        dogController dog = Add<dogController>("dog");
        // Three dogController objects; Fill's type map keeps only the first, dog, for any field of
        // that type.
        dogController car = Add<dogController>("carShop");
        dogController chicken = Add<dogController>("chicken");

        farmLevelUp.sprNewItem = new Sprite[8];
        for (int i = 0; i < 8; i++)
        {
            farmLevelUp.sprNewItem[i] = new Sprite { name = "sprNewItem" + i };
        }
        farmLevelUp.strNewItem = new[]
        {
            "Upgrades", "Water pump", "Table, TV and sofa", "Shop", "Dog house and trash can", "Air conditioner",
            "Light and air conditioner buttons", "Slot machine"
        };
        int[] boxes = { 6, 9, 14, 18, 23, 28, 30, 35, 40 };
        for (int i = 0; i < boxes.Length; i++)
        {
            boxPacks[i].indexBox = boxes[i];
        }
        // Set before Fill, which skips non-null fields and would otherwise fill this Transform
        // array with four new children.
        gameManager.positionGround = new Transform[gameManager.productControl.Length];
        for (int i = 0; i < gameManager.productControl.Length; i++)
        {
            // Plot i gets index i and stands at x = -2 + 4i: plot 0 at -2, plot 1 at 2.
            gameManager.productControl[i].index = i;
            gameManager.positionGround[i] = gameManager.productControl[i].transform;
            gameManager.positionGround[i].position = new Vector3(-2 + 4 * i, -1, 0);
        }
        Data(gameManager, tutorialUI);

        // Runs after every Add so its type map sees every component, and before the lines below,
        // which use objects it creates such as ui.coinAnim, ui.shopPanel and bg.bg_den.
        Fill();

        ui.coinAnim.transform.position = new Vector3(-3, 5, 0);
        ui.expAnim.transform.position = new Vector3(3, 5, 0);
        ui.btnBox.transform.position = new Vector3(5, -5, 0);
        foreach (ItemShopItem item in gameManager.itemShopItems)
        {
            item.transform.SetParent(ui.shopPanel.transform);
        }
        itemOpenBox.transform.SetParent(ui.boxPanel.transform);
        itemOpenBoxGold.transform.SetParent(ui.boxPanel.transform);
        foreach (ItemOpenBoxGoldIap pack in boxPacks)
        {
            pack.transform.SetParent(ui.boxPanel.transform);
        }
        light.transform.SetParent(bg.bg_den.transform);
        airConditioner.transform.SetParent(bg.bg_dieuhoa.transform);
        dog.transform.SetParent(bg.bg_chuongcho.transform);
        car.transform.SetParent(bg.bg_xe.transform);
        chicken.transform.SetParent(bg.background.transform);
        saveGame.panelloading.AddComponent<checkTimeLoading>();

        // These start inactive before Load runs; ControlPanelRank is not among them because Load
        // hides it only after its Awake has set Instance.
        foreach (GameObject hidden in new[]
        {
            ui.shopPanel, ui.boxPanel, ui.upgradePanel, ui.thieuGemPanel, ui.salePanel, ui.dailyBonusPanel, ui.handMoveObj,
            buttonTur.gameObject, tutorialUI.gameObject, chooser.gameObject, getOffline.gameObject, farmLevelUp.gameObject,
            farmLevelUp.btnClose, gameManager.Drone.gameObject, saveGame.panelloading, saveGame.panelNetworkError,
            rank.objNetworkError, endReset.gameObject
        })
        {
            hidden.SetActive(false);
        }
        foreach (Component fly in gameManager.coinFlyList.Cast<Component>().Concat(gameManager.expFlyList).Concat(gameManager.boxFlyList))
        {
            fly.gameObject.SetActive(false);
        }
        return gameManager;
    }

    /// <summary>
    /// Loads the scene: Awake and OnEnable, then Start. The rank panel starts hidden once its
    /// singleton is set.
    /// </summary>
    public static void Load()
    {
        Engine.Load();
        // Hidden here and not in Build, so the panel is still active when Awake sets Instance.
        ControlPanelRank.Instance.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs frames of 0.1 s for that long.
    /// </summary>
    public static void Wait(double seconds)
    {
        // Frames are rounded from tenths: wait 2.5 runs 25 frames, wait 0.04 rounds to 0 and runs
        // none, as does any negative time.
        for (int i = 0; i < Math.Round(seconds * 10); i++)
        {
            Engine.Step(0.1f);
        }
    }

    static void Data(GameManager gameManager, TutorialUI tutorialUI)
    {
        // Level 1 is read by AddExp and ChangeExp as baseLevels[0]; item 26 pays scaleProfitGem,
        // here one million gold.
        gameManager.dataConfig = Asset<DataConfig>("DataConfig");
        gameManager.dataConfig.level = 1;
        gameManager.dataConfig.questTutorial = new QuestTutorial();
        gameManager.dataConfig.scaleProfitGem = 1e6;
        gameManager.Seed = 50;

        string[][] products =
        {
            new[] { "californiakush", "California Kush" }, new[] { "purplehaze", "Purple Haze" },
            new[] { "northernlights", "Northern Lights" }, new[] { "lemonskunk", "Lemon Skunk" },
            new[] { "bluedream", "Blue Dream" }
        };
        // Products 0 to 2 grow on ground 0 and 3 to 4 on ground 1; each product's sprites are
        // named after its id, such as purplehazeGround.
        gameManager.baseProducts = new BaseProduct[products.Length];
        for (int i = 0; i < products.Length; i++)
        {
            BaseProduct product = Asset<BaseProduct>(products[i][0]);
            product.idProduct = products[i][0];
            product.nameProduct = products[i][1];
            product.indexGround = i < 3 ? 0 : 1;
            product.indexCollect = i;
            product.GroundSpr = new Sprite { name = product.idProduct + "Ground" };
            product.defaultGroundSpr = new Sprite { name = product.idProduct + "DefaultGround" };
            gameManager.baseProducts[i] = product;
        }
        gameManager.listGroundData = Asset<ListGroundData>("ListGroundData");
        // Two empty plots, one for each ProductControl; an empty idProduct matches no product, so
        // the ground keeps its sprite.
        gameManager.listGroundData.data = new List<GroundData> { new GroundData(), new GroundData() };

        string[] steps =
        {
            "Plant your first crop", "Upgrade your farm", "Harvest 2 crops", "Unlock a new plot", "Collect 1K gold",
            "Buy an item with gold", "Open a box", "Buy another item with gold", "Collect your offline earnings",
            "Upgrade a crop", "Plant on the second plot", "Spin the slot machine", "Finish a reset",
            "Buy an item with seeds", "Reach level 8"
        };
        // Step 2 needs two harvests and every other step one; step i pays 100 * (i + 1) coin, so
        // step 0 pays 100 and step 14 pays 1500.
        tutorialUI.baseTutorials = new baseTutorial[steps.Length];
        for (int i = 0; i < steps.Length; i++)
        {
            baseTutorial step = Asset<baseTutorial>("tutorial" + i);
            step.id = i;
            step.TxtDes = steps[i];
            step.Count = i == 2 ? 2 : 1;
            step.coin = 100 * (i + 1);
            step.exp = 5;
            step.cash = 5;
            tutorialUI.baseTutorials[i] = step;
        }

        gameManager.baseLevelList = Asset<BaseLevelList>("BaseLevelList");
        gameManager.baseLevelList.baseLevels = new List<BaseLevel>();
        // Level i + 1 needs 10 * 2^i exp: level 1 needs 10, level 2 needs 20, level 20 needs
        // 5,242,880.
        for (int i = 0; i < 20; i++)
        {
            gameManager.baseLevelList.baseLevels.Add(new BaseLevel { exp = 10 * Math.Pow(2, i) });
        }

        // GetBaseItem finds items by idTypeItem, so every idItem of the rows below must appear
        // here; ids 26 to 32 become gem items and 33 up IAP items.
        gameManager.baseItems = new[]
        {
            Item(0, "\"Product\" profit x2", 0), Item(1, "Profit of all crops x\"Value\"", 0),
            Item(2, "Harvest \"Value\"% faster", 0), Item(4, "Crop value x\"Value\"", 0), Item(15, "Get \"Value\" more seeds a harvest", 0),
            Item(26, "Get \"Value\" gold", 50), Item(33, "Cat tray", 0.99), Item(34, "Dog bowl", 1.99),
            Item(35, "Fish tank", 2.99), Item(36, "Fox tank", 4.99), Item(37, "Pony", 9.99), Item(38, "Planet", 19.99)
        };
        gameManager.listGroundData.structItemList = new List<StructItemList>
        {
            new StructItemList { idItem = 1, value = 2, price = 1000, state = BaseItem.State.gold },
            new StructItemList { idItem = 2, value = 10, price = 5e21, state = BaseItem.State.gold },
            new StructItemList { idItem = 4, value = 2, price = 1e24, state = BaseItem.State.gold }
        };
        gameManager.listGroundData.itemSeedList = new List<StructItemList>
        {
            new StructItemList { idItem = 15, value = 5, price = 10, state = BaseItem.State.seed },
            new StructItemList { idItem = 1, value = 3, price = 40, state = BaseItem.State.seed }
        };
    }

    /// <summary>
    /// Makes an item asset named item plus its id, with sprites named after it: Item(26, ...) gives
    /// item26, item26Ava and item26Avax3.
    /// </summary>
    static BaseItem Item(int id, string text, double price)
    {
        BaseItem item = Asset<BaseItem>("item" + id);
        item.idTypeItem = id;
        item.txtItem = text;
        item.basePrice = price;
        item.sprAva = new Sprite { name = item.name + "Ava" };
        item.sprAvax3 = new Sprite { name = item.name + "Avax3" };
        return item;
    }

    /// <summary>
    /// Fills each empty engine field of the game's components with a new child object or a blank
    /// asset named after the field, and links each field whose type is a component of the scene.
    /// </summary>
    static void Fill()
    {
        Dictionary<Type, MonoBehaviour> scene = new Dictionary<Type, MonoBehaviour>();
        List<MonoBehaviour> owners = new List<MonoBehaviour>();
        foreach (GameObject go in Engine.objects)
        {
            // Only the first MonoBehaviour of each object is looked at, and only types outside any
            // namespace count, so the game's own components become owners and UnityEngine.UI ones
            // like Text do not.
            MonoBehaviour owner = go.GetComponent<MonoBehaviour>();
            if (owner != null && owner.GetType().Namespace == null)
            {
                owners.Add(owner);
                scene.TryAdd(owner.GetType(), owner);
            }
        }
        foreach (MonoBehaviour owner in owners)
        {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                // Fields already set keep their value, and value-type fields always box to
                // non-null, so ints and doubles are never touched.
                if (field.GetValue(owner) != null)
                {
                    continue;
                }
                // An array of a made type gets four elements named after the field:
                // UIControl.btShopSpr becomes sprites btShopSpr0 to btShopSpr3.
                if (type.IsArray && Array.IndexOf(made, type.GetElementType()) >= 0)
                {
                    Array array = Array.CreateInstance(type.GetElementType(), 4);
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(Make(type.GetElementType(), field.Name + i, owner), i);
                    }
                    field.SetValue(owner, array);
                }
                else if (Array.IndexOf(made, type) >= 0)
                {
                    field.SetValue(owner, Make(type, field.Name, owner));
                }
                else if (scene.TryGetValue(type, out MonoBehaviour linked))
                {
                    field.SetValue(owner, linked);
                }
            }
        }
    }

    static object Make(Type type, string name, Component owner)
    {
        if (type == typeof(Sprite))
        {
            return new Sprite { name = name };
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name };
        }
        GameObject go = new GameObject(name);
        go.transform.SetParent(owner.transform);
        if (type == typeof(GameObject))
        {
            return go;
        }
        if (type == typeof(Transform))
        {
            return go.transform;
        }
        // AddComponent is generic and the type is known only at run time, so it is called by
        // reflection.
        Component component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        if (component is AudioSource source)
        {
            source.clip = new AudioClip { name = name + "Clip" };
        }
        return component;
    }

    static T Asset<T>(string name) where T : ScriptableObject, new()
    {
        T asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        return asset;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Makes count objects named name plus 0 to count - 1, such as ShopItem0 to ShopItem13; a null
    /// parent leaves them at the root.
    /// </summary>
    static T[] Many<T>(string name, int count, Transform parent) where T : Component, new()
    {
        T[] items = new T[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = Add<T>(name + i);
            items[i].transform.SetParent(parent);
        }
        return items;
    }
}
