/*
 * Handles each GameController.assignBusPoint request once. It enables only the chosen starting
 * street and only the chosen stop marker on it, then points the direction arrow at that marker and
 * records the bus's distance to it. Finally it refreshes the cylinder controller and moves Hana
 * onto the arrow's target. Street and stop numbers in GameController are 1-based, while the arrays
 * used here are 0-based.
 */
using UnityEngine;

public class BusPointAssigner : MonoBehaviour
{
    public Transform myBus;
    public StreetHandler myStreetHandler;
    public StreetNumHandler myStreetNumHandler;
    public DirctionArrow myDirectionArrow;
    public Transform myHana;
    public float distance;
    /// <summary>
    /// This is looked up once in Start; if the scene has no such component it stays null.
    /// </summary>
    CylinderEnableDisableController myCylinderController;
    // Start is called before the first frame update
    void Start()
    {
        myCylinderController = FindObjectOfType<CylinderEnableDisableController>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameController.assignBusPoint)
        {
            // The flag is cleared first so that each request runs only once. turnPointController
            // is set before the call because StartingPointAssignment passes it to CylinderCheck.
            GameController.assignBusPoint = false;
            GameController.turnPointController = true;
            StartingPointAssignment();
        }
    }

    void StartingPointAssignment()
    {
        // The index a is 1-based to match startingStreet, hence streets[a-1]; for example,
        // startingStreet 3 enables streets[2] and disables the rest.
        for (int a = 1; a <= myStreetHandler.streets.Length; a++)
        {
            if (GameController.startingStreet != a)
            {
                myStreetHandler.streets[a-1].SetActive(false);
            }
            else
            {
                myStreetHandler.streets[a-1].SetActive(true);
            }
        }
        // Each branch repeats the same pass over one street's stop array. If startingStreet is
        // outside 1 to 5, no marker changes and the arrow keeps its earlier target.
        if (GameController.startingStreet == 1)
        {
            // Only the marker whose 1-based position equals streetNum stays active; for example,
            // streetNum 2 keeps street1Number[1]. If no position matches, distance keeps its old
            // value.
            for (int j = 1; j <= myStreetNumHandler.street1Number.Length; j++)
            {
                if (j != GameController.streetNum)
                {
                    myStreetNumHandler.street1Number[j-1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street1Number[j-1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street1Number[j-1];
                    FindDistance(myStreetNumHandler.street1Number[j-1]);
                }
            }
        }
        else if (GameController.startingStreet == 2)
        {
            for (int j = 1; j <= myStreetNumHandler.street2Number.Length; j++)
            {
                if (j != GameController.streetNum)
                {
                    myStreetNumHandler.street2Number[j-1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street2Number[j-1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street2Number[j-1];
                    FindDistance(myStreetNumHandler.street2Number[j-1]);
                }
            }
        }
        else if (GameController.startingStreet == 3)
        {
            for (int j = 1; j <= myStreetNumHandler.street3Number.Length; j++)
            {
                if (j != GameController.streetNum)
                {
                    myStreetNumHandler.street3Number[j-1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street3Number[j-1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street3Number[j-1];
                    FindDistance(myStreetNumHandler.street3Number[j-1]);
                }
            }
        }
        else if (GameController.startingStreet == 4)
        {
            for (int j = 1; j <= myStreetNumHandler.street4Number.Length; j++)
            {
                if (j != GameController.streetNum)
                {
                    myStreetNumHandler.street4Number[j-1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street4Number[j-1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street4Number[j-1];
                    FindDistance(myStreetNumHandler.street4Number[j-1]);
                }
            }
        }
        else if (GameController.startingStreet == 5)
        {
            for (int j = 1; j <= myStreetNumHandler.street5Number.Length; j++)
            {
                if (j != GameController.streetNum)
                {
                    myStreetNumHandler.street5Number[j-1].gameObject.SetActive(false);
                }
                else
                {
                    myStreetNumHandler.street5Number[j-1].gameObject.SetActive(true);
                    myDirectionArrow.target = myStreetNumHandler.street5Number[j-1];
                    FindDistance(myStreetNumHandler.street5Number[j-1]);
                }
            }
        }
        myCylinderController.CylinderCheck(GameController.turnPointController);
        myHana.gameObject.SetActive(true);
        // Hana copies the arrow target's position and rotation, whichever target the arrow holds
        // at this point.
        myHana.position = myDirectionArrow.target.position;
        myHana.rotation = myDirectionArrow.target.rotation;
    }

    void FindDistance(Transform target)
    {
        // This is the straight-line distance in world units, taken once at assignment, not a route
        // length.
        distance = Vector3.Distance(myBus.position, target.position);
        Debug.Log("Finding Distance");
        GameController.calculateTime = true;
    }
}
