/*
 * Draws a minimap during gameplay, placing an icon for every car in
 * Controller_StaticValues.allCars. Awake sizes and positions the map from the screen size, Start
 * sizes the icons, and Update keeps iconHalfSize current so icons can be centred. OnGUI turns each
 * car's world x and z into map pixels through GetMapPos. FixedUpdate cycles currentNumber through
 * 1, 2 and 3 every timeGap seconds.
 */
using UnityEngine;
[System.Serializable]
public class MiniMapScript : MonoBehaviour
{
	public int mapOffSetY = 100;
	public int mapWidth = 200;
	public int mapHeight = 200;
	public int sceneWidth = 500;
	public int sceneHeight = 500;
	private int iconSize = 10;
	public float iconHalfSize;
	public int x = 0;
	public bool dec = false;
	public float timeGap = 0.5f;
	public float time = 0;
	public int currentNumber = 1;
	public Transform[] pickPoints;
	public Transform[] dropPoints;
	public Transform xxx;


	// Use this for initialization
	public virtual void Awake ()
	{
		mapWidth = (int)(0.2f * Screen.width);
		// The height keeps a 1.48 width-to-height ratio. For example, a 1920-wide screen gives a
		// width of 384 and a height of 259, since 259.46 is truncated.
		mapHeight = (int)(mapWidth / 1.48f);
		mapOffSetX = (int)(0.01f * Screen.width);
		mapOffSetY = (int)(0.2f * Screen.height);
	}

	public virtual void Start ()
	{
		iconSize = (int)(0.03f * Screen.width);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// This is integer division, so odd sizes round down. On a 1920 screen the icon is 57,
		// which halves to 28.
		iconHalfSize = iconSize / 2;
	}
	
	public virtual float GetMapPos(float pos, float mapSize, float sceneSize)
	{
		// This is a plain linear scale with no offset, so world origin maps to the map's corner.
		// For example, pos 250 with mapSize 384 and sceneSize 500 gives 192.
		return ((pos * mapSize) / sceneSize);
	}
	
	public virtual void FixedUpdate()
	{

		if(time >= timeGap)
		{
			time = 0;
			currentNumber++;
			if(currentNumber > 3)
			currentNumber = 1;
		}
		else
		time += Time.deltaTime;
	}

public GUIStyle miniMap;
public Transform player;
public Transform source;
public Transform destin;
public GUIStyle playerIcon;
public GUIStyle sourceIcon;
public GUIStyle sourceIcon_2;
public GUIStyle sourceIcon_3;
public GUIStyle destinIcon;
public GUIStyle destinIcon_2;
public GUIStyle destinIcon_3;
public int mapOffSetX;
	
	public virtual void OnGUI()
	{
		if(Controller_StaticValues.currentGameState == Controller_StaticValues.GAME_PLAY)
		{
		// Rects drawn before EndGroup are relative to this group's top-left corner.
		GUI.BeginGroup(new Rect(mapOffSetX, mapOffSetY, mapWidth, mapHeight), miniMap);
		
		for(int i = 0; i < Controller_StaticValues.allCars.Length; i++)
		{
			Transform carTrans = Controller_StaticValues.allCars[i];
			float playerPosX = GetMapPos(carTrans.position.x, mapWidth, sceneWidth);
			float playerPosZ = GetMapPos(carTrans.position.z, mapHeight, sceneHeight);
			
			float playerIconPositionX = playerPosX - iconHalfSize;
			// GUI y grows downward while world z grows upward. The value is therefore negated and
			// shifted by mapHeight, so z 0 lands on the bottom edge.
			float playerIconPositionZ = (playerPosZ * -1) - iconHalfSize + mapHeight;
			
			GUI.Box(new Rect(playerIconPositionX, playerIconPositionZ, (iconSize + x), (iconSize + x)),string.Empty, sourceIcon);
			if(carTrans.name == "SportCoupe_XX")
			GUI.Box(new Rect(playerIconPositionX, playerIconPositionZ, (iconSize + x), (iconSize + x)),string.Empty, destinIcon);
		}
		
		// Later GUI draws cover earlier ones, so redrawing this car's icon after every other car's
		// keeps it on top.
		for(int i = 0; i < Controller_StaticValues.allCars.Length; i++)
		{
			Transform carTrans = Controller_StaticValues.allCars[i];
			float playerPosX = GetMapPos(carTrans.position.x, mapWidth, sceneWidth);
			float playerPosZ = GetMapPos(carTrans.position.z, mapHeight, sceneHeight);
			
			float playerIconPositionX = playerPosX - iconHalfSize;
			float playerIconPositionZ = (playerPosZ * -1) - iconHalfSize + mapHeight;
			
			if(carTrans.name == "SportCoupe_XX")
			GUI.Box(new Rect(playerIconPositionX, playerIconPositionZ, (iconSize + x), (iconSize + x)),string.Empty, destinIcon);
		}
	
		for(int i = 0; i < Controller_StaticValues.allCars.Length; i++)
		{
			Transform carTrans = Controller_StaticValues.allCars[i];
			float playerPosX = GetMapPos(carTrans.position.x, mapWidth, sceneWidth);
			float playerPosZ = GetMapPos(carTrans.position.z, mapHeight, sceneHeight);
			
			float playerIconPositionX = playerPosX - iconHalfSize;
			float playerIconPositionZ = (playerPosZ * -1) - iconHalfSize + mapHeight;
			
			if(carTrans.name == "SportCoupe_XX")
			GUI.Box(new Rect(playerIconPositionX, playerIconPositionZ, (iconSize + x), (iconSize + x)),string.Empty, destinIcon);
		}	
		GUI.EndGroup();
	}
	}
}
