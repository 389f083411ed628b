/*
 * Turns a destination chosen elsewhere into the scene the player drives toward. Update polls
 * GameController.assignDestinationPoint each frame and, when it is set, clears that flag and
 * turnPointController. DestinationAssignment then activates only the destination street and only
 * the chosen number marker on it. It points the direction arrow at that marker, records the
 * distance from the bus and raises calculateTime. Last, it moves the stop cylinder next to the
 * marker.
 */
using UnityEngine;

public class DestinationPointAssignment : MonoBehaviour {

    public Transform myBus;
    public StreetHandler myStreetHandler;
    public StreetNumHandler myStreetNumHandler;
    public DirctionArrow myDirectionArrow;
    public Transform myCylinder;
    CylinderEnableDisableController myCylinderController;
    public Transform myHana;
    /// <summary>
    /// Straight-line distance from the bus to the chosen marker, taken once at assignment and not
    /// updated while driving.
    /// </summary>
    public float distance;

    // Use this for initialization
    void Start()
    {
        myCylinderController = FindObjectOfType<CylinderEnableDisableController>();
    }

    // Update is called once per frame
    void Update()
    {

        if (GameController.assignDestinationPoint)
        {
            // Clearing the flag first makes the assignment run once per request rather than every
            // frame.
            GameController.assignDestinationPoint = false;
            GameController.turnPointController = false;
            DestinationAssignment();
        }
    }

    private void DestinationAssignment()
    {
        // Street ids are 1-based, hence index i-1; every street except destinationStreet is
        // deactivated, so an id of 0 or out of range leaves all streets hidden.
        for (int i = 1; i <= myStreetHandler.streets.Length; i++) {
            if (GameController.destinationStreet != i)
            {
                myStreetHandler.streets[i-1].SetActive(false);
            }
            else
            {
                myStreetHandler.streets[i-1].SetActive(true);
            } 
        }

        // Only ids 1 to 5 have a marker array; for any other id no marker is chosen, the arrow
        // keeps its previous target and FindDistance is not called.
        if (GameController.destinationStreet == 1)
        {
            // destinationStreetNum is 1-based too: with street 2 and number 3, every marker but
            // street2Number[2] is hidden, and that one becomes the arrow target.
            for (int i = 1; i <= myStreetNumHandler.street1Number.Length; i++)
            {
                if (i != GameController.destinationStreetNum)
                {
                    myStreetNumHandler.street1Number[i - 1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street1Number[i - 1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street1Number[i - 1];
                    FindDistance(myStreetNumHandler.street1Number[i - 1]);
                }
            }
        }
        else if (GameController.destinationStreet == 2)
        {
            for (int i = 1; i <= myStreetNumHandler.street2Number.Length; i++)
            {
                if (i != GameController.destinationStreetNum)
                {
                    myStreetNumHandler.street2Number[i - 1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street2Number[i - 1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street2Number[i - 1];
                    FindDistance(myStreetNumHandler.street2Number[i - 1]);
                }
            }
        }
        else if (GameController.destinationStreet == 3)
        {
            for (int i = 1; i <= myStreetNumHandler.street3Number.Length; i++)
            {
                if (i != GameController.destinationStreetNum)
                {
                    myStreetNumHandler.street3Number[i - 1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street3Number[i - 1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street3Number[i - 1];
                    FindDistance(myStreetNumHandler.street3Number[i - 1]);
                }
            }
        }
        else if (GameController.destinationStreet == 4)
        {
            for (int i = 1; i <= myStreetNumHandler.street4Number.Length; i++)
            {
                if (i != GameController.destinationStreetNum)
                {
                    myStreetNumHandler.street4Number[i - 1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street4Number[i - 1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street4Number[i - 1];
                    FindDistance(myStreetNumHandler.street4Number[i - 1]);
                }
            }
        }
        else if (GameController.destinationStreet == 5)
        {
            for (int i = 1; i <= myStreetNumHandler.street5Number.Length; i++)
            {
                if (i != GameController.destinationStreetNum)
                {
                    myStreetNumHandler.street5Number[i - 1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street5Number[i - 1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street5Number[i - 1];
                    FindDistance(myStreetNumHandler.street5Number[i - 1]);
                }
            }
        }

        // turnPointController was set to false in Update just before this call, so the cylinder is
        // made active.
        myCylinderController.CylinderCheck(GameController.turnPointController);
        // Places the cylinder 1.12 above and 20 along world Z from the target, with its rotation;
        // a marker at (10, 0, 50) puts it at (10, 1.12, 70).
        myCylinder.position = new Vector3(myDirectionArrow.target.position.x, myDirectionArrow.target.position.y + 1.12f, myDirectionArrow.target.position.z + 20);
        myCylinder.rotation = myDirectionArrow.target.rotation;
    }

    private void FindDistance(Transform target)
    {
        // Measured in 3D, so height differences count too.
        distance = Vector3.Distance(myBus.position, target.position);
        Debug.Log("Finding Distance");
        // calculateTime is only raised here; nothing in this class clears it.
        GameController.calculateTime = true;
    }
}
