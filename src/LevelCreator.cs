using UnityEngine;

/// <summary>
/// Builds the whole level once, in Start. The tile builders share xPos and yPos as a moving origin,
/// so only one island builder should run per scene load. Any builder that runs later starts from
/// wherever the previous one left these fields.
/// </summary>
public class LevelCreator : MonoBehaviour {
	//Tilemaps
	float xPos;//calculates where to place tile on x and y axis
	float yPos;
	/// <summary>
	/// Every placement multiplies grid steps by this value. Changing it respaces all tiles, clouds,
	/// waves and spawned objects, but not the art inside each prefab.
	/// </summary>
	public float tileSize = 1.6f;//the size of a tile, do not change unless you have a custom tilemap


	/// <summary>
	/// Picks both the camera colour and the "Wave_" prefab. Start sets it before either is used, so
	/// the 1 here is only read if those methods run earlier.
	/// </summary>
	private int bgWaveNumber=1;//determines background color type
		
	/// <summary>
	/// Resources.UnloadUnusedAssets starts an asynchronous operation that is not waited on here.
	/// Start may begin loading prefabs while the unload is still running.
	/// </summary>
	void Awake ()
	{
		// unloading unused assets is slow but it reduces ram footage
		Resources.UnloadUnusedAssets ();
	}

	void Start ()
	{
		// The integer overload of Random.Range excludes the upper bound, so this yields 1 to 5.
		// That matches the five colour cases in ChangeBgColor and the "Wave_1" to "Wave_5" names.
		bgWaveNumber = Random.Range (1, 6);

		// Runs before the ocean tiles are created. Both read bgWaveNumber, so sky colour and wave
		// prefab always come from the same roll.
		ChangeBgColor ();
		
		//Create Background planets
		CreateBackground ();

		//Create background clouds
		SpawnBgClouds ();
		// Create Cloud Tiles
		CreateCloudTiles (GameManager.islandWidth);

		//Create WaterTile layers
		CreateOceanTiles (-64, 0.4f, 128, -1000, "OceanWavesBg"); //water num1
		// The four wave rows step down by 0.8 in y. Each row starts at x = -64, and its 128 tiles
		// reach x = -64 + 127 * 1.6 = 139.2, so the water runs past both sides of an island built
		// near the origin. The background row uses sorting order -1000 and sits behind the island
		// tiles. The three foreground rows use 1000, 2000 and 3000 and draw over it in that order.
		CreateOceanTiles (-64, -0.4f, 128, 1000, "OceanWavesFg1");//water num2
		CreateOceanTiles (-64, -1.2f, 128, 2000, "OceanWavesFg2");//water num3
		CreateOceanTiles (-64, -2, 128, 3000, "OceanWavesFg3");//water num4
			
		// Create a new island 
		CreateIsland ();
		// Set only after CreateIsland returns, so anything that polls this flag sees a level that
		// is fully instantiated.
		GameManager.isNewMissionReady = true;

	}

	//This function changes bg colours
	void ChangeBgColor ()
	{
		// GameObject.Find returns null when no object has that name. The GetComponent chain then
		// throws, so the scene must contain objects named "Main Camera" and "DroneCamera", each
		// with a Camera.
		Camera camera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
		// backgroundColor only shows when clearFlags is SolidColor, so this must be set for the
		// colour below to take effect.
		camera.clearFlags = CameraClearFlags.SolidColor;

		Camera dronecam = GameObject.Find ("DroneCamera").GetComponent<Camera> ();
		dronecam.clearFlags = CameraClearFlags.SolidColor;

		// Each case gives both cameras the same opaque colour, so switching views keeps the sky
		// consistent. A bgWaveNumber outside 1 to 5 leaves the cameras' previous colours.
		if (bgWaveNumber == 1) {
			camera.backgroundColor = new Color32 (56, 97, 106, 255);
			dronecam.backgroundColor = new Color32 (56, 97, 106, 255);

		}
		if (bgWaveNumber == 2) {
			
			camera.backgroundColor = new Color32 (29, 95, 61, 255);
			dronecam.backgroundColor = new Color32 (29, 95, 61, 255);
		}

		if (bgWaveNumber == 3) {
			camera.backgroundColor = new Color32 (31, 29, 95, 255);
			dronecam.backgroundColor = new Color32 (31, 29, 95, 255);

		}

		if (bgWaveNumber == 4) {
			camera.backgroundColor = new Color32 (95, 34, 29, 255);
			dronecam.backgroundColor = new Color32 (95, 34, 29, 255);
		}

		if (bgWaveNumber == 5) {
			
			camera.backgroundColor = new Color32 (95, 29, 78, 255);
			dronecam.backgroundColor = new Color32 (95, 29, 78, 255);
		}

	}

	/// <summary>
	/// Lays a horizontal row of Width wave tiles one tileSize apart, starting at (waterX, waterY).
	/// The sortingOrder sets the draw layer. parentName must name an existing scene object, or the
	/// parent lookup throws.
	/// </summary>
	void CreateOceanTiles (float waterX, float waterY, int Width, int waterSortingOrder, string parentName)
	{

		for (int i = 0; i < Width; i++) {
			
			// One Resources.Load and one Find per tile. With 4 rows of 128 tiles, this loop runs
			// 512 times during Start.
			GameObject waterTile = Instantiate (Resources.Load ("Wave_" + bgWaveNumber, typeof(GameObject))) as GameObject;

			waterTile.transform.position = new Vector3 (waterX + i * tileSize, waterY, 0);
			waterTile.name = "WaterTile";
			waterTile.GetComponent<Renderer> ().sortingOrder = waterSortingOrder; 

			waterTile.transform.parent = GameObject.Find (parentName).transform; //Link him to the level
		}



	}

	/// <summary>
	/// Picks one of "Sky_1" to "Sky_3" (upper bound exclusive). It is placed at z = 100, far behind
	/// the z = 0 tiles, and 128 units up.
	/// </summary>
	void CreateBackground ()
	{
		//create background tile
		GameObject backdrop = Instantiate (Resources.Load ("Sky_" + Random.Range (1, 4), typeof(GameObject))) as GameObject;
		backdrop.name = "Backdrop";

		backdrop.transform.parent = GameObject.Find ("Sky").transform; //Link him to the level
		// Set after parenting, so this is the world position regardless of where "Sky" sits.
		backdrop.transform.position = new Vector3 (0, 128, 100); 
	}

