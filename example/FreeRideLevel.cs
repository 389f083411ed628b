/*
 * Builds the whole free-ride scene in the constructor: a bus with its car controller and helpers,
 * a passenger who walks to the bus door, a grid of stop triggers, a destination cylinder, two
 * pumps with an exit trigger, and one controller object that carries the game-wide scripts. Every
 * object is created first and then handed to the others through public fields, so many scripts
 * share the same panels, dashboard, animator and cylinder. The components only get Awake, Start
 * and Update once the host runs Engine.Frame. All panels end up hidden, and Stop turns the 1-based
 * street and stop numbers into array indices.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free-ride level built as its scene would be, each script's public fields wired as the
/// inspector would wire them. The engine's part: the scene, not a script of the game.
/// </summary>
public class FreeRideLevel
{
    /// <summary>
    /// The two constants size the stop grid, 5 streets × 4 stops = 20 triggers, and are also handed
    /// to StreetAssigner as its street and stop counts.
    /// </summary>
    public const int totalStreets = 5;
    public const int totalStreetsNum = 4;

    /// <summary>
    /// Field initializers run before the constructor body, so the bus, the passenger and the named
    /// objects below already exist when the constructor adds components to them and wires them
    /// together.
    /// </summary>
    public GameObject myBus = new GameObject("Bus") { tag = "Player" };
    public Collider myBusCollider;
    public RCC_CarControllerV3 myRCCController;
    public RCC_UIDashboardDisplay myDashboard;
    public DistanceCalculator myDistanceCalculator;
    /// <summary>
    /// Jagged grid: this makes only the outer array of five; each row of four is made in the
    /// constructor loop, and until then myStops[s] is null.
    /// </summary>
    public Transform[][] myStops = new Transform[totalStreets][];
    public GameObject[] myStreets = new GameObject[totalStreets];
    public GameObject myHana = new GameObject("Hana") { tag = "Hana" };
    public Animator myHanaAnimator;
    public Movement myMovement;
    public DirctionArrow myArrow;
    /// <summary>
    /// These objects get components, or none, in the constructor; the panels carry no scripts, and
    /// their active state is all that shows them.
    /// </summary>
    public GameObject myCylinder = new GameObject("Destination Cylinder");
    public GameObject myPassengerCylinder = new GameObject("Passenger Cylinder");
    public GameObject myDoor = new GameObject("Bus Door");
    public GameObject myPump = new GameObject("Pump 1");
    public GameObject myPump2 = new GameObject("Pump 2");
    public GameObject myPumpExit = new GameObject("Pump Exit");
    public GameObject myEmptyPanal = new GameObject("Empty Panel");
    public GameObject myMissionCompletePanal = new GameObject("Mission Complete Panel");
    public GameObject myGasStationPanal = new GameObject("Gas Station Panel");
    public GameObject myFuelOutPanal = new GameObject("Fuel Out Panel");
    public GameObject myTimeOutPanal = new GameObject("Time Out Panel");
    public GameObject myTankFullText = new GameObject("Tank Full Text");
    public StreetAssigner myStreetAssigner;
    public BusPointAssigner myBusPointAssigner;
    public DestinationPointAssignment myDestinationPointAssignment;
    public TimeController myTimeController;
    public FuelFilling myFuelFilling;
    public Text myCashText;
    public ButtonsController myButtonsController;

    public FreeRideLevel()
    {
        // The spawn object is never moved, so it stays at the origin, where the bus also starts;
        // BusTransformHandler gets it as the default transform.
        Transform spawn = new GameObject("Default Spawn").transform;
        myBusCollider = myBus.AddComponent<Collider>();
        myRCCController = myBus.AddComponent<RCC_CarControllerV3>();
        myRCCController.brakeTorque = 2000;
        BusTransformHandler busTransformHandler = myBus.AddComponent<BusTransformHandler>();
        busTransformHandler.myBus = myBus.transform;
        busTransformHandler.defaultTransform = spawn;
        myDistanceCalculator = myBus.AddComponent<DistanceCalculator>();
        myDistanceCalculator.myBus = myBus;
        myDashboard = new GameObject("Dashboard").AddComponent<RCC_UIDashboardDisplay>();
        myDashboard.KMHLabel = new GameObject("KMH Label").AddComponent<Text>();
        // The label starts at the standing value; the host's Drive writes "60\nKMH" while the bus
        // moves and "0\nKMH" again once it stops.
        myDashboard.KMHLabel.text = "0\nKMH";

        myHanaAnimator = myHana.AddComponent<Animator>();
        myHana.AddComponent<Collider>();
        myMovement = myHana.AddComponent<Movement>();
        myMovement.myAnimator = myHanaAnimator;
        // The passenger's target is the bus door, which the host moves along with the bus on each
        // step, so she walks toward wherever the bus stands.
        myMovement.target = myDoor.transform;

        myArrow = new GameObject("Direction Arrow").AddComponent<DirctionArrow>();
        // The arrow takes its own transform as the position it turns from and the bus as the car
        // it follows.
        myArrow.myArrowPos = myArrow.transform;
        myArrow.myCarPos = myBus.transform;

        // Street s, stop n stands at (100 s, 0, 50 n); each stop is the trigger that sees the bus.
        GameObject streets = new GameObject("Streets");
        // Both handlers sit on the one Streets object, which carries no other component.
        StreetHandler streetHandler = streets.AddComponent<StreetHandler>();
        StreetNumHandler streetNumHandler = streets.AddComponent<StreetNumHandler>();
        // Names are 1-based while indices are 0-based: s = 2, n = 3 makes "Stop 3.4" at (300, 0,
        // 200), stored in myStops[2][3].
        for (int s = 0; s < totalStreets; s++)
        {
            myStreets[s] = new GameObject("Street " + (s + 1));
            myStops[s] = new Transform[totalStreetsNum];
            for (int n = 0; n < totalStreetsNum; n++)
            {
                GameObject stop = new GameObject("Stop " + (s + 1) + "." + (n + 1));
                stop.transform.position = new Vector3(100 * (s + 1), 0, 50 * (n + 1));
                stop.AddComponent<Collider>();
                // Each stop gets its own BusDetection, but all twenty share the same empty panel,
                // car controller, dashboard, passenger animator and passenger cylinder.
                BusDetection busDetection = stop.AddComponent<BusDetection>();
                busDetection.emptyPanal = myEmptyPanal;
                busDetection.myRCCController = myRCCController;
                busDetection.myDashboardDisplay = myDashboard;
                busDetection.myPassengerAnimator = myHanaAnimator;
                busDetection.myPassengerCylinder = myPassengerCylinder;
                myStops[s][n] = stop.transform;
            }
        }
        streetHandler.streets = myStreets;
        // The five fields hold the very row arrays of myStops, so a stop reached through
        // StreetNumHandler is the same Transform that Stop returns; this wiring needs totalStreets
        // to be exactly 5, since myStops[4] must exist and there is no sixth field.
        streetNumHandler.street1Number = myStops[0];
        streetNumHandler.street2Number = myStops[1];
        streetNumHandler.street3Number = myStops[2];
        streetNumHandler.street4Number = myStops[3];
        streetNumHandler.street5Number = myStops[4];
        // The arrow starts at stop 1.1 before any route is drawn.
        myArrow.target = myStops[0][0];

        // The cylinder carries its own enable controller, a collider and the touch script, and the
        // touch script gets the same controller that ButtonsController receives below.
        CylinderEnableDisableController cylinderController = myCylinder.AddComponent<CylinderEnableDisableController>();
        cylinderController.myCylinder = myCylinder;
        myCylinder.AddComponent<Collider>();
        CylinderTouchScript cylinderTouch = myCylinder.AddComponent<CylinderTouchScript>();
        cylinderTouch.myRCC_UIDashboardDisplay = myDashboard;
        cylinderTouch.myCylinderController = cylinderController;
        cylinderTouch.myEmptyPanal = myEmptyPanal;
        cylinderTouch.missionCompletePanal = myMissionCompletePanal;
        cylinderTouch.myPassengerCylinder = myPassengerCylinder;

        myDoor.AddComponent<Collider>();
        myDoor.AddComponent<BusDoorTouch>().emptyPanal = myEmptyPanal;

        // Both pumps stand at (-50, 0, 0) and are wired the same way; each GasStationDetection
        // holds both pumps, not only the object it sits on.
        foreach (GameObject pump in new[] { myPump, myPump2 })
        {
            pump.transform.position = new Vector3(-50, 0, 0);
            pump.AddComponent<Collider>();
            GasStationDetection gasStationDetection = pump.AddComponent<GasStationDetection>();
            gasStationDetection.gasStationPanal = myGasStationPanal;
            gasStationDetection.detectPump1 = myPump;
            gasStationDetection.detectPump2 = myPump2;
            gasStationDetection.myRCCController = myRCCController;
            gasStationDetection.inputs = myDashboard;
        }
        // The pump exit gets no position, so it stays at the origin.
        myPumpExit.AddComponent<Collider>();
        PumpExitController pumpExit = myPumpExit.AddComponent<PumpExitController>();
        pumpExit.detectPump1 = myPump;
        pumpExit.detectPump2 = myPump2;
        // The two sliders are kept in no field; they carry the same tag, so a search by tag finds
        // both while they are active.
        new GameObject("HUD Fuel Slider") { tag = "Fuel Slider" }.AddComponent<Slider>();
        new GameObject("Gas Panel Fuel Slider") { tag = "Fuel Slider" }.AddComponent<Slider>();

        // All game-wide scripts share this one object, and within each frame phase the engine runs
        // them in the order they are added here: StreetAssigner first, AdInstantiateScript last.
        GameObject gameController = new GameObject("GameController");
        myStreetAssigner = gameController.AddComponent<StreetAssigner>();
        myStreetAssigner.myStreetNumHandler = streetNumHandler;
        myStreetAssigner.myStreetHandler = streetHandler;
        myStreetAssigner.myPassengerCylinder = myPassengerCylinder;
        myStreetAssigner.totalStreets = totalStreets;
        myStreetAssigner.totalStreetsNum = totalStreetsNum;
        myBusPointAssigner = gameController.AddComponent<BusPointAssigner>();
        myBusPointAssigner.myBus = myBus.transform;
        myBusPointAssigner.myStreetHandler = streetHandler;
        myBusPointAssigner.myStreetNumHandler = streetNumHandler;
        myBusPointAssigner.myDirectionArrow = myArrow;
        myBusPointAssigner.myHana = myHana.transform;
        // PointsTurnController gets no field wired.
        gameController.AddComponent<PointsTurnController>();
        myDestinationPointAssignment = gameController.AddComponent<DestinationPointAssignment>();
        myDestinationPointAssignment.myBus = myBus.transform;
        myDestinationPointAssignment.myStreetHandler = streetHandler;
        myDestinationPointAssignment.myStreetNumHandler = streetNumHandler;
        myDestinationPointAssignment.myDirectionArrow = myArrow;
        myDestinationPointAssignment.myCylinder = myCylinder.transform;
        myDestinationPointAssignment.myHana = myHana.transform;

        myButtonsController = gameController.AddComponent<ButtonsController>();
        // The pause and passenger-hit panels are reachable only through myButtonsController, since
        // no field of this class holds them.
        myButtonsController.myPausePanal = new GameObject("Pause Panel");
        myButtonsController.myFuelEndPanal = myFuelOutPanal;
        myButtonsController.myGasStationPanal = myGasStationPanal;
        myButtonsController.myMissionCompletePanal = myMissionCompletePanal;
        myButtonsController.myPassengerHitPanal = new GameObject("Passenger Hit Panel");
        myButtonsController.myTimeOutPanal = myTimeOutPanal;
        myButtonsController.myCylinderEnableDisableController = cylinderController;
        myButtonsController.myStreetAssigner = myStreetAssigner;

        myTimeController = gameController.AddComponent<TimeController>();
        myTimeController.myBusPointAssigner = myBusPointAssigner;
        myTimeController.myDestinationPointAssignment = myDestinationPointAssignment;
        myTimeController.myButtonsController = myButtonsController;
        myTimeController.myTimeText = new GameObject("Time Text").AddComponent<Text>();
        // TimeController sets a leg's time to distance × secondsPerUnit, so a distance of 120
        // gives 60 seconds to count down.
        myTimeController.secondsPerUnit = 0.5f;
        // This back-link closes the cycle between ButtonsController and TimeController; it can
        // only be set once TimeController exists.
        myButtonsController.myTimeController = myTimeController;

        myFuelFilling = gameController.AddComponent<FuelFilling>();
        myFuelFilling.tankFullText = myTankFullText;
        // One fuel-out panel is shared by FuelFilling, FuelController and ButtonsController's
        // myFuelEndPanal.
        myFuelFilling.fuelEmptyPanal = myFuelOutPanal;
        gameController.AddComponent<FuelController>().fuelOutPanal = myFuelOutPanal;
        myCashText = new GameObject("Cash Text").AddComponent<Text>();
        gameController.AddComponent<CashController>().myCashText = myCashText;

        // The ads object is a prefab: an asset that AdInstantiateScript copies into the scene.
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<Ads_Script>();
        // Destroy takes the object out of the scene list, so its Ads_Script never gets Awake and
        // no search by type finds it, while the reference kept in myAds still works as the source
        // that Instantiate copies.
        Object.Destroy(ads);
        gameController.AddComponent<AdInstantiateScript>().myAds = ads;

        // Every GameObject starts active, so each panel is switched off here and shows only when a
        // script calls SetActive(true).
        foreach (GameObject panal in new[] { myEmptyPanal, myMissionCompletePanal, myGasStationPanal, myFuelOutPanal,
            myTimeOutPanal, myTankFullText, myButtonsController.myPausePanal, myButtonsController.myPassengerHitPanal })
        {
            panal.SetActive(false);
        }
    }

    /// <summary>The stop that the arrow targets, as the drawn street and stop number name it.</summary>
    public Transform Stop(int street, int num)
    {
        // The numbers are 1-based: Stop(2, 3) returns myStops[1][2], "Stop 2.3" at (200, 0, 150);
        // a 0 or a number above 5 streets or 4 stops throws IndexOutOfRangeException.
        return myStops[street - 1][num - 1];
    }
}
