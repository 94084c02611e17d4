/*
 * Waits for a Fire1 release and then loads NextSceneName; on MissionSummary it first adds each
 * level counter to its total, saves, zeroes the level counters and restores the starting angle and
 * power.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputManagerNextScreen : MonoBehaviour
{
    public string NextSceneName = "Game";

    void Awake()
    {
    }

    void Update()
    {
        if (Input.GetButtonUp("Fire1"))
        {
            // Save runs after the totals grow and before the level counters are zeroed.
            if (Application.loadedLevelName == "MissionSummary")
            {
                GameManager.totalCiviliansKilled += GameManager.levelCiviliansKilled;
                GameManager.totalShotsFired += GameManager.levelShotsFired;
                GameManager.totalMonstersKilled += GameManager.levelMonstersKilled;
                GameManager.totalHousesDestroyed += GameManager.levelHousesDestroyed;
                GameManager.totalTreesDestroyed += GameManager.levelTreesDestroyed;
                GameManager.totalAccidents += GameManager.levelAccidents;

                GameManager.instance.Save();

                // Reset all of the level stats
                GameManager.levelShotsFired = 0;
                GameManager.levelMonstersKilled = 0;
                GameManager.levelCiviliansKilled = 0;
                GameManager.levelHousesDestroyed = 0;
                GameManager.levelTreesDestroyed = 0;
                GameManager.levelAccidents = 0;

                // Put the barrell back to its proper 0 position
                GameManager.shootingAngle = -45;

                // Reset the shooting power
                GameManager.shootingPower = 50;
            }

            // Runs from any scene, so NextSceneName, Game unless set in the Inspector, decides
            // where each screen leads.
            Application.LoadLevel(NextSceneName);
        }
    }
}
