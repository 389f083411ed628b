using UnityEngine;
using Xunit;

public class GasStationTests : SceneTest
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

        GameController.cashInfo = price;
        GameController.fuelInfo = limit - 0.01f;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(package == 4 ? 1f : limit - 0.01f + package * 0.25f, GameController.fuelInfo, 4);
        Assert.Equal(0, GameController.cashInfo);

        GameController.cashInfo = price;
        GameController.fuelInfo = limit;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(limit, GameController.fuelInfo);
        Assert.Equal(price, GameController.cashInfo);
        Assert.True(level.myTankFullText.activeSelf);
        Frames(1, 1.5f);
        Assert.True(level.myTankFullText.activeSelf);
        Frames(1, 0.5f);
        Assert.False(level.myTankFullText.activeSelf);

        GameController.cashInfo = price - 1;
        GameController.fuelInfo = 0;
        level.myFuelFilling.FillFuelTank(package);
        Assert.Equal(0f, GameController.fuelInfo);
        Assert.Equal(price - 1, GameController.cashInfo);
    }
}
