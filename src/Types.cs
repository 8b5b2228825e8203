using UnityEngine;

/*************************************************************************************
*	
*		Link Number 3: Types.cs - TrafficRace
*	
**************************************************************************************
*
*		Types.cs is a general script that: 
*		
*						- Manages the objects type: Coin, Gas, Power up or Car
*						- A Vertical rotation for Coins
*						- The rotation for the Traffic Car
*						- The collisions for specific object.
*						- Sends the information to Player.cs and GameManager.cs if this object is a Traffic Car or
*						  Sends the information to GameManager.cs if it is a Coin.
*		
**************************************************************************************
*/



[AddComponentMenu("TrafficRace/Type Manager")]
public class Types : MonoBehaviour 
{
	
	//  This enum allows to select a type
	public enum TypeEntity
	{
		Coins,
		Gas,
		Cars,
		PowerUps
	}
	//Using the enum
	public TypeEntity EntityType;
	
	public bool canCarRandomChangeColor;
	public Material carMaterial;
	//Components
	private Player player;
	private GameManager gameManager;
	//Score for collectible objects
	public int catchScore = 0;								
	
	//Slot of the Traffic Car, used to select its rotation.
	public int carSlot = 0;
	
	public AudioClip sound;
	
	private int rotateValue = 0;
	
	private void Start() 
	{
		player = (Player)FindObjectOfType(typeof(Player));
		gameManager = (GameManager)FindObjectOfType(typeof(GameManager));
		if(canCarRandomChangeColor && carMaterial != null)
		{
			carMaterial = GetComponent<Renderer>().material = new Material(carMaterial);
			carMaterial.color = new Color(Random.Range(0.0f, 0.9f), Random.Range(0.1f, 0.9f), Random.Range(0.0f, 0.9f));
		}
	}
	
	private void OnTriggerEnter(Collider c)
	{
		//This if sense is for the Coins.
		if (EntityType == TypeEntity.Coins && c.name == player.transform.name)
		{												
			gameManager.addScore(catchScore);
				//Checking if this object have a sound assigned
				if (sound != null) 
				{
					//Checking if the Player.cs have a AudioSoure in this case we add a new one.
					if (player.GetComponent<AudioSource>() == null){player.gameObject.AddComponent<AudioSource>();}
					player.GetComponent<AudioSource>().PlayOneShot(sound);
				}
			Destroy(gameObject);
			
		}
		//This if sense is for the Traffic Car
		if (EntityType == TypeEntity.Cars && c.name == player.transform.name)
		{
			gameManager.addScore(0);
				//Checking if this object have a sound assigned
				if (sound != null) 
				{
					//Checking if the Player have a AudioSource, in this case we add a new one.
					if (player.GetComponent<AudioSource>() == null){player.gameObject.AddComponent<AudioSource>();}
					player.GetComponent<AudioSource>().PlayOneShot(sound);
				}
				player.isAlive = false;
			
		}
	}
	
	/// <summary>
	/// This is a function that rotates the object around her y axis.
	/// </summary>
	private void Rotator()
	{
		// rotateValue is for the Y Axis rotation.
		//Rotating the object with a Quaternion
		rotateValue++;
		if (rotateValue == 360){rotateValue = 0;}
		transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + rotateValue, transform.rotation.z);
	}
	
	/// <summary>
	/// A function that rotate the Traffic Cars
	/// Select the slot and the car will rotate 180 degrees.
	/// </summary>
	private void CarRotate()
	{	
		switch(carSlot)
		{
			case 3:
				transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y - 180.0f, transform.rotation.z);
				break;
			case 4:
				transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y - 180.0f, transform.rotation.z);
				break;
			default:
				break;
		}
	}
	
	public void FixedUpdate()
	{
		if(EntityType == TypeEntity.Coins)	
			Rotator();
		if(EntityType== TypeEntity.Cars)
			CarRotate();
	}
}
