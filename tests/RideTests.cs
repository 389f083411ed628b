/*
 * Covers free riding in a level that the constructor builds and runs for one frame; xUnit makes a
 * new instance for each test, so every test gets its own level. The tests cover where the arrow
 * sits and faces, boarding at the stop, the single pay-out at the destination cylinder, the rule
 * that only the bus standing still counts, out-of-range street numbers, and starting a new
 * mission. Regex counts how many times the ad message was printed.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RideTests : SceneTest
{
    readonly FreeRideLevel level;

    public RideTests()
    {
        level = new FreeRideLevel();
        Frames(1);
    }

    [Fact]
    public void ArrowSitsAboveTheBusFacingAwayFromTheTarget()
    {
        // The arrow starts 4 above the bus and ends 4 above it after the move: a bus at (7, 1, 9)
        // gives (7, 5, 9). The rotation (0, 0.7071, 0, 0.7071) is 90 degrees about y, which turns
        // forward to +x, away from the target at x = -5.
        level.myBus.transform.position = new Vector3(5, 0, 5);
        level.myArrow.transform.position = new Vector3(5, 4, 5);
        level.myArrow.target = new GameObject("Target").transform;
        level.myArrow.target.position = new Vector3(-5, 4, 5);
        level.myBus.transform.position = new Vector3(7, 1, 9);

        Frames(1);

        Assert.Equal(new Vector3(7, 5, 9), level.myArrow.transform.position);
        Quaternion rotation = level.myArrow.transform.rotation;
        Assert.Equal(0, rotation.x, 4);
        Assert.Equal(0.7071f, rotation.y, 4);
        Assert.Equal(0, rotation.z, 4);
        Assert.Equal(0.7071f, rotation.w, 4);
    }

    [Fact]
    public void StandingBusAtTheStopTakesThePassengerAboard()
    {
        // The bus standing at the stop sets the brake input to the full brake torque, starts the
        // passenger walking, shows the empty panel, hides the passenger cylinder and sets
        // targetAchieved.
        level.myArrow.target.gameObject.SendMessage("OnTriggerStay", level.myBusCollider);

        Assert.Equal(level.myRCCController.brakeTorque, level.myRCCController.brakeInput);
        Assert.True(level.myHanaAnimator.GetBool("walk"));
        Assert.True(level.myEmptyPanal.activeSelf);
        Assert.False(level.myPassengerCylinder.activeSelf);
        Assert.True(GameController.targetAchieved);
        level.myDoor.transform.position = new Vector3(0, 0, 0);
        // After a frame, the passenger faces the door, as LookRotation from her toward the door
        // with y up.
        Frames(1);
        Vector3 toDoor = level.myDoor.transform.position - level.myHana.transform.position;
        Assert.Equal(Quaternion.LookRotation(toDoor, Vector3.up), level.myHana.transform.rotation);

        // Reaching the door hides her, stops her walk, hides the empty panel and sets
        // assignDestinationPoint.
        level.myDoor.SendMessage("OnTriggerEnter", level.myHana.GetComponent<Collider>());

        Assert.False(level.myHana.activeSelf);
        Assert.False(level.myHanaAnimator.GetBool("walk"));
        Assert.False(level.myEmptyPanal.activeSelf);
        Assert.True(GameController.assignDestinationPoint);
    }

    [Fact]
    public void StandingInTheCylinderPaysOnceAndShowsMissionCompleteAndAnAd()
    {
        // Boarding and then marking the destination, followed by two frames, readies the cylinder.
        // Two stays inside it pay 30 only once, show the mission-complete panel and print the ad
        // message exactly once.
        level.myArrow.target.gameObject.SendMessage("OnTriggerStay", level.myBusCollider);
        GameController.assignDestinationPoint = true;
        level.myEmptyPanal.SetActive(true);
        Frames(2);

        level.myCylinder.SendMessage("OnTriggerStay", level.myBusCollider);
        level.myCylinder.SendMessage("OnTriggerStay", level.myBusCollider);

        Assert.Equal(30, GameController.cashInfo);
        Assert.True(level.myMissionCompletePanal.activeSelf);
        Assert.False(level.myEmptyPanal.activeSelf);
        Assert.True(level.myPassengerCylinder.activeSelf);
        Assert.Single(Regex.Matches(console.ToString(), "Full-screen ad shown"));
    }

    [Fact]
    public void OnlyAStandingBusBoardsGetsPaidOrOpensThePump()
    {
        // While the speed label reads "12\nKMH", no trigger acts, even for the bus collider. At
        // "0\nKMH", a collider other than the bus's is ignored as well, so no boarding, braking,
        // pay or pump panel happens.
        level.myDashboard.KMHLabel.text = "12\nKMH";
        level.myArrow.target.gameObject.SendMessage("OnTriggerStay", level.myBusCollider);
        level.myCylinder.SendMessage("OnTriggerStay", level.myBusCollider);
        level.myPump.SendMessage("OnTriggerStay", level.myBusCollider);
        level.myDashboard.KMHLabel.text = "0\nKMH";
        Collider otherCar = new GameObject("Car").AddComponent<Collider>();
        level.myArrow.target.gameObject.SendMessage("OnTriggerStay", otherCar);
        level.myCylinder.SendMessage("OnTriggerStay", otherCar);
        level.myPump.SendMessage("OnTriggerStay", otherCar);

        Assert.False(level.myHanaAnimator.GetBool("walk"));
        Assert.Equal(0, level.myRCCController.brakeInput);
        Assert.Equal(0, GameController.cashInfo);
        Assert.False(level.myGasStationPanal.activeSelf);
        Assert.True(level.myPump.activeSelf);
    }

    [Fact]
    public void StreetOrStopThatNoneHasKeepsTheArrowTarget()
    {
        Transform target = level.myArrow.target;
        float distance = level.myBusPointAssigner.distance;

        // A stop number beyond totalStreetsNum still shows the starting street but none of its
        // stops.
        GameController.streetNum = FreeRideLevel.totalStreetsNum + 1;
        GameController.assignBusPoint = true;
        Frames(1);
        Assert.True(level.myStreets[GameController.startingStreet - 1].activeSelf);
        Assert.All(level.myStops[GameController.startingStreet - 1], stop => Assert.False(stop.gameObject.activeSelf));

        // A destination street beyond totalStreets hides every street.
        GameController.destinationStreet = FreeRideLevel.totalStreets + 1;
        GameController.assignDestinationPoint = true;
        Frames(1);
        Assert.All(level.myStreets, street => Assert.False(street.activeSelf));

        // Neither out-of-range draw moves the target, the passenger or the measured distance, and
        // calculateTime stays false.
        Assert.Same(target, level.myArrow.target);
        Assert.Equal(target.position, level.myHana.transform.position);
        Assert.Equal(distance, level.myBusPointAssigner.distance);
        Assert.False(GameController.calculateTime);
    }

    [Fact]
    public void NewMissionClearsTheStateAndSetsUpAFreshRoute()
    {
        GameController.assignDestinationPoint = true;
        Frames(1);
        GameController.targetAchieved = true;

        // NewMissionBtn followed by one one-second frame draws a starting street in range, clears
        // targetAchieved, sets turnPointController, retargets the arrow to the new stop, hides the
        // cylinder and sets the time to half the new distance.
        level.myButtonsController.NewMissionBtn();
        Frames(1, 1f);

        Assert.InRange(GameController.startingStreet, 1, FreeRideLevel.totalStreets);
        Assert.False(GameController.targetAchieved);
        Assert.True(GameController.turnPointController);
        Transform stop = level.Stop(GameController.startingStreet, GameController.streetNum);
        Assert.Same(stop, level.myArrow.target);
        Assert.False(level.myCylinder.activeSelf);
        Assert.Equal(level.myBusPointAssigner.distance * 0.5f, GameController.timeInfo);
    }
}
