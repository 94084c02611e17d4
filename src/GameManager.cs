using UnityEngine;
using System.IO;

/// <summary>
/// Game state is held in statics so it survives scene loads; instance points only at the one
/// persistent object. Career stats are saved to and loaded from playerInfo.dat.
/// </summary>
public class GameManager : MonoBehaviour
{
  public static GameManager instance = null;

	public static int XP = 0;
	public static string rank = "D5";
	public static int islandsSanitized = 0;
	public static int monstersKilled = 0;
	public static int housesDestroyed = 0; 
	public static int civiliansKilled = 0;
	public static int treesDestroyed = 0;
	public static int shotsFired = 0;
  public static int days = 0;

	public static int totalShotsFired = 0;
	public static int totalMonstersKilled = 0;
	public static int totalHousesDestroyed = 0;
	public static int totalCiviliansKilled = 0;
	public static int totalTreesDestroyed = 0;
	public static int totalAccidents = 0;

	public static int levelShotsFired = 0;
	public static int levelMonstersKilled = 0;
	public static int levelCiviliansKilled = 0;
	public static int levelHousesDestroyed = 0;
	public static int levelTreesDestroyed = 0;
	public static int levelAccidents = 0;

  public static int shootingPower = 50;
  public static int shootingAngle = -45;
  public static int maxPower = 100;
  public static int minPower = 0;
  public static int maxAngle = 0;
  public static int minAngle = -90;

  public static int monstersLeft = 1;
	public static bool isNewMissionReady = false;

  public static string selectedMunition;
  public static int money = 0;

  public static bool Upgrade_FuelCell_Unlocked = false;
  public static bool Upgrade_HeliPad_Unlocked = false;

  public static int islandWidth = 8;
  public static int islandHeight = 8;

  public static string weaponSelected = "Shell";

	public static string lastIslandType;
  public static string StartingIslandType = "Block";
	public static string islandSetType = StartingIslandType;
  public static int islandSetNumber = 1;
  public static int islandSetCounter = 1;
	public static bool islandSetFinished = false;

	public static float seaLevel = -1.6f;

	public static string controlSet = "PlayerView";

  //-------------------------------------------------------------------------
  void OnEnable()
  {
      // Load runs on enable; with no save file it creates one with zero values. A duplicate that
      // Awake is destroying leaves the statics as they are.
      if (instance == this)
        Load();
  }

  //-------------------------------------------------------------------------
  void Start()
  {
    // The integer Random.Range excludes the max, so width and height are 4 to 32.
    islandWidth = Random.Range(4, 33);
    islandHeight = Random.Range(4, 33);
  }

	//Awake is always called before any Start functions
	void Awake()
	{
		//Check if instance already exists
		if (instance == null)
		{
			//Sets this to not be destroyed when reloading scene
			DontDestroyOnLoad(gameObject);
			//if not, set instance to this
			instance = this;
		}
		//If instance already exists and it's not this:
		else if (instance != this)
			//Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameManager.
			Destroy(gameObject);
	}

  //-------------------------------------------------------------------------
  //Writes in the data file.
  public void New()
  {
    // FileMode.Create truncates any existing file, so this replaces the save with zeros. The
    // static fields are not changed.
    FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Create);
    PlayerData data = new PlayerData();
    
    //Add the values we want to save to the temporary PlayerData object
    data.days = 0;
    data.money = 0;
    data.experience = 0;
    data.sanitizedIslands = 0;
    data.shotsFired = 0;
    data.rank = "D5";
    data.monstersKilled = 0; 
    data.civiliansKilled = 0;
    data.housesDestroyed = 0; 
    data.treesDestroyed = 0;
    data.accidents = 0;
    
