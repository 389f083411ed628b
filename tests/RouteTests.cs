/*
 * Covers how routes are drawn and how they appear in the level. StreetAssigner's draws of starting
 * and destination street and stop are checked against their ranges. In FreeRideLevel, only the
 * chosen street and stop show and the arrow targets them, the cylinder stands beside the
 * destination, and each leg gets half its distance as time, counting down to the time-out panel.
 * Both legs are started by the first frame, or by setting GameController.assignDestinationPoint
 * and running one more frame.
 */
using UnityEngine;
using Xunit;

public class RouteTests : SceneTest
{
    [Fact]
    public void AwakeDrawsARouteAndEachNewDrawStartsElsewhere()
    {
        StreetAssigner streetAssigner = new GameObject("GameController").AddComponent<StreetAssigner>();
        streetAssigner.myPassengerCylinder = new GameObject("Passenger Cylinder");
        streetAssigner.myPassengerCylinder.SetActive(false);
        streetAssigner.totalStreets = 5;
        // The totals of 5 streets and 4 stop numbers are set before the first frame and bound
        // every later draw.
        streetAssigner.totalStreetsNum = 4;

        Frames(1);

        Assert.True(GameController.assignBusPoint);
        Assert.True(streetAssigner.myPassengerCylinder.activeSelf);
        // Over 30 redraws, the starting street stays in 1 to 5 and the number in 1 to 4, and the
        // destination street is never the starting one. Each StartingAssignment changes both the
        // street and the number from the previous draw.
        for (int draw = 0; draw < 30; draw++)
        {
            int lastStreet = GameController.startingStreet, lastNum = GameController.streetNum;
            Assert.InRange(lastStreet, 1, 5);
            Assert.InRange(lastNum, 1, 4);
            Assert.InRange(GameController.destinationStreet, 1, 5);
            Assert.NotEqual(lastStreet, GameController.destinationStreet);
            Assert.InRange(GameController.destinationStreetNum, 1, 4);
            streetAssigner.StartingAssignment();
            Assert.NotEqual(lastStreet, GameController.startingStreet);
            Assert.NotEqual(lastNum, GameController.streetNum);
        }
    }

    [Fact]
    public void PickUpStopIsTheOnlyOneShownAndTargeted()
    {
        FreeRideLevel level = new FreeRideLevel();

        Frames(1);

        Transform stop = OnlyStopShownAndTargeted(level, GameController.startingStreet, GameController.streetNum);
        Assert.True(GameController.turnPointController);
        Assert.Equal(stop.position, level.myHana.transform.position);
        // The recorded distance is the straight-line distance from the bus to the stop, not a
        // route length.
        Assert.Equal(Vector3.Distance(level.myBus.transform.position, stop.position), level.myBusPointAssigner.distance);
        Assert.False(level.myCylinder.activeSelf);
    }

    [Fact]
    public void DestinationIsTheOnlyStopShownWithTheCylinderBesideIt()
    {
        FreeRideLevel level = new FreeRideLevel();
        Frames(1);

        GameController.assignDestinationPoint = true;
        Frames(1);

        Transform stop = OnlyStopShownAndTargeted(level, GameController.destinationStreet, GameController.destinationStreetNum);
        Assert.False(GameController.turnPointController);
        Assert.Equal(Vector3.Distance(level.myBus.transform.position, stop.position), level.myDestinationPointAssignment.distance);
        Assert.True(level.myCylinder.activeSelf);
        // The cylinder keeps the stop's x, stands at height 1.12 and sits 20 further along z: a
        // stop at (a, b, c) puts it at (a, 1.12, c + 20).
        Assert.Equal(new Vector3(stop.position.x, 1.12f, stop.position.z + 20), level.myCylinder.transform.position);
    }

    /// <summary>
    /// Streets and stop lists are indexed by street - 1. Only the chosen street is active, only the
    /// chosen stop within it is active, and the arrow targets that stop.
    /// </summary>
    static Transform OnlyStopShownAndTargeted(FreeRideLevel level, int street, int num)
    {
        Transform stop = level.Stop(street, num);
        for (int s = 1; s <= FreeRideLevel.totalStreets; s++)
            Assert.Equal(s == street, level.myStreets[s - 1].activeSelf);
        foreach (Transform other in level.myStops[street - 1])
            Assert.Equal(other == stop, other.gameObject.activeSelf);
        Assert.Same(stop, level.myArrow.target);
        return stop;
    }

    [Fact]
    public void EachLegIsTimedFromItsDistanceAndTimesOutAtZero()
    {
        FreeRideLevel level = new FreeRideLevel();

        // After the first one-second frame, the time is still the full half distance, so the
        // countdown starts on later frames. The text shows the whole part: for example, 18.5 shows
        // as "18".
        Frames(1, 1f);
        float legTime = level.myBusPointAssigner.distance * 0.5f;
        Assert.Equal(legTime, GameController.timeInfo);
        Assert.Equal(((int)legTime).ToString(), level.myTimeController.myTimeText.text);
        Frames(3, 1f);
        Assert.Equal(legTime - 3, GameController.timeInfo, 3);
        Assert.Equal(((int)(legTime - 3)).ToString(), level.myTimeController.myTimeText.text);

        GameController.assignDestinationPoint = true;
        Frames(1, 1f);
        legTime = level.myDestinationPointAssignment.distance * 0.5f;
        Assert.Equal(legTime, GameController.timeInfo);
        Frames(1, 1f);
        Assert.Equal(legTime - 1, GameController.timeInfo, 3);
        Assert.False(level.myTimeOutPanal.activeSelf);

        // One frame already passed on this leg, and (int)legTime more bring the total to at least
        // legTime seconds, so the clock has run out, the panel shows and the text reads "0".
        Frames((int)legTime, 1f);
        Assert.True(level.myTimeOutPanal.activeSelf);
        Assert.Equal("0", level.myTimeController.myTimeText.text);
    }
}
