// The engine's part: builds a scene and calls the scripts as Unity would.
using UnityEngine;

// The player needs a Collider because that collider is the argument passed with each
// OnTriggerEnter message below.
Player player = new GameObject("Player").AddComponent<Player>();
player.gameObject.AddComponent<Collider>();
GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();

Types coin = new GameObject("Coin").AddComponent<Types>();
coin.EntityType = Types.TypeEntity.Coins;
coin.catchScore = 10;
coin.sound = new AudioClip();

Types car = new GameObject("TrafficCar").AddComponent<Types>();
car.EntityType = Types.TypeEntity.Cars;
car.carSlot = 3;
car.canCarRandomChangeColor = true;
// The chained assignment gives the Renderer and carMaterial the same Material instance, so the
// colour printed at the end is read from the renderer's material.
car.carMaterial = car.gameObject.AddComponent<Renderer>().material = new Material();

foreach (Types entity in new[] { coin, car })
{
	// Messages go out in Unity's lifecycle order: Start, then one FixedUpdate, whose rotation is
	// printed, then the collision with the player.
	entity.gameObject.SendMessage("Start");
	entity.gameObject.SendMessage("FixedUpdate");
	Quaternion r = entity.transform.rotation;
	System.Console.WriteLine($"{entity.name} rotation: ({r.x}, {r.y}, {r.z}, {r.w})");
	entity.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
}

Color color = car.carMaterial.color;
// The clip check compares references, so it is true only if the exact AudioClip assigned to the
// coin was recorded as played.
System.Console.WriteLine($"car colour: ({color.r}, {color.g}, {color.b})\nscore: {gameManager.score}\ncoin sound played: {player.GetComponent<AudioSource>().played == coin.sound}\nplayer alive: {player.isAlive}");
