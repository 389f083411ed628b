using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part for one round of the free ride: builds the level, runs the frames and
/// does what the player, the physics and the car controller would do, and prints what the scripts
/// make of it.
/// </summary>
public static class Program
{
    static FreeRideLevel level;

    public static void Main()
    {
        // A returning player: the tank is half full, so the pump has room to sell.
        PlayerPrefs.SetInt("firstTime", 1);
        GameController.fuelInfo = 0.5f;
        level = new FreeRideLevel();
        Engine.Frame(0.02f);
        Report("Route drawn: street " + GameController.startingStreet + " stop " + GameController.streetNum +
            ", destination street " + GameController.destinationStreet + " stop " + GameController.destinationStreetNum);
        Console.WriteLine("Passenger stands at " + Show(level.myHana.transform.position));

        Transform stop = level.myArrow.target;
        Drive(stop.position);
        stop.gameObject.SendMessage("OnTriggerStay", level.myBusCollider);
        Engine.Frame(0.02f);
        Report("Standing at the stop: passenger walking " + level.myHanaAnimator.GetBool("walk") +
            ", brake " + level.myRCCController.brakeInput);

        // The animator walks her to the door; the door's trigger sees her arrive.
        level.myHana.transform.position = level.myDoor.transform.position;
        level.myDoor.SendMessage("OnTriggerEnter", level.myHana.GetComponent<Collider>());
        Engine.Frame(0.02f);
        Report("Passenger boarded: passenger shown " + level.myHana.activeSelf + ", cylinder at " +
            Show(level.myCylinder.transform.position));

        Drive(level.myCylinder.transform.position);
        int cash = GameController.cashInfo;
        level.myCylinder.SendMessage("OnTriggerStay", level.myBusCollider);
        Engine.Frame(0.02f);
        Report("Standing in the cylinder: paid " + (GameController.cashInfo - cash));

        Drive(level.myPump.transform.position);
        level.myPump.SendMessage("OnTriggerStay", level.myBusCollider);
        float fuel = GameController.fuelInfo;
        cash = GameController.cashInfo;
        level.myFuelFilling.FillFuelTank(1);
        Engine.Frame(0.02f);
        Report("Bought fuel package 1: fuel +" + (GameController.fuelInfo - fuel).ToString("0.###") +
            ", cash " + (GameController.cashInfo - cash));
        level.myButtonsController.GasStationPanalDisable();
        level.myPumpExit.SendMessage("OnTriggerExit", level.myBusCollider);

        level.myButtonsController.NewMissionBtn();
        Engine.Frame(0.02f);
        Report("New mission: street " + GameController.startingStreet + " stop " + GameController.streetNum +
            ", destination street " + GameController.destinationStreet + " stop " + GameController.destinationStreetNum);
    }

    /// <summary>Drives the bus to a point over a second of frames, then stands.</summary>
    static void Drive(Vector3 to)
    {
        Vector3 from = level.myBus.transform.position;
        level.myDashboard.KMHLabel.text = "60\nKMH";
        for (int i = 1; i <= 50; i++)
        {
            level.myBus.transform.position = new Vector3(from.x + (to.x - from.x) * i / 50, from.y + (to.y - from.y) * i / 50,
                from.z + (to.z - from.z) * i / 50);
            level.myDoor.transform.position = level.myBus.transform.position;
            Engine.Frame(0.02f);
        }
        level.myDashboard.KMHLabel.text = "0\nKMH";
        Engine.Frame(0.02f);
    }

    static void Report(string step)
    {
        GameObject[] panals = { level.myEmptyPanal, level.myMissionCompletePanal, level.myGasStationPanal,
            level.myFuelOutPanal, level.myTimeOutPanal, level.myTankFullText };
        Console.WriteLine("== " + step);
        Console.WriteLine("   arrow points at " + level.myArrow.target.gameObject.name + ", time left " + level.myTimeController.myTimeText.text +
            " s, fuel " + GameController.fuelInfo.ToString("0.###") + ", cash " + level.myCashText.text +
            ", panels shown: " + string.Join(", ", panals.Where(p => p.activeSelf).Select(p => p.name).DefaultIfEmpty("none")));
    }

    static string Show(Vector3 v)
    {
        return "(" + v.x + ", " + v.y + ", " + v.z + ")";
    }
}