	/// <summary>
	/// Dispatches on GameManager.islandSetType. Random sizes are rolled here for the parameterised
	/// shapes. Integer ranges exclude the upper bound: Ramp gets width 4 to 12 and height 4 to 8;
	/// Block gets width 4 to 12 and height 2 to 8.
	/// </summary>
	void CreateIsland ()
	{
		string islandSetType = GameManager.islandSetType;

		switch (islandSetType)
		{
		case "Cave": CreateCaveIsland (); break;
		case "Bait": CreateSimpleBaitIsland (); break;
		case "Pits": CreatePitsIsland (); break;
		case "Bowl": CreateBowlIsland (); break;
		case "Bridge": CreateBridgeIsland (); break;
		case "Mushroom": CreateMushroomIsland (); break;
		case "InfectedMushroom": CreateInfectedMushroomIsland (); break;
		case "Inverted": CreateInvertedIsland (); break;
		case "Stair": CreateStairIsland (); break;
		case "InvertedMonsterIsland": CreateInvertedMonsterIsland (); break;
		case "Ramp": CreateRampIsland (Random.Range(4,13), Random.Range(4,9)); break;
		case "Block": CreateBlockIsland (Random.Range(4,13), Random.Range(2,9)); break;
		// Only the count argument shapes the Pillar island, because CreatePillarIsland re-rolls
		// width and height for every pillar.
		case "Pillar": CreatePillarIsland (Random.Range(2,8),Random.Range(2,5),Random.Range(2,11)); break;
		case "T": CreateTIsland (Random.Range(3,9), Random.Range(2,5), Random.Range(2,5), Random.Range(6,13)); break;
		// An unknown or empty islandSetType falls back to the same Block island with the same size
		// ranges.
		default: CreateBlockIsland(Random.Range(4,13), Random.Range(2,9)); break;
		}

	}


	/// <summary>
	/// Spawns 0 to 17 background clouds, and zero is possible. No position is set, so each cloud
	/// keeps its prefab's position, offset by the "Sky" parent.
	/// </summary>
	void SpawnBgClouds ()
	{

		int r = Random.Range (0, 18);

		for (int i = 0; i < r; i++) {
			GameObject cloudTile = Instantiate (Resources.Load ("BgCloud_" + Random.Range (1, 4), typeof(GameObject))) as GameObject;

			cloudTile.name = "BgCloud";
			cloudTile.transform.parent = GameObject.Find ("Sky").transform;

		}

	}


	/// <summary>
	/// One cloud per column from x = 0 to (Width - 1) * tileSize. The height is
	/// GameManager.islandHeight tiles plus a random float in [0, 6.4]. The float overload of
	/// Random.Range includes its upper bound.
	/// </summary>
	void CreateCloudTiles (int Width)
	{
		for (int i = 0; i < Width; i++) {
			GameObject cloudTile = Instantiate (Resources.Load ("Cloud_" + Random.Range (1, 4), typeof(GameObject))) as GameObject;
			cloudTile.transform.position = new Vector3 (i * tileSize, GameManager.islandHeight * tileSize + Random.Range (0, 6.4f), 0);
			cloudTile.name = "Cloud";

			cloudTile.transform.parent = GameObject.Find ("Clouds").transform; //Link him to the level
		}


	}


	/// <summary>
	/// A stepped, upside-down triangle built from monster blocks. One tile sits at the bottom, and
	/// each row above is 2 tiles wider. This variant spawns nothing on top.
	/// </summary>
	void CreateInvertedMonsterIsland ()
	{
		// Get the top height value for the island
		int islandHeight = Random.Range (3, 9);
		// The start is shifted right by islandHeight tiles. The widest row then reaches x = 0 when
		// the origin starts at 0. Example: islandHeight 3 gives a start at 4.8, and the top row
		// spans 1.6 to 8.0.
		xPos = islandHeight * tileSize;


		GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
		dirtTile.transform.position = new Vector3 (xPos, yPos, 0);
		dirtTile.name = "MonsterBlock";
		dirtTile.transform.parent = GameObject.Find ("Island").transform;

		GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
		dirtTile2.transform.position = new Vector3 (xPos, yPos, 0);
		dirtTile2.name = "Dirt";
		dirtTile2.transform.parent = GameObject.Find ("Island").transform;

		// Raises the origin by one tile, so row i of the triangle sits at yPos + (i + 1) *
		// tileSize above the single bottom tile.
		yPos = yPos + tileSize;
		//create island
		for (int i = 0; i < islandHeight; i++) {
			//tile width
			int tileWidth = i * 2 + 1;

			// Row i has 2i + 1 tiles, starting at the current xPos. xPos moves one tile left after
			// each row, so every row stays centred on the bottom tile.
			for (int j = 0; j < tileWidth; j++) {
				GameObject dirtTileInvert = Instantiate (Resources.Load (("MonsterBlock_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;

				dirtTileInvert.transform.position = new Vector3 (xPos + j * tileSize, yPos + i * tileSize, 0);
				dirtTileInvert.name = "Dirt";
				dirtTileInvert.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTileInvert2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (5, 9)), typeof(GameObject))) as GameObject;

				dirtTileInvert2.transform.position = new Vector3 (xPos + j * tileSize, yPos + i * tileSize, 0);
				dirtTileInvert2.name = "Dirt";
				dirtTileInvert2.transform.parent = GameObject.Find ("Island").transform;


			}
			// This shift is applied after the row is drawn. Row i therefore starts i tiles left of
			// the bottom tile.
			xPos = xPos - tileSize;
		}


	}

