/*
 * Checks the app's interface and housekeeping scripts: the panel toggles on the buttons
 * controller, scene loading and the loader bar, the cash text, the saved bus pose, the music mute,
 * ad creation, store links and the decorative motions. Each test builds its objects by hand or
 * through FreeRideLevel, drives them with direct calls, SendMessage and Frames, and reads results
 * from object state, the static GameController and GlobalValues fields, or the captured console.
 * SceneTest's constructor clears the scene, prefs and mission state before every test, so no test
 * depends on another's leftovers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AppTests : SceneTest
{
    [Fact]
    public void EachButtonShowsOrHidesItsPanel()
    {
        FreeRideLevel level = new FreeRideLevel();
        // The level supplies a buttons controller whose panels are already assigned; each tuple
        // pairs a show method and its hide method with the panel that both act on.
        ButtonsController buttons = level.myButtonsController;
        (System.Action show, System.Action hide, GameObject panal)[] pairs =
        {
            (buttons.PauseBtnEnable, buttons.PauseBtnDisable, buttons.myPausePanal),
            (buttons.FuelEndPanalEnable, buttons.FuelEndPanalDisable, buttons.myFuelEndPanal),
            (buttons.GasStationPanalEnable, buttons.GasStationPanalDisable, buttons.myGasStationPanal),
            (buttons.MissionCompletePanalEnable, buttons.MissionCompletePanalDisable, buttons.myMissionCompletePanal),
            (buttons.PassengerHitPanalEnable, buttons.PassengerHitPanalDisable, buttons.myPassengerHitPanal),
            (buttons.TimeOutPanalEnable, buttons.TimeOutPanalDisable, buttons.myTimeOutPanal),
        };
        // Show always runs before hide, so each panel is checked both ways whatever state the
        // level left it in: show must make it active and hide must clear it again.
        foreach (var (show, hide, panal) in pairs)
        {
            show();
            Assert.True(panal.activeSelf);
            hide();
            Assert.False(panal.activeSelf);
        }

        // GameOverEnable is reached by name through SendMessage with a bool argument; false is
        // sent before true, so the two assertions show that the argument, not the panel's starting
        // state, decides the result.
        GameOver gameOver = new GameObject("Game Over").AddComponent<GameOver>();
        gameOver.gameOverPanal = new GameObject("Game Over Panel");
        gameOver.gameObject.SendMessage("GameOverEnable", false);
        Assert.False(gameOver.gameOverPanal.activeSelf);
        gameOver.gameObject.SendMessage("GameOverEnable", true);
        Assert.True(gameOver.gameOverPanal.activeSelf);
    }

    [Fact]
    public void ScenesLoadByBuildIndexAndTheLoaderBarReachesOne()
    {
        ButtonsController buttons = new GameObject("Buttons").AddComponent<ButtonsController>();
        buttons.LoadScene(2);
        Assert.Contains("Loaded scene 2", console.ToString());
        Assert.Null(Object.FindObjectOfType<ButtonsController>());

        LevelLoader levelLoader = new GameObject("Level Loader").AddComponent<LevelLoader>();
        levelLoader.loader = new GameObject("Loader");
        // The loader starts hidden, so the next assertion shows that LoadMyLevel is what makes it
        // visible.
        levelLoader.loader.SetActive(false);
        levelLoader.mySlider = new GameObject("Loader Slider").AddComponent<Slider>();
        levelLoader.LoadMyLevel(3);
        Assert.True(levelLoader.loader.activeSelf);
        Frames(4);
        Assert.Equal(1f, levelLoader.mySlider.value);
        Assert.Contains("Loaded scene 3", console.ToString());
    }

    [Fact]
    public void CashTextShowsTheStoredCash()
    {
        CashController cash = new GameObject("Cash").AddComponent<CashController>();
        cash.myCashText = new GameObject("Cash Text").AddComponent<Text>();
        // The cash is set before any frame runs, so whatever the controller does during that frame
        // must read the static value; 85 appears as the plain string "85".
        GameController.cashInfo = 85;
        Frames(1);
        Assert.Equal("85", cash.myCashText.text);
    }

    [Fact]
    public void BusPoseStartsAtTheSpawnAndIsKeptOnQuitAndPause()
    {
        GameObject bus = new GameObject("Bus");
        BusTransformHandler handler = bus.AddComponent<BusTransformHandler>();
        handler.myBus = bus.transform;
        handler.defaultTransform = new GameObject("Spawn").transform;
        handler.defaultTransform.position = new Vector3(3, 1, 4);
        handler.defaultTransform.rotation = new Quaternion(0, 1, 0, 0);
        // With no pose saved in the prefs, the first frame puts the bus at the spawn's position
        // and rotation.
        Frames(1);
        Assert.Equal(new Vector3(3, 1, 4), bus.transform.position);
        Assert.Equal(new Quaternion(0, 1, 0, 0), bus.transform.rotation);

        bus.transform.position = new Vector3(40, 0, -7);
        // The quit message stores the moved pose. LoadScene clears the scene but not the in-memory
        // PlayerPrefs, so a fresh handler with no default transform still restores (40, 0, -7) and
        // the spawn rotation, which was saved along with the position.
        bus.SendMessage("OnApplicationQuit", null);
        SceneManager.LoadScene(1);
        bus = new GameObject("Bus");
        handler = bus.AddComponent<BusTransformHandler>();
        handler.myBus = bus.transform;
        Frames(1);
        Assert.Equal(new Vector3(40, 0, -7), bus.transform.position);
        Assert.Equal(new Quaternion(0, 1, 0, 0), bus.transform.rotation);

        bus.transform.position = new Vector3(8, 0, 8);
        // Pausing with true stores the pose at (8, 0, 8), and resuming with false brings it back,
        // undoing the move to the origin made in between.
        bus.SendMessage("OnApplicationPause", true);
        bus.transform.position = new Vector3(0, 0, 0);
        bus.SendMessage("OnApplicationPause", false);
        Assert.Equal(new Vector3(8, 0, 8), bus.transform.position);
    }

    [Fact]
    public void MusicToggleMutesAndUnmutes()
    {
        MusicController music = new GameObject("Music").AddComponent<MusicController>();
        music.myMusic = music.gameObject.AddComponent<AudioSource>();
        // One frame runs before the first toggle; after that, each MyMusicController call flips
        // mute, so the first call mutes and the second unmutes.
        Frames(1);
        music.MyMusicController();
        Assert.True(music.myMusic.mute);
        music.MyMusicController();
        Assert.False(music.myMusic.mute);
    }

    [Fact]
    public void AdsAreCreatedAndShownUnlessTheirRemovalWasBought()
    {
        // RemoveAds reads 0 while ads are on and 1 once isAdsOn is false; the flag is then set
        // back on so that the loop below runs with ads enabled.
        Assert.Equal(0, GlobalValues.RemoveAds);
        GlobalValues.isAdsOn = false;
        Assert.Equal(1, GlobalValues.RemoveAds);
        GlobalValues.isAdsOn = true;

        foreach (int bought in new[] { 0, 1 })
        {
            // Each round starts from a cleared scene and a null Ads_Script.current, so nothing
            // made in the round with bought = 0 can carry over into the round with bought = 1.
            SceneManager.LoadScene(1);
            Ads_Script.current = null;
            GlobalValues.removeAdsi = bought;
            GameObject ads = new GameObject("Ads");
            ads.AddComponent<Ads_Script>();
            // The template object is destroyed at once, so an Ads_Script found after the frames
            // shows that AdInstantiateScript made one from myAds.
            Object.Destroy(ads);
            GameObject game = new GameObject("Game");
            game.AddComponent<AdInstantiateScript>().myAds = ads;
            InstanceAdsHandler handler = game.AddComponent<InstanceAdsHandler>();
            Frames(2);
            // The two frames let the scripts set themselves up. The console is cleared afterwards
            // so that only output from showInterstitial is matched.
            console.GetStringBuilder().Clear();
            handler.showInterstitial();
            // With removeAdsi 0, an ad object exists and the interstitial prints its message; with
            // 1, neither happens.
            Assert.Equal(bought == 0, Object.FindObjectOfType<Ads_Script>() != null);
            Assert.Equal(bought == 0, console.ToString().Contains("Full-screen ad shown"));
        }
    }

    [Fact]
    public void LinksGoToThePlatformAndStoreLinksCarryTheAppIdentifier()
    {
        new GameObject("Links").AddComponent<LinkController>().OpenLink("https://store.example/app");
        Assert.Contains("Open URL: https://store.example/app", console.ToString());
        Assert.EndsWith("?id=" + Application.identifier, GlobalValues.GoogleRateUs);
        Assert.EndsWith("?p=" + Application.identifier, GlobalValues.AmazonRateUs);
    }

    [Fact]
    public void DecorationsScrollSpinAndGo()
    {
        AnimateCylinder cylinder = new GameObject("Cylinder").AddComponent<AnimateCylinder>();
        cylinder.myrenderer = cylinder.gameObject.AddComponent<Renderer>();
        cylinder.incrementInOffset = 0.5f;
        RotateFan fan = new GameObject("Fan").AddComponent<RotateFan>();
        fan.ySpeed = 90;
        DestroyController destroy = new GameObject("Gone").AddComponent<DestroyController>();

        // Three frames of one second each with ySpeed 90 turn the fan by 270 degrees about y. Half
        // of that angle is 135 degrees, so the quaternion is (0, sin 135°, 0, cos 135°) = (0,
        // 0.7071, 0, -0.7071).
        Frames(3, 1f);
        Assert.Equal(new Vector2(1, -1), cylinder.myrenderer.material.mainTextureOffset);
        Assert.Equal(0, fan.transform.rotation.x, 4);
        Assert.Equal(0.7071f, fan.transform.rotation.y, 4);
        Assert.Equal(-0.7071f, fan.transform.rotation.w, 4);

        // DestroyMe removes its object with no frame in between: FindObjectOfType already returns
        // null on the next line.
        destroy.DestroyMe();
        Assert.Null(Object.FindObjectOfType<DestroyController>());
    }
}
