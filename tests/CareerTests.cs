/*
 * Checks that the career record in GameManager's statics survives the data file: saved values
 * return after the statics are cleared, CreatePlayerDataFile keeps an existing file, and a
 * three-byte file is replaced so that a later load reads defaults.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CareerTests
{
    [Fact]
    public void SaveLoadAndUnreadableFile()
    {
        Play.Start("Main");
        GameManager.XP = 1200;
        GameManager.money = 340;
        GameManager.rank = "C2";
        GameManager.days = 3;
        GameManager.totalAccidents = 4;
        GameManager.instance.Save();
        // Every field is cleared first, so the equality below can only pass if Load set them from
        // the file.
        GameManager.XP = GameManager.money = GameManager.days = GameManager.totalAccidents = 0;
        GameManager.rank = "";
        GameManager.instance.Load();
        Assert.Equal((1200, 340, "C2", 3, 4), (GameManager.XP, GameManager.money, GameManager.rank, GameManager.days, GameManager.totalAccidents));

        // An existing file is left alone, whatever the statics hold.
        byte[] saved = File.ReadAllBytes(Play.DataFile);
        GameManager.XP = 9;
        Play.Find("GUIManager").GetComponent<GUIManager>().CreatePlayerDataFile();
        Assert.Equal(saved, File.ReadAllBytes(Play.DataFile));
        Assert.Equal(9, GameManager.XP);

        // Too short to read: rewritten with zeros, the statics keep their values.
        File.WriteAllBytes(Play.DataFile, new byte[] { 1, 2, 3 });
        GameManager.instance.Load();
        Assert.Equal(9, GameManager.XP);
        // The first load only rewrites the file, so this second load is the one that reads it:
        // zero XP and money, rank D5.
        GameManager.instance.Load();
        Assert.Equal((0, 0, "D5"), (GameManager.XP, GameManager.money, GameManager.rank));
    }
}
