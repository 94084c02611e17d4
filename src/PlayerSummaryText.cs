/*
 * Fills this object's Text component with career totals read from GameManager.
 */
using UnityEngine.UI;
using UnityEngine;

public class PlayerSummaryText : MonoBehaviour {
    private Text text;

    void Awake () {
        text = this.GetComponent<Text>();

        // Set once in Awake, so the text shows the values at load time and does not change if they
        // are updated later.
        text.text = "Your Stats\n\n"
            + "Rank: " + GameManager.rank + "\n"
            + "Money Earned: " + GameManager.money + "\n"
            + "Experince Points: " + GameManager.XP + "\n"
            + "Total Monsters Killed: " + GameManager.totalMonstersKilled + "\n"
            + "Total Civilians Killed: " + GameManager.totalCiviliansKilled + "\n"
            + "Total Civilian Accidents: " + GameManager.totalAccidents + "\n"
            + "Total Trees Destroyed: " + GameManager.totalTreesDestroyed + "\n"
            + "Total Houses Destroyed: " + GameManager.totalHousesDestroyed + "\n"
            + "Total Shots Fired: " + GameManager.totalShotsFired;
    }
}
