/*
 * Runs the game scripts in the example scene by sending them the engine's messages, then checks
 * the UI, the static progress fields and the saved file. Load saves a chosen progress with
 * SaveInfo.SaveAll before rebuilding the scene, so the save and the static fields agree when Start
 * runs. SetProgress and Progress share one order of ten values: money, maxLev, the three vehicle
 * flags, the four Drive levels and BinaryCubesBought.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state: one test at a time, each setting what it relies on.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Saves this progress, as a last run would have left it, then loads the example's scene.
    static void Load(int money = 0, int pro = 0)
    {
        // Values follow SetProgress's order: the given money and pro, maxLev 1, and every other
        // value 0.
        SetProgress(money, 1, 0, 0, 0, 0, 0, 0, pro, 0);
        SaveInfo.SaveAll();
        // timeScale is static and the losing test leaves it at 0, so it is reset before each
        // scene.
        Time.timeScale = 1;
        Scene.Load();
    }

    static void SetProgress(params int[] v)
    {
        BoxAmount.money = v[0];
        BoxAmount.maxLev = v[1];
        BuyVehicle.hasBoughtRV = v[2];
        BuyVehicle.hasBoughtLimo = v[3];
        BuyVehicle.hasBoughtTheWing = v[4];
        Drive.speedM = v[5];
        Drive.susp = v[6];
        Drive.wheelS = v[7];
        Drive.pro = v[8];
        ShopScript.BinaryCubesBought = v[9];
    }

    static int[] Progress() => new[] { BoxAmount.money, BoxAmount.maxLev, BuyVehicle.hasBoughtRV, BuyVehicle.hasBoughtLimo,
        BuyVehicle.hasBoughtTheWing, Drive.speedM, Drive.susp, Drive.wheelS, Drive.pro, ShopScript.BinaryCubesBought };

    /// <summary>
    /// GameObject.Find gives null for inactive or missing objects, so these throw
    /// NullReferenceException for them.
    /// </summary>
    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static void Send(string name, string message, object value = null) => GameObject.Find(name).SendMessage(message, value);

    /// <summary>
    /// pro 0 expects the bare credits and pro 2 expects "(+6/delivery)"; the level test with pro 1
    /// expects "+3".
    /// </summary>
    [Theory]
    [InlineData(0, "Credits: 7")]
    [InlineData(2, "Credits: 7 (+6/delivery)")]
    public void TheGameShowsTheCredits(int pro, string text)
    {
        Load(7, pro);
        Assert.Equal(text, Find<Text>("MoneyText").text);
    }

    [Fact]
    public void LosingComesOnlyWhenTheLastBoxLeavesTheBed()
    {
        Load();
        // The count is static, so it is set to 0 before two boxes enter the bed.
        BoxAmount.AmountOfBoxesInBed = 0;
        Collider bed = Find<Collider>("TruckBed");
        Canvas loserCanvas = Find<Canvas>("LoserCanvas");
        Send("Box1", "OnTriggerEnter", bed);
        Send("Box2", "OnTriggerEnter", bed);
        // With Box2 still in the bed, Box1 leaving only destroys Box1; the last box leaving shows
        // LoserCanvas and stops time.
        Send("Box1", "OnTriggerExit", bed);
        Assert.Null(GameObject.Find("Box1"));
        Assert.False(loserCanvas.enabled);
        Send("Box2", "OnTriggerExit", bed);
        Assert.True(loserCanvas.enabled);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheThirdDeliveredBoxMovesToTheNextLevel()
    {
        Load(10, 1);
        // boxes and LevelToLoad are static; starting from 0 boxes at level 1, the third delivery
        // completes the level.
        BoxAmount.boxes = 0;
        BoxAmount.LevelToLoad = 1;
        GameObject vehicle = GameObject.Find("PlayerVehicle");
        // The vehicle, the slider and the bags are all moved off their start values, so the checks
        // below can see that the level change put each back.
        vehicle.transform.position = vehicle.transform.localScale = vehicle.GetComponent<Rigidbody>().velocity = new Vector3(3, 4, 5);
        Find<Slider>("ScaleSlider").value = 0.5f;
        GameObject.Find("Bags").transform.position = new Vector3(30, 2, 20);
        Collider finish = Find<Collider>("Finish");
        Send("Box1", "OnTriggerEnter", finish);
        Send("Box2", "OnTriggerEnter", finish);
        // The first two deliveries leave money at 10; the third brings it to 28.
        Assert.Equal(10, BoxAmount.money);
        Assert.NotNull(GameObject.Find("Level"));
        Send("Box3", "OnTriggerEnter", finish);
        Assert.Equal("Credits: 28 (+3/delivery)", Find<Text>("MoneyText").text);
        Assert.Equal(new[] { 2, 2, 0 }, new[] { BoxAmount.LevelToLoad, BoxAmount.maxLev, BoxAmount.boxes });
        // FindWithTag returns the first active match in scene order, so these clone names hold
        // only if the scene's first Level and Bags were destroyed or deactivated.
        Assert.Equal(new[] { "Level2(Clone)", "Bags(Clone)" }, new[] { GameObject.FindWithTag("Level").name, GameObject.FindWithTag("Bags").name });
        Assert.Equal(new Vector3(12.5f, 1, -12), GameObject.FindWithTag("Bags").transform.position);
        Assert.Equal(new[] { new Vector3(12.5f, 0, -11), new Vector3(1, 1, 1), new Vector3(0, 0, 0) },
            new[] { vehicle.transform.position, vehicle.transform.localScale, vehicle.GetComponent<Rigidbody>().velocity });
        Assert.Equal(1f, Find<Slider>("ScaleSlider").value);
        // Rereading the file shows that the new money and maxLev reached disk, not only memory.
        PlayerPrefs.Load();
        SaveInfo.LoadAll();
        Assert.Equal(new[] { 28, 2 }, new[] { BoxAmount.money, BoxAmount.maxLev });
    }

    [Fact]
    public void ADeliveredBoxShowsTheDeliveryText()
    {
        Load();
        BoxAmount.boxes = 0;
        Send("Box1", "OnTriggerEnter", Find<Collider>("Finish"));
        Assert.True(Find<MeshRenderer>("DeliveryGuyText2").enabled);
    }

    [Fact]
    public void PlayResumesAndShowsTheSavedCredits()
    {
        Load(42);
        // With time stopped and money zeroed, the checks show that OnClickPlay restores time and
        // shows the saved 42 rather than the static field.
        Time.timeScale = 0;
        BoxAmount.money = 0;
        Send("TitleCanvas", "OnClickPlay");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Credits: 42", Find<Text>("MoneyText").text);
        Assert.Equal("Credits: 42", Find<Text>("TitleCredits").text);
    }

    [Fact]
    public void MenusShowAndHide()
    {
        Load();
        Send("TitleCanvas", "OnClickBack");
        Assert.False(Find<Canvas>("TitleCanvas").enabled);
        Send("VSelectCanvas", "Enable");
        Assert.True(Find<Canvas>("VSelectCanvas").enabled);
        Send("VSelectCanvas", "Disable");
        Assert.False(Find<Canvas>("VSelectCanvas").enabled);
        // The panel is inactive, so it is taken from CanvasDisable's field; SendMessage here still
        // reaches an inactive object's scripts.
        GameObject panel = Find<CanvasDisable>("VSelectCanvas").VSelectPanel;
        panel.SendMessage("OnClickPlay");
        Assert.True(panel.activeSelf);
        Send("VSelectCanvas", "PanelDisable");
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void BuyingSpendsTheCreditsOnceAndIsKept()
    {
        Load(160);
        Send("VSelectCanvas", "OnClickBuyRV");
        Send("VSelectCanvas", "OnClickBuyLimo");
        Send("VSelectCanvas", "OnClickBuyRV");
        // From 160 credits, the run ends with 10, the RV bought and no Limo.
        Assert.Equal(new[] { 10, 1, 0 }, new[] { BoxAmount.money, BuyVehicle.hasBoughtRV, BuyVehicle.hasBoughtLimo });
        Assert.Equal("Credits: 10", Find<Text>("VSelectCredits").text);
        // Reloading runs every Start again with the static purchase kept, and the RV button is
        // then expected to read "Already bought!" and be enabled.
        Scene.Load();
        Assert.Equal("Already bought!", Find<Text>("BuyRVButtonText").text);
        Assert.True(Find<Button>("RVButton").interactable);
    }

    [Theory]
    [InlineData(ShowResult.Finished, 1)]
    [InlineData(ShowResult.Skipped, 0)]
    public void TheWingIsUnlockedOnlyByAFinishedAd(ShowResult result, int bought)
    {
        Load();
        // In the stub, Show calls back at once with this result; it is set back to Failed so that
        // later tests see no finished ad.
        Advertisement.result = result;
        Send("VSelectCanvas", "OnClickBuyTheWing");
        Send("UnityAds", "Update");
        Advertisement.result = ShowResult.Failed;
        // Rereading the file checks that hasBoughtTheWing was saved as 1 for Finished and stayed
        // 0, as Load saved it, for Skipped.
        PlayerPrefs.Load();
        SaveInfo.LoadAll();
        Assert.Equal(bought, BuyVehicle.hasBoughtTheWing);
    }

    [Fact]
    public void TheSlidersColourThePreviewsAndTheVehicle()
    {
        Load();
        ColourSliders sliders = Find<ColourSliders>("VSelectCanvas");
        sliders.SliderRed.value = 1;
        sliders.SliderGreen.value = 0.5f;
        sliders.SliderBlue.value = 0.25f;
        Send("VSelectCanvas", "SliderChange");
        Color colour = new Color(1, 0.5f, 0.25f);
        Assert.All(new[] { "splatImg", "semiImg", "miniImg", "rvImg", "limoImg", "thewingImg" }, name => Assert.Equal(colour, Find<Image>(name).color));
        Assert.Equal(colour, sliders.VehicleMaterial.color);
    }

    // Which of Low, Med and High is green.
    static bool[] GreenButtons() => new[] { "LowGFXButton", "MedGFXButton", "HighGFXButton" }
        .Select(name => Find<Button>(name).colors.normalColor.Equals(Color.green)).ToArray();

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(4)]
    [InlineData(2)]
    public void GraphicsStartMarksTheCurrentQuality(int quality)
    {
        // Quality is set before Load because the buttons are marked during Start; levels 0, 1 and
        // 4 mean Low, Med and High, so level 2 expects no green button.
        QualitySettings.SetQualityLevel(quality, true);
        Load();
        Assert.Equal(new[] { 0, 1, 4 }.Select(level => level == quality), GreenButtons());
    }

    [Fact]
    public void AGraphicsButtonSetsTheQuality()
    {
        QualitySettings.SetQualityLevel(0, true);
        Load();
        Send("GraphicsMenu", "OnClickMedGFX");
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(new[] { false, true, false }, GreenButtons());
    }

    [Fact]
    public void RemovingAllUpgradesZeroesAndSavesThem()
    {
        Load();
        // Upgrade levels 1 to 4 and 5 cubes are saved after Load, so the removal has something to
        // clear.
        SetProgress(0, 1, 0, 0, 0, 1, 2, 3, 4, 5);
        SaveInfo.SaveAll();
        Send("UpgradesMenu", "RemoveAllUpgradesButton");
        Assert.NotNull(GameObject.Find("RemoveUpgradesPanel"));
        Send("UpgradesMenu", "RemoveAllUpgradesYes");
        Assert.NotNull(GameObject.Find("RestartNotify"));
        PlayerPrefs.Load();
        SaveInfo.LoadAll();
        // After Yes, the file holds all zeros except maxLev 1, so Drive's four levels and
        // BinaryCubesBought were cleared and saved.
        Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, Progress());
        Send("UpgradesMenu", "RemoveAllUpgradesNo");
        Assert.Null(GameObject.Find("RemoveUpgradesPanel"));
    }

    [Fact]
    public void ProgressComesBackFromTheSaveAndFromItsFile()
    {
        int[] saved = { 20, 3, 1, 1, 1, 2, 3, 4, 5, 6 };
        SetProgress(saved);
        SaveInfo.SaveAll();
        // The first LoadAll reads PlayerPrefs' in-memory values; the second, after
        // PlayerPrefs.Load, reads them from the file.
        SetProgress(new int[10]);
        SaveInfo.LoadAll();
        Assert.Equal(saved, Progress());
        SetProgress(new int[10]);
        PlayerPrefs.Load();
        SaveInfo.LoadAll();
        Assert.Equal(saved, Progress());
    }

    [Fact]
    public void TheFogFollowsTheCar()
    {
        Load();
        GameObject.Find("PlayerVehicle").transform.position = new Vector3(5, 2, 30);
        Send("Fog", "FixedUpdate");
        // With the car at (5, 2, 30), the fog is expected at (92.8, 2, 30): 87.8 ahead in x, with
        // y and z copied.
        Assert.Equal(new Vector3(92.8f, 2, 30), GameObject.Find("Fog").transform.position);
    }

    [Fact]
    public void TheHandFacesThePlayer()
    {
        Load();
        Send("Hand", "Update");
        Quaternion rotation = GameObject.Find("Hand").transform.rotation;
        // From the hand at (2.5, 0, -11) to the car at (12.5, 0, -11) is (10, 0, 0), which LookAt
        // turns into no pitch and a 90 degree yaw, so the rotation is (0, sin 45°, 0, cos 45°).
        Assert.Equal(new Quaternion(0, 0.70710677f, 0, 0.70710677f), rotation);
    }

    [Fact]
    public void ThePlayerMakesTheObstacleGrowUpToItsTarget()
    {
        Load();
        Transform obstacle = GameObject.Find("Obstacle").transform;
        Send("Obstacle", "OnCollisionEnter", new Collision { gameObject = GameObject.Find("Hand") });
        Send("Obstacle", "Update");
        // A collision with the hand leaves the scale at 1; one with the vehicle gives 1.06 after
        // one Update, and 100 more Updates stop it between 2 and 2.06.
        Assert.Equal(1f, obstacle.localScale.y);
        Send("Obstacle", "OnCollisionEnter", new Collision { gameObject = GameObject.Find("PlayerVehicle") });
        Send("Obstacle", "Update");
        Assert.Equal(1.06f, obstacle.localScale.y, 4);
        for (int frame = 0; frame < 100; frame++)
        {
            Send("Obstacle", "Update");
        }
        Assert.InRange(obstacle.localScale.y, 2f, 2.06f);
    }

    [Fact]
    public void APropIsTurnedAtRandom()
    {
        Load();
        Quaternion rotation = GameObject.Find("Prop").transform.localRotation;
        // Start turned the prop, so its local rotation is expected to differ from identity.
        Assert.NotEqual(Quaternion.identity, rotation);
        Assert.All(new[] { rotation.x, rotation.y, rotation.z, rotation.w }, part => Assert.InRange(part, 0, 359));
    }
}
