// The game's scene, as Unity would load it: the objects that the scripts find by tag or name,
// each script on an object with its inspector fields set, and the prefabs that Resources hands out.
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static void Load()
    {
        // Clearing first lets Load run again, as tests do, without objects from the last run; the
        // scripts' static fields are not reset here.
        GameObject.all.Clear();

        // Add makes a GameObject, which joins GameObject.all, gives it one component and returns
        // that component; the tags are what the scripts' FindWithTag calls look for.
        Text moneyText = Add<Text>("MoneyText", "MoneyText");
        Add<Canvas>("LoserCanvas", "LoserCanvasTag").enabled = false;
        Add<Slider>("ScaleSlider", "ScaleSlider").value = 1;
        GameObject vehicle = Add<Rigidbody>("PlayerVehicle", "PlayerVehicle").gameObject;
        // These are the vehicle's and the bags' start positions; the level-change test expects
        // both to be put back here after a delivery run.
        vehicle.transform.position = new Vector3(12.5f, 0, -11);
        // This one Material is both the vehicle renderer's and ColourSliders.VehicleMaterial, so
        // colouring one colours the other.
        Material paint = vehicle.AddComponent<MeshRenderer>().material = new Material();
        New("Bags", "Bags").transform.position = new Vector3(12.5f, 1, -12);
        New("Level", "Level");
        Add<MeshRenderer>("DeliveryGuyText2").enabled = false;
        Add<Collider>("TruckBed", "TruckBed");
        Add<Collider>("Finish", "Finish");
        for (int box = 1; box <= 3; box++)
        {
            Add<BoxTrigger>("Box" + box);
        }

        Canvas gameCanvas = Add<Canvas>("GameCanvas");
        Canvas titleCanvas = Add<Canvas>("TitleCanvas");
        BoxAmount boxAmount = gameCanvas.gameObject.AddComponent<BoxAmount>();
        boxAmount.gameCanvas = gameCanvas;
        boxAmount.titleCanvas = titleCanvas;

        Canvas vSelectCanvas = Add<Canvas>("VSelectCanvas");
        vSelectCanvas.enabled = false;
        GameObject vSelectPanel = Add<EnableThis>("VSelectPanel").gameObject;
        // GameObject.Find and FindWithTag skip inactive objects, so scripts and tests reach this
        // panel through the fields set below.
        vSelectPanel.SetActive(false);
        CanvasTools canvasTools = titleCanvas.gameObject.AddComponent<CanvasTools>();
        canvasTools.uitext = moneyText;
        canvasTools.titleCreditsText = Add<Text>("TitleCredits");
        canvasTools.VSelectPanel = vSelectPanel;
        CanvasDisable canvasDisable = vSelectCanvas.gameObject.AddComponent<CanvasDisable>();
        canvasDisable.canvas = vSelectCanvas;
        canvasDisable.VSelectPanel = vSelectPanel;

        BuyVehicle buyVehicle = vSelectCanvas.gameObject.AddComponent<BuyVehicle>();
        buyVehicle.RVButton = Add<Button>("RVButton");
        buyVehicle.BuyRVButtonText = Add<Text>("BuyRVButtonText");
        buyVehicle.LimoButton = Add<Button>("LimoButton");
        buyVehicle.BuyLimoButtonText = Add<Text>("BuyLimoButtonText");
        buyVehicle.TheWingButton = Add<Button>("TheWingButton");
        buyVehicle.WatchTheWingButtonText = Add<Text>("WatchTheWingButtonText");
        buyVehicle.VSelectCredits = Add<Text>("VSelectCredits");
        // All three buy buttons start disabled; the buy test expects RVButton to be interactable
        // after a reload, which can only come from the Start pass at the end.
        buyVehicle.RVButton.interactable = buyVehicle.LimoButton.interactable = buyVehicle.TheWingButton.interactable = false;

        ColourSliders colourSliders = vSelectCanvas.gameObject.AddComponent<ColourSliders>();
        colourSliders.splatImg = Add<Image>("splatImg");
        colourSliders.semiImg = Add<Image>("semiImg");
        colourSliders.miniImg = Add<Image>("miniImg");
        colourSliders.rvImg = Add<Image>("rvImg");
        colourSliders.limoImg = Add<Image>("limoImg");
        colourSliders.thewingImg = Add<Image>("thewingImg");
        colourSliders.SliderRed = Add<Slider>("SliderRed");
        colourSliders.SliderGreen = Add<Slider>("SliderGreen");
        colourSliders.SliderBlue = Add<Slider>("SliderBlue");
        colourSliders.VehicleMaterial = paint;

        GraphicsSetter graphicsSetter = Add<GraphicsSetter>("GraphicsMenu");
        graphicsSetter.LowGFXButton = Add<Button>("LowGFXButton");
        graphicsSetter.MedGFXButton = Add<Button>("MedGFXButton");
        graphicsSetter.HighGFXButton = Add<Button>("HighGFXButton");

        RemoveAllUpgrades removeAllUpgrades = Add<RemoveAllUpgrades>("UpgradesMenu");
        // New gives a bare object with only a Transform; this panel and RestartNotify start
        // inactive, and the upgrades test expects the menu's buttons to switch them.
        removeAllUpgrades.removeUpgradesPanel = New("RemoveUpgradesPanel");
        removeAllUpgrades.removeUpgradesPanel.SetActive(false);
        removeAllUpgrades.RestartNotify = New("RestartNotify");
        removeAllUpgrades.RestartNotify.SetActive(false);

        Add<FogBGUpdate>("Fog").PlayerCar = vehicle;
        Add<LookAtPlayerHand>("Hand").transform.position = new Vector3(2.5f, 0, -11);
        // The obstacle test expects the growth to stop between this target and 2.06.
        Add<OnCollideChangeScale>("Obstacle").targetScale = 2;
        Add<RandomRotation>("Prop");
        Add<SpawnVehicles>("SpawnVehicles");
        Add<UnityAdsButton>("UnityAds");

        // Resources.Load finds these by name; a clone of Level2 is named "Level2(Clone)" and keeps
        // the prefab's tag.
        Prefab("Bags", "Bags");
        for (int level = 2; level <= 5; level++)
        {
            Prefab("Level" + level, "Level");
        }

        // Start goes out only after every field is wired, to each object including inactive ones;
        // the snapshot lets a Start create or destroy objects.
        foreach (GameObject go in GameObject.all.ToArray())
        {
            go.SendMessage("Start");
        }
    }

    static GameObject New(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return New(name, tag).AddComponent<T>();
    }

    // A blank prefab: a name and a tag, kept out of the scene.
    static void Prefab(string name, string tag)
    {
        GameObject prefab = New(name, tag);
        // The GameObject constructor added the prefab to the scene, so it is taken out again and
        // can be reached only through Resources.prefabs; a reload overwrites the entry.
        GameObject.all.Remove(prefab);
        Resources.prefabs[name] = prefab;
    }
}
