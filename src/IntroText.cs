/*
 * Builds a one-off intro message for a Unity UI Text on the same GameObject. Awake fills four
 * string pools, draws one random entry from each, and writes the combined message into the Text.
 * Nothing runs after Awake, so the message stays fixed for the life of the component.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IntroText : MonoBehaviour
{

    /// <summary>
    /// Island name made by joining one start piece and one mid piece.
    /// </summary>
    string randomName;
    string randomHeadline;
    /// <summary>
    /// Each list is filled only in Awake and read only by the draws there, so every list has at
    /// least one entry before it is indexed.
    /// </summary>
    List<string> IslandNameStart = new List<string>();
    List<string> IslandNameMid = new List<string>();
    List<string> Headlines = new List<string>();
    List<string> Tips = new List<string>();
    string randomTip;
    /// <summary>
    /// Text component on this GameObject that receives the final message.
    /// </summary>
    Text text;

    /// <summary>
    /// All work happens here, so the text is set before Start or the first frame draws it.
    /// </summary>
    void Awake()
    {

        // This GameObject must carry a Text; without one this returns null and the assignment to
        // text.text at the end of Awake throws.
        text = GetComponent<Text>();

        // The start pool holds 37 pieces in three groups; only the list count matters to the draw,
        // not the grouping.
        IslandNameStart.Add("Aoh");
        IslandNameStart.Add("Euh");
        IslandNameStart.Add("Ioh");
        IslandNameStart.Add("Ouh");
        IslandNameStart.Add("Uoh");
        IslandNameStart.Add("Yoh");
        IslandNameStart.Add("Auh");
        IslandNameStart.Add("Eoh");
        IslandNameStart.Add("Iuh");
        IslandNameStart.Add("Ooh");
        IslandNameStart.Add("Uuh");
        IslandNameStart.Add("Yuh");

        IslandNameStart.Add("My");
        IslandNameStart.Add("Ni");
        IslandNameStart.Add("To");
        IslandNameStart.Add("Wy");
        IslandNameStart.Add("Pu");
        IslandNameStart.Add("Ve");
        IslandNameStart.Add("Zy");
        IslandNameStart.Add("Tyu");

        IslandNameStart.Add("Mali");
        IslandNameStart.Add("Noli");
        IslandNameStart.Add("Shun");
        IslandNameStart.Add("Shin");
        IslandNameStart.Add("Chun");
        IslandNameStart.Add("Chin");
        IslandNameStart.Add("Ngy");
        IslandNameStart.Add("Am");
        IslandNameStart.Add("Loui");
        IslandNameStart.Add("Miss");
        IslandNameStart.Add("Dela");
        IslandNameStart.Add("New");
        IslandNameStart.Add("Papa");
        IslandNameStart.Add("Ryu");
        IslandNameStart.Add("Gyo");
        IslandNameStart.Add("Shyu");
        IslandNameStart.Add("Chyo");

        // The 40 mid pieces give 37 × 40 = 1480 start and mid pairs, and the same pair can come
        // from more than one draw because some pieces repeat across pools.
        IslandNameMid.Add("Muck");
        IslandNameMid.Add("Duli");
        IslandNameMid.Add("Plip");
        IslandNameMid.Add("Tum");
        IslandNameMid.Add("Rubby");
        IslandNameMid.Add("Qxychyl");
        IslandNameMid.Add("Wumb");
        IslandNameMid.Add("Lemm");
        IslandNameMid.Add("Kra");
        IslandNameMid.Add("Jahl");
        IslandNameMid.Add("Humi");
        IslandNameMid.Add("Gali");
        IslandNameMid.Add("Fin");
        IslandNameMid.Add("Sum");
        IslandNameMid.Add("Zyz");
        IslandNameMid.Add("Xyz");
        IslandNameMid.Add("Cudd");
        IslandNameMid.Add("Vil");
        IslandNameMid.Add("Bum");
        IslandNameMid.Add("Nal");
        IslandNameMid.Add("Mut");
        IslandNameMid.Add("Un");
        IslandNameMid.Add("On");
        IslandNameMid.Add("Ti");
        IslandNameMid.Add("To");
        IslandNameMid.Add("Op");
        IslandNameMid.Add("Tyl");
        IslandNameMid.Add("Zilla");
        IslandNameMid.Add("Zoid");
        IslandNameMid.Add("City");
        IslandNameMid.Add("Town");
        IslandNameMid.Add("Big");
        IslandNameMid.Add("Sha");
        IslandNameMid.Add("Dow");
        IslandNameMid.Add("And");
        IslandNameMid.Add("The");
        IslandNameMid.Add("Cru");
        IslandNameMid.Add("Rhy");
        IslandNameMid.Add("Ms");
        IslandNameMid.Add("So");

        // Twenty headlines, any one of which can open the message.
        Headlines.Add("Crush The Monsters!");
        Headlines.Add("Leave No Survivors! ...Except Humans.");
        Headlines.Add("Monsters Have Invaded Again!");
        Headlines.Add("Monster Season Is Always Open!");
        Headlines.Add("Monster Hunters Needed!");
        Headlines.Add("Eleminate All The Monsters!");
        Headlines.Add("Monsters Must Go!");
        Headlines.Add("Monster Epidemic!");
        Headlines.Add("The World Needs You!");
        Headlines.Add("Fight!");
        Headlines.Add("Eradicate The Vermin!");
        Headlines.Add("Save The Island!");
        Headlines.Add("Help Humanity!");
        Headlines.Add("Can You Do It?");
        Headlines.Add("Hunt Them Down!");
        Headlines.Add("Monsters Beware!");
        Headlines.Add("Monster Hunt!");
        Headlines.Add("Monsters Again!");
        Headlines.Add("Monster War!");
        Headlines.Add("The Humans Will Win!");

        // Eleven gameplay tips, one of which is shown per intro.
        Tips.Add("Shooting Civilians Lowers Experience Points.");
        Tips.Add("There is No Penalty For Non Shooting Civilian Accidents.");
        Tips.Add("Destroying Island Blocks Earns Money.");
        Tips.Add("1 Shot Per Kill Earns A SSS Level Grade and Bonuses.");
        Tips.Add("Destroy Island Blocks To Get Civilians Clear of Shooting.");
        Tips.Add("The Mission Ends When All the Monsters are Destroyed.");
        Tips.Add("High Mission Grades Earn Bonuses.");
        Tips.Add("Low Mission Grades can Incur Penalties.");
        Tips.Add("Use The Drone to Scout the Island.");
        Tips.Add("Humans Are Detected By The Drone.");
        Tips.Add("Monsters Can Be Killed A Few Ways.");

        // The integer overload of Random.Range excludes its upper bound, so indices run from 0 to
        // Count − 1. The two pieces are joined with no space, for example "Ni" and "Fin" give
        // "NiFin".
        randomName = IslandNameStart[Random.Range(0, IslandNameStart.Count)] + IslandNameMid[Random.Range(0, IslandNameMid.Count)];
        randomHeadline = Headlines[Random.Range(0, Headlines.Count)];
        // Each draw is independent, so headline, name and tip can pair in any combination.
        randomTip = Tips[Random.Range(0, Tips.Count)];

        // Blank lines separate the headline, infection line, tip and sign-off. The tip follows
        // "Tip:" with no space added.
        text.text = randomHeadline + "\n\nThe Island " + randomName + " Has Been Infected!\n\nTip:" + randomTip + "\n\nGood Luck Hunter!";

    }

}
