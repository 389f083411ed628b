/*
 * Covers fuel: buying packages at the pump, the tank-full notice and how long it stays up, the
 * pump trigger and the pump exit, the ad refill, and burning fuel by distance until the fuel-out
 * panel appears. Most tests build a wired scene from FreeRideLevel, and after its first frame the
 * tank reads full (1). Fuel and cash are static GameController fields, so each test sets them
 * directly before calling FillFuelTank or running frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FuelTests : SceneTest
{
    [Theory]
    [InlineData(1, 25, 0.75f)]
    [InlineData(2, 50, 0.5f)]
    [InlineData(3, 100, 0.25f)]
    [InlineData(4, 150, 0.15f)]
    public void PackageBuysFuelUnderItsLimitElseShowsTankFullAndNeedsTheCash(int package, int price, float limit)
    {
        FreeRideLevel level = new FreeRideLevel();
        Frames(1);
        Assert.Equal(1f, GameController.fuelInfo);

        // With exactly the price in cash and fuel 0.01 under the limit, a sale goes through.
        // Packages 1 to 3 add package × 0.25 (for example, package 2 turns 0.49 into 0.99),
        // package 4 fills the tank to 1, and the cash drops to 0.
        GameController.cashInfo = price;
        GameController.fuelInfo = limit - 0.01f;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(package == 4 ? 1f : limit - 0.01f + package * 0.25f, GameController.fuelInfo, 4);
        Assert.Equal(0, GameController.cashInfo);

        GameController.cashInfo = price;
        // At the limit itself, nothing is sold and the cash is kept, and the tank-full text shows
        // instead.
        GameController.fuelInfo = limit;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(limit, GameController.fuelInfo);
        Assert.Equal(price, GameController.cashInfo);
        Assert.True(level.myTankFullText.activeSelf);
        // The notice is still up after 1.5 seconds and gone after 2 seconds, so it hides somewhere
        // between the two.
        Frames(1, 1.5f);
        Assert.True(level.myTankFullText.activeSelf);
        Frames(1, 0.5f);
        Assert.False(level.myTankFullText.activeSelf);

        // One short of the price with an empty tank, nothing changes, even though the tank has
        // room.
        GameController.cashInfo = price - 1;
        GameController.fuelInfo = 0;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(0f, GameController.fuelInfo);
        Assert.Equal(price - 1, GameController.cashInfo);
    }

    [Fact]
    public void StandingAtThePumpOpensThePanelUntilTheBusLeaves()
    {
        FreeRideLevel level = new FreeRideLevel();
        Frames(1);

        // A stay trigger from the bus collider at the pump opens the gas station panel and hides
        // both pumps.
        level.myPump.SendMessage("OnTriggerStay", level.myBusCollider);
        Assert.True(level.myGasStationPanal.activeSelf);
        Assert.False(level.myPump.activeSelf);
        Assert.False(level.myPump2.activeSelf);

        GameController.cashInfo = 500;
        GameController.fuelInfo = 0;
        // Package 5 is outside the four priced packages, so even with 500 cash and an empty tank
        // neither fuel nor cash changes.
        level.myFuelFilling.FillFuelTank(5);
        Assert.Equal(0f, GameController.fuelInfo);
        Assert.Equal(500, GameController.cashInfo);

        // Leaving through the exit trigger brings both pumps back. The panel stays open until
        // ExitGasPanal.exitStation closes it.
        level.myPumpExit.SendMessage("OnTriggerExit", level.myBusCollider);
        Assert.True(level.myPump.activeSelf);
        Assert.True(level.myPump2.activeSelf);
        ExitGasPanal exitGasPanal = level.myGasStationPanal.AddComponent<ExitGasPanal>();
        exitGasPanal.gasStationPanal = level.myGasStationPanal;
        exitGasPanal.exitStation();
        Assert.False(level.myGasStationPanal.activeSelf);

        level.myFuelOutPanal.SetActive(true);
        // The ad refill fills the tank to 1 and hides the fuel-out panel.
        level.myFuelFilling.fuelFillAd();
        Assert.Equal(1f, GameController.fuelInfo);
        Assert.False(level.myFuelOutPanal.activeSelf);
    }

    [Fact]
    public void HorizontalDistanceBurnsFuelPerSliderUntilThePanelShows()
    {
        GameObject bus = new GameObject("Bus");
        DistanceCalculator distanceCalculator = bus.AddComponent<DistanceCalculator>();
        distanceCalculator.myBus = bus;
        // Both sliders carry the "Fuel Slider" tag, and a later assertion requires each of them to
        // show the same value as fuelInfo.
        Slider[] sliders = { new GameObject("Slider 1") { tag = "Fuel Slider" }.AddComponent<Slider>(),
            new GameObject("Slider 2") { tag = "Fuel Slider" }.AddComponent<Slider>() };
        FuelController fuelController = new GameObject("Fuel").AddComponent<FuelController>();
        fuelController.fuelOutPanal = new GameObject("Fuel Out Panel");
        fuelController.fuelOutPanal.SetActive(false);
        Frames(1);
        Assert.Equal(1f, GameController.fuelInfo);

        // The 30 on y does not count, because only the horizontal move of 11 matters. Each burn
        // takes 0.002 from the tank: 1 becomes 0.998 here and 0.996 after the next frame.
        bus.transform.position = new Vector3(11, 30, 0);
        Frames(1);
        Assert.Equal(12, distanceCalculator.distanceCovered);
        Assert.Equal(0.998f, GameController.fuelInfo, 5);
        // The move jumped past the count 1 as well as 11: that burn follows a frame later.
        Frames(1);
        Assert.Equal(0.996f, GameController.fuelInfo, 5);
        Frames(1);
        Assert.All(sliders, slider => Assert.Equal(GameController.fuelInfo, slider.value));
        Assert.False(fuelController.fuelOutPanal.activeSelf);

        // At zero fuel, the fuel-out panel shows on the next frame.
        GameController.fuelInfo = 0;
        Frames(1);
        Assert.True(fuelController.fuelOutPanal.activeSelf);

        // The reload empties the scene but not GameController's static fuel, so a new
        // FuelController does not refill the tank and the fuel stays at 0.
        SceneManager.LoadScene(1);
        new GameObject("Fuel").AddComponent<FuelController>().fuelOutPanal = new GameObject("Fuel Out Panel");
        Frames(1);
        Assert.Equal(0f, GameController.fuelInfo);
    }
}