	/// <summary>
	/// The same triangle as CreateInvertedMonsterIsland, built from dirt tiles. It also places one
	/// object per tile along the top row.
	/// </summary>
	void CreateInvertedIsland ()
	{
		// Get the top height value for the island
		int islandHeight = Random.Range (3, 9);
		xPos = islandHeight * tileSize;


		// Integer ranges exclude the top, so the picks are "Dirt_26" and "Dirt_27" here and
		// "DirtBg_1" to "DirtBg_3" below.
		GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (26, 28)), typeof(GameObject))) as GameObject;
		dirtTile.transform.position = new Vector3 (xPos, yPos, 0);
		dirtTile.name = "Dirt";
		dirtTile.transform.parent = GameObject.Find ("Island").transform;

		GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
		dirtTile2.transform.position = new Vector3 (xPos, yPos, 0);
		dirtTile2.name = "Dirt";
		dirtTile2.transform.parent = GameObject.Find ("Island").transform;

		// Raises the origin by one tile. The top row (i = islandHeight - 1) then lies at yPos +
		// (islandHeight - 1) * tileSize, and the spawn height yPos + islandHeight * tileSize is
		// exactly one tile above it.
		yPos = yPos + tileSize;
		//create island
		for (int i = 0; i < islandHeight; i++) {
			//tile width
			int tileWidth = i * 2 + 1;

			for (int j = 0; j < tileWidth; j++) {
				GameObject dirtTileInvert = Instantiate (Resources.Load (("Dirt_" + Random.Range (26, 28)), typeof(GameObject))) as GameObject;

				dirtTileInvert.transform.position = new Vector3 (xPos + j * tileSize, yPos + i * tileSize, 0);
				dirtTileInvert.name = "Dirt";
				dirtTileInvert.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTileInvert2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTileInvert2.transform.position = new Vector3 (xPos + j * tileSize, yPos + i * tileSize, 0);
				dirtTileInvert2.name = "Dirt";
				dirtTileInvert2.transform.parent = GameObject.Find ("Island").transform;


				//add monster on last row
				if (i == (islandHeight - 1)) {

					//decide what to spawn
					int setWhatToSpawn = Random.Range (0, 4);

					// Forcing a monster on the first tile of the top row guarantees at least one
					// monster on this island.
					if (j == 0) {
						setWhatToSpawn = 0;
					}

					if (setWhatToSpawn == 0) {
						GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
						// The xPos used here is the start of the top row, because the left shift
						// only happens after the row's j loop.
						monsterTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (islandHeight) * tileSize, 0);
						monsterTile.name = "Monster";
						monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
						monsterTile.tag = "Monster";

					}

					if (setWhatToSpawn == 1) {
						GameObject HouseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
						HouseTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (islandHeight) * tileSize, 0);
						HouseTile.name = "House";
						HouseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
					}

					if (setWhatToSpawn == 2) {
						GameObject ThingTile = Instantiate (Resources.Load (("Thing_" + Random.Range (1, 17)), typeof(GameObject))) as GameObject;
						ThingTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (islandHeight) * tileSize, 0);
						ThingTile.name = "Thing";
						ThingTile.transform.parent = GameObject.Find ("Island").transform; //Link him to the level
					}

					if (setWhatToSpawn == 3) {
						GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
						personTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (islandHeight) * tileSize, 0);
						personTile.name = "Person";
						personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
					}

				}
			}
			// The left shift happens after the row is drawn, so the next row starts one tile
			// further left and is two tiles wider.
			xPos = xPos - tileSize;
		}


	}

	/// <summary>
	/// Builds columnCount columns (4 to 16), each columnHeight tiles tall (6 to 12), with x from i and
	/// y from j. A background tile fills every cell. A foreground tile and a spawned object are
	/// added only where the counter hits maxHeight.
	/// </summary>
	void CreateStairIsland ()
	{
		int columnHeight = Random.Range (6, 13); // stairs step every this much
		int maxHeight = Random.Range (3, 7); // highest a stair goes
		int columnCount = Random.Range (4, 17); // stair duration

		// This counter is not reset per column. It cycles 0 to maxHeight across all cells in
		// column-major order, so one cell in every maxHeight + 1 gets a high tile. The cycle
		// carries over column boundaries, which shifts the marked rows from column to column and
		// gives the stair effect. Example: maxHeight 3 and columnHeight 6 mark rows 3 in column 0,
		// rows 1 and 5 in column 1, and row 3 in column 2.
		int count = 0;

		for (int i = 0; i < columnCount; i++) {
			for (int j = 0; j < columnHeight; j++) {
				if (count == maxHeight) {
					GameObject dirtTileHigh = Instantiate (Resources.Load (("Dirt_" + Random.Range (29, 33)), typeof(GameObject))) as GameObject;

					dirtTileHigh.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
					dirtTileHigh.name = "Dirt";
					dirtTileHigh.transform.parent = GameObject.Find ("Island").transform;

					//Spawn extra crap on high tiles!
					//monster,person,house,thing
					int setWhatToSpawn = Random.Range (0, 4);

					// Only column 0 is forced to a monster. Every high tile in that column gets
					// one.
					if (i == 0) {
						setWhatToSpawn = 0;
					}

					if (setWhatToSpawn == 0) {
						//monsters
						GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
						// Spawned one tile above the high tile (row j + 1), on the same column.
						monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
						monsterTile.name = "Monster";
						monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
						monsterTile.tag = "Monster";
					}

					if (setWhatToSpawn == 1) {
						//houses
						GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
						houseTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
						houseTile.name = "House";
						houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
					}

					// Outcomes 2 and 3 both spawn a person, so people come up half the time and
					// houses and monsters a quarter each.
					if (setWhatToSpawn == 2) {
						//person
						GameObject peopleTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
						peopleTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
						peopleTile.name = "Person";
						peopleTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
					}

					if (setWhatToSpawn == 3) {
						//people
						GameObject peopleTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
						peopleTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
						peopleTile.name = "Person";
						peopleTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
					}

				}


				GameObject dirtTileLow = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTileLow.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTileLow.name = "Dirt";
				dirtTileLow.transform.parent = GameObject.Find ("Island").transform;

				// The counter is advanced after the background tile. It wraps once it passes
				// maxHeight, giving a period of maxHeight + 1.
				count++;
				if (count > maxHeight) {
					count = 0;
				}

			}


		}//for

	}

	/// <summary>
	/// Two end posts, bridgeHeight tall, at i = 0 and i = tileWidth - 1. At row j = bridgeHeight -
	/// 1, every column also gets a tall stack from j + 1 to j + 10, with objects at j + 2, j + 6
	/// and j + 11.
	/// </summary>
	void CreateBridgeIsland ()
	{
		// Get the top height value for the island

		int bridgeHeight = Random.Range (3, 7);
		int tileWidth = Random.Range (4, 9);
		for (int i = 0; i < tileWidth; i++) {
			// Inner cells that are neither an end post nor the top row produce nothing. The region
			// between the posts stays empty up to the stack.
			for (int j = 0; j < bridgeHeight; j++) {
				
				// The end-post checks are separate ifs. When tileWidth were 1, the single column
				// would get both post tiles stacked.
				if (i == 0) {
					GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 32)), typeof(GameObject))) as GameObject;
					dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
					dirtTile2.name = "Dirt";
					dirtTile2.transform.parent = GameObject.Find ("Island").transform;
				}

				if (i == tileWidth - 1) {
					GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 32)), typeof(GameObject))) as GameObject;
					dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
					dirtTile2.name = "Dirt";
					dirtTile2.transform.parent = GameObject.Find ("Island").transform;
				}
				// Stack layout above row j: a solid tile at j + 1, j + 5 and j + 10, with
				// background-only tiles in the rows between. Items sit at j + 2 (monster or
				// person), j + 6 (thing) and j + 11 (monster).
				if (j == bridgeHeight - 1) {
					//create dirt under bridge
					GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 32)), typeof(GameObject))) as GameObject;
					dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 1) * tileSize, 0);
					dirtTile2.name = "Dirt";
					dirtTile2.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile3 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile3.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 2) * tileSize, 0);
					dirtTile3.name = "Dirt";
					dirtTile3.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile4 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile4.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 3) * tileSize, 0);
					dirtTile4.name = "Dirt";
					dirtTile4.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile5 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile5.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 4) * tileSize, 0);
					dirtTile5.name = "Dirt";
					dirtTile5.transform.parent = GameObject.Find ("Island").transform;

					// The range excludes its top, so this is 0 or 1: a monster or a person. Column
					// 0 is forced to a monster.
					int setWhatToSpawn = Random.Range (0, 2);

					if (i == 0) {
						setWhatToSpawn = 0;
					}


					if (setWhatToSpawn == 0) {
						//monsters
						GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (6, 7)), typeof(GameObject))) as GameObject;
						monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 2) * tileSize, 0);
						monsterTile.name = "Monster";
						monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
					}

					if (setWhatToSpawn == 1) {
						//people
						GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
						personTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 2) * tileSize, 0);
						personTile.name = "Person";
						personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
					}


					GameObject dirtTile6 = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 32)), typeof(GameObject))) as GameObject;
					dirtTile6.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 5) * tileSize, 0);
					dirtTile6.name = "Dirt";
					dirtTile6.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile7 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile7.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 5) * tileSize, 0);
					dirtTile7.name = "Dirt";
					dirtTile7.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile8 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile8.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 6) * tileSize, 0);
					dirtTile8.name = "Dirt";
					dirtTile8.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile9 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile9.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 7) * tileSize, 0);
					dirtTile9.name = "Dirt";
					dirtTile9.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile10 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile10.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 8) * tileSize, 0);
					dirtTile10.name = "Dirt";
					dirtTile10.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile11 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile11.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 9) * tileSize, 0);
					dirtTile11.name = "Dirt";
					dirtTile11.transform.parent = GameObject.Find ("Island").transform;

					GameObject thingTile = Instantiate (Resources.Load (("Thing_" + Random.Range (1, 17)), typeof(GameObject))) as GameObject;
					thingTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 6) * tileSize, 0);
					thingTile.name = "Thing";
					thingTile.transform.parent = GameObject.Find ("Island").transform; //Link him to the level

					GameObject dirtTile12 = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 32)), typeof(GameObject))) as GameObject;
					dirtTile12.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 10) * tileSize, 0);
					dirtTile12.name = "Dirt";
					dirtTile12.transform.parent = GameObject.Find ("Island").transform;

					GameObject dirtTile13 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
					dirtTile13.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 10) * tileSize, 0);
					dirtTile13.name = "Dirt";
					dirtTile13.transform.parent = GameObject.Find ("Island").transform;

					GameObject monsterTile1 = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
					monsterTile1.transform.position = new Vector3 (xPos + i * tileSize, yPos + (j + 11) * tileSize, 0);
					monsterTile1.name = "Monster";
					monsterTile1.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level


				}
			}
		
		}


	}

	/// <summary>
	/// The base is a block baseWidth columns wide (x from i) and baseHeight tiles tall (y from j).
	/// The cap is capWidth columns wide and starts at the top of the base.
	/// </summary>
	void CreateMushroomIsland ()
	{
		int baseHeight = Random.Range (4, 9);
		int baseWidth = Random.Range (2, 5);
		int minCapHeight = Random.Range (2, 5);
		// The cap is always 2 to 8 columns wider than the base, because the extra amount is added
		// to baseWidth.
		int capWidth = baseWidth + Random.Range (2, 9);


		//Draw the base of the mushroom
		for (int i = 0; i < baseWidth; i++) {
			for (int j = 0; j < baseHeight; j++) {
				

				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (17, 23)), typeof(GameObject))) as GameObject;
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTileLow = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 5)), typeof(GameObject))) as GameObject;

				dirtTileLow.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTileLow.name = "Dirt";
				dirtTileLow.transform.parent = GameObject.Find ("Island").transform;
				
			}

		}

		//Draw the cap of the mushroom
		yPos = tileSize * baseHeight;
		// Shifts the cap left by half its extra width, so it is centred over the base. Example:
		// capWidth - baseWidth = 4 gives a shift of 1.6 * 4 / 2 = 3.2, which is two tiles. An odd
		// difference gives a half-tile shift.
		xPos -= tileSize * (capWidth - baseWidth) / 2;


		for (int i = 0; i < capWidth; i++) {
			// column height update for each cap column
			int tileHeight = minCapHeight + Random.Range (0, i);


			for (int j = 0; j < tileHeight; j++) {
				

				GameObject dirtTileHigh = Instantiate (Resources.Load (("Dirt_" + Random.Range (17, 23)), typeof(GameObject))) as GameObject;
				dirtTileHigh.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTileHigh.name = "Dirt";
				dirtTileHigh.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTileLow = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				dirtTileLow.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTileLow.name = "Dirt";
				dirtTileLow.transform.parent = GameObject.Find ("Island").transform;

			}

			// One spawn per cap column, placed on top of that column at row tileHeight. Column 0
			// is forced to a monster. Outcomes 0 and 2 both give monsters, so monsters come up
			// half the time.
			int setWhatToSpawn = Random.Range (0, 4);

			if (i == 0) {
				setWhatToSpawn = 0;
			}


			//Spawn monsters on mushroom dome
			if (setWhatToSpawn == 0) {
				//monsters
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (tileHeight) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}

			//Spawn houses on mushroom dome
			if (setWhatToSpawn == 1) {
				//houses
				//Spawn house on final position on y axis
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (tileHeight) * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level

			}


			//Spawn "monsters on mushroom dome" precisely, monsters are often outsied of map
			//monsters
			if (setWhatToSpawn == 2) {
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (tileHeight) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}

			//Spawn people on mushroom dome
			if (setWhatToSpawn == 3) {
			
				//people
				GameObject peopleTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				peopleTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (tileHeight) * tileSize, 0);
				peopleTile.name = "Person";
				peopleTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

			}


		}


	}

	/// <summary>
	/// The same base and cap layout as CreateMushroomIsland, with different tile sets. The cap is
	/// built from monster blocks, and nothing is spawned on top.
	/// </summary>
	void CreateInfectedMushroomIsland ()
	{
		int baseHeight = Random.Range (4, 9);
		int baseWidth = Random.Range (2, 5);
		int minCapHeight = Random.Range (2, 5);
		int capWidth = baseWidth + Random.Range (2, 9);


		//Draw the base of the mushroom
		for (int i = 0; i < baseWidth; i++) {
			for (int j = 0; j < baseHeight; j++) {
				

				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (33, 36)), typeof(GameObject))) as GameObject;
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTileLow = Instantiate (Resources.Load (("DirtBg_" + Random.Range (5, 9)), typeof(GameObject))) as GameObject;

				dirtTileLow.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTileLow.name = "Dirt";
				dirtTileLow.transform.parent = GameObject.Find ("Island").transform;

			}

		}

		//Draw the cap of the mushroom
		yPos = tileSize * baseHeight;
		// Centres the cap over the base. See the worked shift in CreateMushroomIsland.
		xPos -= tileSize * (capWidth - baseWidth) / 2;


		for (int i = 0; i < capWidth; i++) {
			// column height update for each cap column
			int tileHeight = minCapHeight + Random.Range (0, i);


			for (int j = 0; j < tileHeight; j++) {
				//Draw Mushroom square tile
				GameObject mushroomTile = Instantiate (Resources.Load (("MonsterBlock_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;

				mushroomTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				// The cap blocks are named "Monster" but parented to "Island" and left untagged,
				// so lookups by name and by tag see different sets.
				mushroomTile.name = "Monster";
				mushroomTile.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTile = Instantiate (Resources.Load (("DirtBg_" + Random.Range (5, 9)), typeof(GameObject))) as GameObject;
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

			}
		}


	}

	/// <summary>
	/// The base is baseWidth columns by baseHeight rows, and the top is topWidth columns by
	/// topHeight rows.
	/// </summary>
	void CreateTIsland (int baseHeight,int baseWidth,int topHeight, int topWidth)
	{
		//baseWidth represents creation duration for base icrement on x axis
		//baseHeight represents longest height of T

		for (int w = 0; w < baseWidth; w++) {
			for (int h = 0; h < baseHeight; h++) {
				


				GameObject LowerRectangle = Instantiate (Resources.Load (("Dirt_" + Random.Range (26, 29)), typeof(GameObject))) as GameObject;

				LowerRectangle.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				LowerRectangle.name = "Dirt";
				LowerRectangle.transform.parent = GameObject.Find ("Island").transform;

				//background dirt
				GameObject dirtTile = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 5)), typeof(GameObject))) as GameObject;

				dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

			}
		
		
		}


		// Absolute, like the mushroom cap. It assumes the base started at yPos = 0 and puts the
		// top directly above it.
		yPos = tileSize * baseHeight;
		// Centres the top over the base. A top narrower than the base gives a negative difference
		// and shifts the top to the right. Example: topWidth 10 and baseWidth 4 give a shift of
		// 1.6 * 6 / 2 = 4.8 to the left.
		xPos -= tileSize * (topWidth-baseWidth )  / 2;

		for (int w = 0; w < topWidth; w++) {

			for (int h = 0; h < topHeight; h++) {
				
				//draw tile
				GameObject topSquare = Instantiate (Resources.Load (("Dirt_" + Random.Range (26, 29)), typeof(GameObject))) as GameObject;

				topSquare.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				topSquare.name = "Dirt";
				topSquare.transform.parent = GameObject.Find ("Island").transform;

				//draw background dirt
				GameObject dirtTile = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

			}
		
		
		}

		// One item per top column. Column 0 is forced to a monster. Outcomes 0 and 2 are both
		// monsters.
		for (int j = 0; j < topWidth; j++) {
		
			// Spawn something on each tile
			int setWhatToSpawn = Random.Range (0, 4);

			//first tile always gets a monster
			if (j == 0) {
				setWhatToSpawn = 0;
			}
			//spawn monster
			if (setWhatToSpawn == 0) {
				//monsters
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (topHeight) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}
				//spawn house
			if (setWhatToSpawn == 1) {
				//houses
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (topHeight) * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
			}
				//spawn monster
			if (setWhatToSpawn == 2) {
				//monsters
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (topHeight) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}
				//spawn person
			if (setWhatToSpawn == 3) {
				//people
				GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				personTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + (topHeight) * tileSize, 0);
				personTile.name = "Person";
				personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

			}

		}
		
	}

	/// <summary>
	/// Builds pillarCount pillars left to right. The width and height arguments are overwritten for
	/// each pillar, so only pillarCount comes from the caller.
	/// </summary>
	void CreatePillarIsland (int pillarCount,int pillarWidth,int pillarHeight)
	{
		//pillarCount represents number of pillars
		//pillarWidth represents it's width
		//pillarHeight represents it's height

		for (int p = 0; p < pillarCount; p++) {
			// Height is 2 to 8 and width is 1 to 4, per pillar.
			pillarHeight = Random.Range (2, 9);
			pillarWidth = Random.Range (1, 5);

			for (int w = 0; w < pillarWidth; w++) {

				for (int h = 0; h < pillarHeight; h++) {
					

					GameObject pillarRectangle = Instantiate (Resources.Load (("Dirt_" + Random.Range (17, 26)), typeof(GameObject))) as GameObject;

					pillarRectangle.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
					pillarRectangle.name = "Dirt";
					pillarRectangle.transform.parent = GameObject.Find ("Island").transform;

					//background dirt
					GameObject dirtTile = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

					dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

				}

				// One item per pillar column, one row above its top (pillarHeight + 1). The first
				// column of each pillar is forced to a monster, so every pillar gets at least one.
				int setWhatToSpawn = Random.Range (0, 4);

				//first column always gets a monster
				if (w == 0) {
					setWhatToSpawn = 0;
				}

				//spawn monsters
				if (setWhatToSpawn == 0) {
					//monsters
					GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
					monsterTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (pillarHeight + 1) * tileSize, 0);
					monsterTile.name = "Monster";
					monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
					monsterTile.tag = "Monster";

				}
				//spawn houses on top of pillar
				if (setWhatToSpawn == 1) {
					//houses
					GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 11)), typeof(GameObject))) as GameObject;
					houseTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (pillarHeight + 1) * tileSize, 0);
					houseTile.name = "House";
					houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
				}
				// Outcomes 1 and 2 both spawn a house, so houses come up half the time in columns
				// after the first.
				if (setWhatToSpawn == 2) {
					//spawn on pillar top, can spawn outside of island
					//houses
					GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 11)), typeof(GameObject))) as GameObject;
					houseTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (pillarHeight + 1) * tileSize, 0);
					houseTile.name = "House";
					houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
				}
				//spawn people on top
				if (setWhatToSpawn == 3) {
					//people
					GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
					personTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (pillarHeight + 1) * tileSize, 0);
					personTile.name = "Person";
					personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
				}

			}

			//calculate next x axis position for pillar
			xPos = xPos + tileSize * pillarWidth + tileSize * Random.Range (2, pillarWidth);

		}

	}

	/// <summary>
	/// A solid Width by Height block with one item per column, placed one empty row above the top
	/// (row Height + 1). Column 0 is forced to a monster.
	/// </summary>
	void CreateBlockIsland (int Width, int Height)
	{

		for (int i = 0; i < Width; i++) {
			for (int j = 0; j < Height; j++) {

				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (15, 19)), typeof(GameObject))) as GameObject;

				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;


				//background dirt
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;


			}
			//ground tiles
			int setWhatToSpawn = Random.Range (0, 4);

			//left-most tile always gets a monster
			if (i == 0) {
				setWhatToSpawn = 0;
			}

			//Spawn monster
			if (setWhatToSpawn == 0) {
				//monsters
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (Height + 1) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}

			//Spawn a house
			if (setWhatToSpawn == 1) {
				//houses
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (Height + 1) * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
			}

			//Spawn a tree
			if (setWhatToSpawn == 2) {
				//TREES 
				GameObject treeTile = Instantiate (Resources.Load (("Tree_" + Random.Range (1, 8)), typeof(GameObject))) as GameObject;
				treeTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (Height + 1) * tileSize, 0);
				treeTile.name = "Tree";
				treeTile.transform.parent = GameObject.Find ("Trees").transform; //Link him to the level

			}

			//Spawn a person
			if (setWhatToSpawn == 3) {
				//people
				GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				personTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (Height + 1) * tileSize, 0);
				personTile.name = "Person";
				personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

			}





		}//for


	}

	/// <summary>
	/// Each pass of h lays islandWidth columns that are columnHeight tall, starting at the current
	/// xPos. The two end columns get an extra floor tile and a person. The middle columns get a
	/// monster. Then the origin moves right, so the passes sit side by side.
	/// </summary>
	void CreatePitsIsland ()
	{
		//islandWidth = number of horizontal pits, passCount = number of lines, columnHeight = pit depth on y axis
		int islandWidth = Random.Range (4, 9);
		int passCount = Random.Range (2, 5);
		int columnHeight = Random.Range (3, 7);

		// build an island
		for (int h = 0; h < passCount; h++) {
			//number of pits
			for (int w = 0; w < islandWidth; w++) {
				//pit depth (on y axis)
				for (int t = 0; t < columnHeight; t++) {
					
					GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 19)), typeof(GameObject))) as GameObject;

					//needs multiple variable arithmetic
					dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + t * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

					//draw background dirt
					GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

					dirtTile2.transform.position = new Vector3 (xPos + w * tileSize, yPos + t * tileSize, 0);
					dirtTile2.name = "Dirt";
					dirtTile2.transform.parent = GameObject.Find ("Island").transform;



				}

				//Draw a pit

				//if we are on the first pit, or last pit
				if (w == 0 || w == islandWidth-1) {
					//draw floor
					GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 19)), typeof(GameObject))) as GameObject;
					// The extra tile sits at row columnHeight, directly on top of the column. The
					// person is placed in that same cell.
					dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + columnHeight * tileSize, 0);
					dirtTile.name = "Dirt";
					dirtTile.transform.parent = GameObject.Find ("Island").transform;

					//draw background dirt
					GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

					dirtTile2.transform.position = new Vector3 (xPos + w * tileSize, yPos + columnHeight * tileSize, 0);
					dirtTile2.name = "Dirt";
					dirtTile2.transform.parent = GameObject.Find ("Island").transform;

					//spawn a person on the ground

					GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
					personTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + columnHeight * tileSize, 0);
					personTile.name = "Person";
					personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

				} else {
					//create monster
					GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
					// Inner columns have no extra tile, so the monster floats one row above the
					// column top (row columnHeight + 1).
					monsterTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (columnHeight + 1) * tileSize, 0);
					monsterTile.name = "Monster";
					monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
					monsterTile.tag = "Monster";

				}


			}
			//calculate next x axis position for drawing a new invisible part of pit
			xPos = xPos + islandWidth * tileSize;
			//generate new island width, reinitialize tile material, this lowers the chance for random full block walls forming on x axis
			islandWidth = Random.Range (3, 7);
			// Only the first pass uses the initial ranges. Later passes take width 3 to 6 and
			// height 3 to 10.
			columnHeight = Random.Range (3, 11);

		}


	}
	// lines with plants
	void CreateSimpleBaitIsland ()
	{
	
		// Get the number of pieces of dirt in the island
		int islandWidth = Random.Range (3, 8);
		int minHeight = Random.Range (1, 4);
		// maxHeight is minHeight or minHeight + 1 for the first ground column only. It is
		// re-rolled at the end of every ground column.
		int maxHeight = minHeight + Random.Range (0, 2);
		// The ground run is always 2 to 4 columns longer than the first plant section.
		int groundWidth = islandWidth + Random.Range (2, 5);

		// Draw a base and draw something on the top
		for (int i = 0; i < islandWidth; i++) {
		
			for (int j = 0; j < minHeight; j++) {
			
				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (25, 31)), typeof(GameObject))) as GameObject;

				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;


		
			}

			//draw plant
			GameObject plantTile = Instantiate (Resources.Load (("House_" + Random.Range(1,11)), typeof(GameObject))) as GameObject;

			//needs multiple variable arithmetic
			plantTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + minHeight*tileSize, 0);
			// Loaded from "House_" and parented to "Houses" but named "Tree", so searches by name
			// and by parent give different results.
			plantTile.name = "Tree";
			plantTile.transform.parent = GameObject.Find ("Houses").transform;

			//make sure minHeight isn't constant
			minHeight = Random.Range (2, 5);

		}
		// Absolute, so the ground run starts right after the first section only when the origin
		// began at x = 0.
		xPos = islandWidth * tileSize;
		for (int k = 0; k < groundWidth; k++) {
		
			for (int l = 0; l < maxHeight; l++) {
			
				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (25, 31)), typeof(GameObject))) as GameObject;

				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + k * tileSize, yPos + l * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;


				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + k * tileSize, yPos + l * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;

			}

			// The range excludes its top, giving 0 or 1. Column 0 is forced to a monster.
			int setWhatToSpawn = Random.Range (0, 2);


			//the first tile always gets a monster
			if (k == 0) {
				setWhatToSpawn = 0;
			}

			if (setWhatToSpawn == 0) {	
				//create monster on top
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + k * tileSize, yPos + (maxHeight) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";

			}

			if (setWhatToSpawn == 1) {	
				//create person on top
				GameObject PersonTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				PersonTile.transform.position = new Vector3 (xPos + k * tileSize, yPos + (maxHeight) * tileSize, 0);
				PersonTile.name = "Person";
				PersonTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

			}

			//generate a new level each iteration
			maxHeight = minHeight + Random.Range (4, 9);

		}

		// Relative this time, so the last section begins right after the ground run.
		xPos = xPos + (groundWidth * tileSize);

		//now repeat drawing plants and alternating between monsters and stuff

		for (int i = 0; i < islandWidth; i++) {
		
			// The first column of this section reuses the minHeight left over from the earlier
			// loops. Later columns re-roll it.
			for (int j = 0; j < minHeight; j++) {
			
				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (25, 31)), typeof(GameObject))) as GameObject;

				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;


				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;


		
			}

			//draw plant
			GameObject plantTile = Instantiate (Resources.Load (("House_" + Random.Range(1,11)), typeof(GameObject))) as GameObject;

			//needs multiple variable arithmetic
			plantTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + minHeight*tileSize, 0);
			plantTile.name = "Tree";
			plantTile.transform.parent = GameObject.Find ("Houses").transform;

			//make sure minHeight isn't constant
			minHeight = Random.Range (2, 5);

		}



	}

	/// <summary>
	/// A U shape. The left wall steps down from the starting columnHeight toward baseLow, a flat
	/// floor follows, and the right wall steps back up to the starting height. Floor columns are
	/// baseLow tall.
	/// </summary>
	void CreateBowlIsland ()
	{
		int columnHeight = Random.Range (8, 13);
		// The starting height is kept so the right wall can stop when it climbs back to it.
		int baseHeight = columnHeight;
		int baseLow = Random.Range (2, 5);
		int finalWidth = Random.Range (2, 7);
		int heightLeftRange = Random.Range (1, 5);
		//make sure furthest low we reach is something
		int highestBasePosition = 10;



		//Build the left side of bowl
		for (int j = 0; j < highestBasePosition; j++) {
			//our highestBasePosition is now dynamic
			highestBasePosition = highestBasePosition + j;

			//build on the y axis
			for (int k = 0; k < columnHeight; k++) {


				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (20, 22)), typeof(GameObject))) as GameObject;
				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;


			}


			// Either monster or something on the top then
			int setWhatToSpawn = Random.Range (0, 2);

			//first tile always gets a monster
			if (j == 0) {
				setWhatToSpawn = 0;
			}


			//Spawn monsters somewhere over the bowl lmao
			if (setWhatToSpawn == 0) {	
				//create monster on top, yay :D
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				// Placed at row columnHeight, directly on this column's top, because columnHeight
				// is only reduced after this point.
				monsterTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + columnHeight * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}

				//Spawn people somewhere over the bowl lmao
			if (setWhatToSpawn == 1) {	
				//create person on top
				GameObject PersonTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				PersonTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + columnHeight * tileSize, 0);
				PersonTile.name = "Person";
				PersonTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
			}

			columnHeight = columnHeight - heightLeftRange;
			//stop reducing level width if we hit bottom
			if (columnHeight < baseLow) {
				columnHeight = baseLow;
				// Marks the last wall column. The floor position is derived from it.
				highestBasePosition = j;
			}

		}


		//Build the bottom of the bowl
		xPos = (highestBasePosition + 1) * tileSize; //since first tile highestBasePosition will be 0

		for (int j = 0; j < finalWidth; j++) {
		
			for (int k = 0; k < baseLow; k++) {

				//redraw tiles again
				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (20, 22)), typeof(GameObject))) as GameObject;
				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				//background dirt
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;



			}

			// Either monster or something on the top then
			int setWhatToSpawn = Random.Range (0, 2);

			//first tile always gets a monster
			if (j == 0) {
				setWhatToSpawn = 0;
			}

			//Spawn monster
			if (setWhatToSpawn == 0) {
				//create monster on top
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + baseLow * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";

			}
				
				//Spawn people
			if (setWhatToSpawn == 1) {	
				//create person on top
				GameObject PersonTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				PersonTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + baseLow * tileSize, 0);
				PersonTile.name = "Person";
				PersonTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
			}
		}

		//build the right side of the lovely b0wL
		xPos = xPos + finalWidth * tileSize;

		// The right wall starts at floor height and climbs by heightLeftRange per column.
		columnHeight = baseLow;

		//make sure furthest low we reach is something
		highestBasePosition = 10;

		// Same stopping scheme as the left wall. The bound is set to j once the height is clamped
		// to baseHeight, and the loop ends after that column.
		for (int j = 0; j < highestBasePosition; j++) {
			//our highestBasePosition is now dynamic
			highestBasePosition = highestBasePosition + j;

			//build on the y axis
			for (int k = 0; k < columnHeight; k++) {


				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (20, 22)), typeof(GameObject))) as GameObject;
				//needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;

				//background
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + j * tileSize, yPos + k * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;



			}




			// Either plant or an house
			int setWhatToSpawn = Random.Range (0, 2);

			//first tile always gets a house
			if (j == 0) {
				setWhatToSpawn = 0;
			}

			//spawn house
			if (setWhatToSpawn == 0) {
				//create house on top
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 11)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + columnHeight * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
			}
			//spawn tree/plant
			if (setWhatToSpawn == 1) {	
				//create tree on top
				GameObject treeTile = Instantiate (Resources.Load (("Tree_" + Random.Range (1, 8)), typeof(GameObject))) as GameObject;
				treeTile.transform.position = new Vector3 (xPos + j * tileSize, yPos + columnHeight * tileSize, 0);
				treeTile.name = "Tree";
				treeTile.transform.parent = GameObject.Find ("Trees").transform; //Link him to the level
			}
				
			// Raised after the spawn, so each item sits on the column it was placed over.
			columnHeight = heightLeftRange+columnHeight;
			//stop raising level height once we reach the starting height
			if (columnHeight > baseHeight) {
				columnHeight = baseHeight;
				highestBasePosition = j;
			}

		}




	}
	
	/// <summary>
	/// Three bands stacked bottom up. The floor is islandHeight tiles tall, with a "Dirt_20" tile
	/// on its top row. Above it are islandDepth rows of background-only dirt. Above those, each
	/// column gets caveWidth solid tiles. Spawns go on top of the floor and on top of the upper
	/// band.
	/// </summary>
	void CreateCaveIsland ()
	{
		// Get the top height value for the island
		int islandHeight = Random.Range (2, 6);
		int islandDepth = Random.Range (2, 6);

		int islandWidth = Random.Range (7, 17);

		// The range excludes 13, so this is 1 to 12. It later serves as the exclusive upper bound
		// for each column's caveWidth.
		int maxCaveWidth = Random.Range (1, 13);
		int caveWidth;
		
		// Create the island
		for (int i = 0; i < islandWidth; i++) {
			
			// Create the top of the island
			for (int j = 0; j < islandHeight; j++) {
				
				GameObject dirtTile;
				// The top row of the floor always uses "Dirt_20". The rows below pick "Dirt_29" or
				// "Dirt_30".
				if(j == islandHeight - 1)
				{
					dirtTile = Instantiate (Resources.Load (("Dirt_20"), typeof(GameObject))) as GameObject;
				}
				else
				{
					dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (29, 31)), typeof(GameObject))) as GameObject;
				}

				// needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;
				
				// Add the backround too
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 5)), typeof(GameObject))) as GameObject;

				// needs multiple variable arithmetic
				dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile2.name = "BgDirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;
			}
			
			// put something outside the island top
			int setWhatToSpawn = Random.Range (0, 2);
			//the first top tile always gets a person

			if (i == 0) {
				// Column 0 is forced to outcome 0, the person branch, so the first floor column
				// always gets a person load.
				setWhatToSpawn = 0;
			}

			if (setWhatToSpawn == 0) {
				//create person on top
				GameObject personTile = Instantiate (Resources.Load (("person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				// This spawn is one empty row above the floor top, at row islandHeight + 1.
				personTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (islandHeight + 1) * tileSize, 0);
				personTile.name = "Person";
				personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level
			}
			if (setWhatToSpawn == 1) {
				//create monster on top
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (6, 8)), typeof(GameObject))) as GameObject;
				monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + (islandHeight + 1) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}
		}



		// Create the middle part of the island
		//reset Y axis
		yPos = tileSize * islandHeight;
		// Background-only rows, so this band has no solid tiles between the floor and the top
		// band.
		for (int i = 0; i < islandWidth; i++) {
			
			// Make it randomly wider and draw level width
			for (int j = 0; j < islandDepth; j++) {

				// needs multiple variable arithmetic
				GameObject dirtTile = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 5)), typeof(GameObject))) as GameObject;

				// needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "BgDirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;
				
			}

		}

		// Create the inside of the cave
		// cave width is the border offset
		// increase y axis 
		yPos = yPos + tileSize * islandDepth;
		for (int i = 0; i < islandWidth; i++) {
			
			// A per-column solid height with an exclusive top of maxCaveWidth. Example:
			// maxCaveWidth 6 gives 2 to 5.
			caveWidth = Random.Range (2, maxCaveWidth);
			
			for (int j = 0; j < caveWidth; j++) {
				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (29, 31)), typeof(GameObject))) as GameObject;
				
				// needs multiple variable arithmetic
				dirtTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;
				
				// Add the backround too
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 5)), typeof(GameObject))) as GameObject;

				// needs multiple variable arithmetic
				dirtTile2.transform.position = new Vector3 (xPos + i * tileSize, yPos + j * tileSize, 0);
				dirtTile2.name = "BgDirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;
			}
			
			// Put something inside the cave random stuff
			int setWhatToSpawn = Random.Range (0, 3);

			//first tile always gets a monster
			if (i == 0) {
				setWhatToSpawn = 0;
			}

			//spawn monster
			if(setWhatToSpawn == 0)
			{
				//create monster on top
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				// Placed at row caveWidth, on top of this column's upper band.
				monsterTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + caveWidth * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";
			}

			//spawn tree/plant
			if(setWhatToSpawn == 1)
			{
				//create tree on top
				GameObject treeTile = Instantiate (Resources.Load (("Tree_" + Random.Range (1, 8)), typeof(GameObject))) as GameObject;
				treeTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + caveWidth * tileSize, 0);
				treeTile.name = "Tree";
				treeTile.transform.parent = GameObject.Find ("Trees").transform; //Link him to the level
			}

			//spawn house
			if(setWhatToSpawn == 2)
			{
				//create house on top
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 11)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + i * tileSize, yPos + caveWidth * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level
			}
		}


	}

	//any foliage can spawn here
	void CreateRampIsland (int Width, int Height)
	{
		// Height of the current column. Starting at 1 means column 0 is always one tile tall.
		int columnHeight = 1;


		for (int w = 0; w < Width; w++) {
		
			for (int h = 0; h < columnHeight; h++) {
				

				GameObject dirtTile = Instantiate (Resources.Load (("Dirt_" + Random.Range (14, 33)), typeof(GameObject))) as GameObject;

				dirtTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				dirtTile.name = "Dirt";
				dirtTile.transform.parent = GameObject.Find ("Island").transform;


				//background dirt
				GameObject dirtTile2 = Instantiate (Resources.Load (("DirtBg_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;

				dirtTile2.transform.position = new Vector3 (xPos + w * tileSize, yPos + h * tileSize, 0);
				dirtTile2.name = "Dirt";
				dirtTile2.transform.parent = GameObject.Find ("Island").transform;

			}

			columnHeight++;
			// Caps the climb at Height, so every column after column Height - 1 is Height tiles
			// tall.
			if(columnHeight>Height)
			{
				columnHeight = Height;
			}
				
		}




		// Second pass, one item per column. Column 0 is forced to a monster.
		for (int w = 0; w < Width; w++) {


			// Either monster or something on the top then
			int setWhatToSpawn = Random.Range (0, 4);

			//first tile always gets a monster
			if (w == 0) {
				setWhatToSpawn = 0;
			}
			
			// Either monster or something on the top then
			if (setWhatToSpawn == 0) {	
				//create monster on top
				GameObject monsterTile = Instantiate (Resources.Load (("Monster_" + Random.Range (1, 6)), typeof(GameObject))) as GameObject;
				// All items sit at row Height + 1, the same row above the tallest columns. Over
				// the lower, rising columns they float higher above the surface.
				monsterTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (Height + 1) * tileSize, 0);
				monsterTile.name = "Monster";
				monsterTile.transform.parent = GameObject.Find ("Monsters").transform; //Link him to the level
				monsterTile.tag = "Monster";

			}

			// Either monster or something on the top then
			if (setWhatToSpawn == 1) {	
				//create house on top
				GameObject houseTile = Instantiate (Resources.Load (("House_" + Random.Range (1, 4)), typeof(GameObject))) as GameObject;
				houseTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (Height + 1) * tileSize, 0);
				houseTile.name = "House";
				houseTile.transform.parent = GameObject.Find ("Houses").transform; //Link him to the level

			}

			// Either monster or something on the top then
			if (setWhatToSpawn == 2) {	
				//create tree on top
				GameObject treeTile = Instantiate (Resources.Load (("Tree_" + Random.Range (1, 8)), typeof(GameObject))) as GameObject;
				treeTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (Height + 1) * tileSize, 0);
				treeTile.name = "Tree";
				treeTile.transform.parent = GameObject.Find ("Trees").transform; //Link him to the level

			}

				// Either monster or something on the top then
			if (setWhatToSpawn == 3) {	
				//create person on top
				GameObject personTile = Instantiate (Resources.Load (("Person_" + Random.Range (1, 7)), typeof(GameObject))) as GameObject;
				personTile.transform.position = new Vector3 (xPos + w * tileSize, yPos + (Height + 1) * tileSize, 0);
				personTile.name = "Person";
				personTile.transform.parent = GameObject.Find ("People").transform; //Link him to the level

			}


		}//for



	}

}