    //Write the PlayerData object to our file stream
    WriteData(file, data);
    file.Close();
  }
  
  //-------------------------------------------------------------------------
  //Writes in the data file.
  public void Save()
  {
    // Writes the current totals, not the per-level counters; ResetLevelStats adds those in first.
    FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Create);
    PlayerData data = new PlayerData();
    
    //Add the values we want to save to the temporary PlayerData object
    data.money = money;
    data.experience = XP;
    data.sanitizedIslands = islandsSanitized;
    data.shotsFired = totalShotsFired;
    data.rank = rank;
    data.monstersKilled = totalMonstersKilled; 
    data.civiliansKilled = totalCiviliansKilled;
    data.housesDestroyed = totalHousesDestroyed; 
    data.treesDestroyed = totalTreesDestroyed;
    data.accidents = totalAccidents;
    data.days = days;
    //Write the PlayerData object to our file stream
    WriteData(file, data);
    file.Close();
  }
  
  //-------------------------------------------------------------------------
  //Reads from the data file.
  public void Load()
  {
    //if the file exists do this:
    if(File.Exists(Application.persistentDataPath + "/playerInfo.dat")) 
    {
      FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
      PlayerData data = ReadData(file);
      file.Close();

      // Unreadable data is replaced by a zeroed file, but the statics keep their current values.
      if(data == null)
      {
        New();
        return;
      }
      
      XP = data.experience;
      islandsSanitized = data.sanitizedIslands;
      totalTreesDestroyed= data.treesDestroyed;
      totalCiviliansKilled = data.civiliansKilled;
      totalHousesDestroyed = data.housesDestroyed;
      totalMonstersKilled = data.monstersKilled;
      totalShotsFired = data.shotsFired;
      rank = data.rank;
      money = data.money;
      totalAccidents = data.accidents;
      days = data.days;
      }else{
      //Otherwise start the data file over from new.
      New();
      
      
    }
  }

  //-------------------------------------------------------------------------
  static void WriteData(FileStream file, PlayerData data)
  {
    // The field order here must match ReadData exactly. A null rank is written as an empty string,
    // so the length-prefixed string always has a value.
    BinaryWriter writer = new BinaryWriter(file);
    writer.Write(data.money);
    writer.Write(data.experience);
    writer.Write(data.rank ?? "");
    writer.Write(data.sanitizedIslands);
    writer.Write(data.shotsFired);
    writer.Write(data.monstersKilled);
    writer.Write(data.housesDestroyed);
    writer.Write(data.civiliansKilled);
    writer.Write(data.treesDestroyed);
    writer.Write(data.accidents);
    writer.Write(data.days);
    writer.Flush();
  }

  //-------------------------------------------------------------------------
  static PlayerData ReadData(FileStream file)
  {
    BinaryReader reader = new BinaryReader(file);
    PlayerData data = new PlayerData();
    try
    {
      // A file shorter than the eleven fields throws EndOfStreamException, which is an
      // IOException. This then returns null and Load rewrites the file.
      data.money = reader.ReadInt32();
      data.experience = reader.ReadInt32();
      data.rank = reader.ReadString();
      data.sanitizedIslands = reader.ReadInt32();
      data.shotsFired = reader.ReadInt32();
      data.monstersKilled = reader.ReadInt32();
      data.housesDestroyed = reader.ReadInt32();
      data.civiliansKilled = reader.ReadInt32();
      data.treesDestroyed = reader.ReadInt32();
      data.accidents = reader.ReadInt32();
      data.days = reader.ReadInt32();
    }
    catch(IOException)
    {
      return null;
    }
    return data;
  }

  //Update is called every frame.
  void Update()
  {
    if(Application.loadedLevelName == "Game") 
    {
      // Counted every frame. The mission ends on the first frame with no Monster-tagged objects
      // while isNewMissionReady is set.
      monstersLeft = GameObject.FindGameObjectsWithTag("Monster").Length;

      if(monstersLeft == 0 && isNewMissionReady == true) 
      {
				lastIslandType = islandSetType;
			  // Each finished mission advances the day and the position within the current island
			  // set.
			  islandSetCounter++;
        days++;
        
				//random next islands set:
				if(islandSetCounter > islandSetNumber)
				{
					// A new set holds 1 or 2 islands because the max of 3 is excluded. Each of the
					// 14 types, 0 to 13, is equally likely.
					islandSetNumber = Random.Range(1,3);
					islandSetCounter = 1;
					int randomIslandType = Random.Range(0,14);
					if(randomIslandType == 0)
						islandSetType = "Block";
					if(randomIslandType == 1)
						islandSetType = "Ramp";
					if(randomIslandType == 2)
						islandSetType = "Pillar";
					if(randomIslandType == 3)
						islandSetType = "T";
					if(randomIslandType == 4)
						islandSetType = "Cave";
					if(randomIslandType == 5)
						islandSetType = "Bait";
					if(randomIslandType == 6)
						islandSetType = "Pits";
					if(randomIslandType == 7)
						islandSetType = "Bowl";
					if(randomIslandType == 8)
						islandSetType = "Bridge";
					if(randomIslandType == 9)
						islandSetType = "Inverted";
					if(randomIslandType == 10)
						islandSetType = "Mushroom";
					if(randomIslandType == 11)
						islandSetType = "Stair";
					if(randomIslandType == 12)
						islandSetType = "InvertedMonsterIsland";
					if(randomIslandType == 13)
						islandSetType = "InfectedMushroom";
					
					islandSetFinished = true;

				}

        HUD.showGUI = false;
			  // Resetting monstersLeft and clearing the ready flag make this branch run once per
			  // mission. The raised totals are not saved here.
			  monstersLeft = 1;
        islandsSanitized++;
        isNewMissionReady = false;
        sceneFadeInOut.sceneEnding = true;
      }

    }

    // new island, changed vars are set back to zero, variables randomised:
		if(!isNewMissionReady && Application.loadedLevelName=="MissionIntro")
    {
      HUD.showGUI = true;
      shootingPower = 50;
      shootingAngle = -45;
      islandWidth = Random.Range(4, 33);
      islandHeight = Random.Range(4, 33);
      isNewMissionReady = true;
    }
  }

	//demonstration for using the console:
  public static void LogSomeOutput(string Message)
  {
    // Null messages are skipped.
    if(Message != null)
      Debug.Log(Message);
  }

}

[System.Serializable]
class PlayerData
{
    //Add variables in here that you want to save.
    public int money;
    public int experience;
    public string rank;
    public int sanitizedIslands;
    public int shotsFired;
    public int monstersKilled ;
    public int housesDestroyed ;
    public int civiliansKilled;
    public int treesDestroyed;
    public int accidents;
    public int days;
}
