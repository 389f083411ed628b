/*
 * Covers mission mode: five passengers picked up in turn, then the destination and the
 * level-complete panel; the minutes-and-seconds countdown and the extra time from its ad; and
 * which passenger contacts count as hits. Every object is wired by hand, triggers arrive through
 * SendMessage, and results are read from GameController.missionCounter, the panels, the
 * passengers' active states and the arrow's target.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : SceneTest
{
    [Fact]
    public void FivePassengersInTurnThenTheDestinationThenLevelComplete()
    {
        Transform bus = new GameObject("Bus").transform;
        GameObject[] hanas = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            hanas[i] = new GameObject("Hana " + i) { tag = "Hana" };
            hanas[i].AddComponent<Animator>();
            // Each passenger needs an Animator, whose "walk" flag the door checks, and a Collider
            // to send as the trigger argument.
            hanas[i].AddComponent<Collider>();
        }
        // The door counts whatever Hana-tagged trigger it meets once she has walked: at the end,
        // the destination's.
        GameObject destination = new GameObject("Destination") { tag = "Hana" };
        destination.SetActive(false);
        MissionBusDoorTouch door = new GameObject("Bus Door").AddComponent<MissionBusDoorTouch>();
        door.emptyPanal = new GameObject("Empty Panel");
        DirctionArrow arrow = new GameObject("Arrow").AddComponent<DirctionArrow>();
        arrow.myArrowPos = arrow.transform;
        arrow.myCarPos = bus;
        arrow.target = destination.transform;
        MissionCounterController counter = new GameObject("Counter").AddComponent<MissionCounterController>();
        counter.destinationCylinder = destination;
        counter.myDirectionArrow = arrow;
        counter.myLevelCompletePanal = new GameObject("Level Complete Panel");
        counter.myLevelCompletePanal.SetActive(false);
        counter.myMissionBusDoorTouch = door;
        // A mission quit midway left its count behind.
        GameController.missionCounter = 3;
        // The first frame must reset the leftover 3, because the loop expects the count to be 0
        // before the first passenger is touched.
        Frames(1);

        // For each passenger i, only she is active and targeted by the arrow. A touch while she
        // stands leaves the count at i. Once her walk flag is set and a frame has passed, a second
        // touch hides her and raises the count to i + 1, and a further frame brings up the next
        // passenger.
        for (int i = 0; i < 5; i++)
        {
            Assert.Same(hanas[i].transform, arrow.target);
            for (int j = 0; j < 5; j++) Assert.Equal(i == j, hanas[j].activeSelf);
            door.gameObject.SendMessage("OnTriggerEnter", hanas[i].GetComponent<Collider>());
            Assert.Equal(i, GameController.missionCounter);
            hanas[i].GetComponent<Animator>().SetBool("walk", true);
            Frames(1);
            door.gameObject.SendMessage("OnTriggerEnter", hanas[i].GetComponent<Collider>());
            Assert.False(hanas[i].activeSelf);
            Assert.Equal(i + 1, GameController.missionCounter);
            Frames(1);
        }
        // After the fifth passenger, the destination is shown and becomes the arrow's target.
        Assert.True(destination.activeSelf);
        Assert.Same(destination.transform, arrow.target);

        // The destination gets its collider only now. Touching it and running one frame shows the
        // level-complete panel, returns the count to 0 and hides the arrow's object.
        door.gameObject.SendMessage("OnTriggerEnter", destination.AddComponent<Collider>());
        Frames(1);
        Assert.True(counter.myLevelCompletePanal.activeSelf);
        Assert.Equal(0, GameController.missionCounter);
        Assert.False(arrow.gameObject.activeSelf);
    }

    [Fact]
    public void MissionTimerCountsDownToTheTimeEndPanelAndTheAdAddsTime()
    {
        MissionTimeController timer = new GameObject("Timer").AddComponent<MissionTimeController>();
        timer.min = 1;
        timer.sec = 2;
        timer.timer = new GameObject("Timer Text").AddComponent<Text>();
        timer.timeEndPanal = new GameObject("Time End Panel");
        timer.timeEndPanal.SetActive(false);

        // One second in, the text reads "1 : 2"; two seconds later it reads "0 : 60", so the
        // seconds field shows 60 once the minute has dropped.
        Frames(1, 1f);
        Assert.Equal("1 : 2", timer.timer.text);
        Frames(2, 1f);
        Assert.Equal("0 : 60", timer.timer.text);
        Assert.False(timer.timeEndPanal.activeSelf);
        // Sixty more seconds bring up the time-end panel. Thirty after that, the text rests at "0
        // : 0" rather than going below it.
        Frames(60, 1f);
        Assert.True(timer.timeEndPanal.activeSelf);
        Frames(30, 1f);
        Assert.Equal("0 : 0", timer.timer.text);

        // After AddTimeAd, one frame is enough for the panel to close.
        timer.AddTimeAd();
        Frames(1, 1f);
        Assert.False(timer.timeEndPanal.activeSelf);
    }

    [Fact]
    public void TouchingAStandingPassengerIsAHitAndAWalkingOneIsNot()
    {
        GameObject hana = new GameObject("Hana") { tag = "Hana" };
        Animator animator = hana.AddComponent<Animator>();
        Collider hanaCollider = hana.AddComponent<Collider>();
        BusHitController busHit = new GameObject("Bus").AddComponent<BusHitController>();
        busHit.gameOverPanal = new GameObject("Game Over Panel");
        MissionHitScriptController missionHit = new GameObject("Mission Bus").AddComponent<MissionHitScriptController>();
        missionHit.myHitPanal = new GameObject("Hit Panel");
        missionHit.myMissionBusDoorTouch = new GameObject("Door").AddComponent<MissionBusDoorTouch>();
        Frames(1);

        // The walking case runs first and the standing case second. Both panels are reset at the
        // start of each round, and a frame passes after the walk flag changes before the two
        // touches are sent.
        foreach (bool walking in new[] { true, false })
        {
            busHit.gameOverPanal.SetActive(false);
            missionHit.myHitPanal.SetActive(false);
            animator.SetBool("walk", walking);
            Frames(1);
            busHit.gameObject.SendMessage("OnTriggerEnter", hanaCollider);
            missionHit.gameObject.SendMessage("OnTriggerEnter", hanaCollider);
            // A walking passenger hits neither the bus nor the mission bus; a standing one opens
            // both panels.
            Assert.Equal(!walking, busHit.gameOverPanal.activeSelf);
            Assert.Equal(!walking, missionHit.myHitPanal.activeSelf);
        }
    }
}
