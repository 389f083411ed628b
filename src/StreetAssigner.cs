/*
 * Picks a random starting street and street number, then a destination street and number, and
 * stores them in shared GameController fields. Awake runs StartingAssignment, which activates the
 * passenger cylinder and logs each pick. It then goes on to the destination steps, which end by
 * setting assignBusPoint.
 */
using UnityEngine;

public class StreetAssigner : MonoBehaviour
{
    public StreetNumHandler myStreetNumHandler;
    public int tmpStartingStreet;
    public int tmpStreetNum;
    public GameObject myPassengerCylinder;
    public int totalStreets;
    public int totalStreetsNum;
    int minStreet = 1;
    public StreetHandler myStreetHandler;

    void Awake()
    {
        StartingAssignment();
    }

    void Start()
    {

    }

    public void StartingAssignment()
    {
        myPassengerCylinder.SetActive(true);

        // A nonzero shared value means an earlier assignment exists, so the new picks must differ
        // from it. If both are zero, this is the first pick.
        if (GameController.startingStreet != 0 || GameController.streetNum != 0)
        {
            do
            {
                // Integer Random.Range excludes its maximum, so this gives 2 to totalStreets, e.g.
                // 2 to 5 when totalStreets is 5. The loop needs at least two possible values to be
                // able to end.
                tmpStartingStreet = Random.Range(minStreet, totalStreets) + 1;

            } while (tmpStartingStreet == GameController.startingStreet);

            do
            {
                tmpStreetNum = Random.Range(minStreet, totalStreetsNum) + 1;

            } while (tmpStreetNum == GameController.streetNum);

            GameController.startingStreet = tmpStartingStreet;
            GameController.streetNum = tmpStreetNum;

        }
        else
        {
            GameController.startingStreet = Random.Range(minStreet, totalStreets) + 1;
            GameController.streetNum = Random.Range(minStreet, totalStreetsNum) + 1;
        }

        Debug.Log("Starting Street " + GameController.startingStreet);
        Debug.Log("Starting Street Number " + GameController.streetNum);

        DestinationAssignment();
    }

    void DestinationAssignment()
    {
        DestinationStreetAssigner();
    }

    void DestinationStreetAssigner()
    {
        // Rejects the starting street. The one-or-two offset is rolled again on each check, so a
        // neighbour such as start+1 is rejected only when that roll comes up 1.
        do
        {
            GameController.destinationStreet = Random.Range(minStreet, totalStreets) + 1;

        } while (GameController.destinationStreet == GameController.startingStreet ||
        GameController.destinationStreet == GameController.startingStreet - Random.Range(1, 3) ||
        GameController.destinationStreet == GameController.startingStreet + Random.Range(1, 3));

        Debug.Log("Destination Street is: " +
        GameController.destinationStreet);


        DestinationStreetNumberAssigner();
    }

    void DestinationStreetNumberAssigner()
    {

        do
        {
            GameController.destinationStreetNum = Random.Range(minStreet, totalStreetsNum) + 1;

        } while (GameController.destinationStreetNum == GameController.streetNum ||
        GameController.destinationStreetNum == GameController.streetNum + Random.Range(1, 3) ||
        GameController.destinationStreetNum == GameController.streetNum - Random.Range(1, 3));

        Debug.Log("Destination Street Number is " + GameController.destinationStreetNum);
        // Setting this flag makes PointsTurnController turn turnPointController on.
        GameController.assignBusPoint = true;
    }


}
