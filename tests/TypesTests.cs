/*
 * Runs xUnit tests on the Types component through the stubbed engine. Each test builds entities
 * with Started, sends them messages and checks the score, the player's state, rotation and colour.
 * Each test instance creates its own Player and GameManager. Dispose then empties the static scene
 * those objects share, so the next test cannot find them.
 */
using UnityEngine;
using Xunit;
using static Types;

public class TypesTests : System.IDisposable
{
	Player player = new GameObject("Player").AddComponent<Player>();
	GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
	Material sharedMaterial = new Material();

	public void Dispose()
	{
		// Every GameObject holds at least its Transform, so this loop keeps finding a component
		// and destroying its owner until the scene is empty.
		while (Object.FindObjectOfType(typeof(Component)) is Component component)
			Object.Destroy(component.gameObject);
	}

	Types Started(TypeEntity type, int carSlot = 0)
	{
		Types entity = new GameObject("Entity").AddComponent<Types>();
		entity.EntityType = type;
		entity.catchScore = 5;
		entity.sound = new AudioClip();
		entity.carSlot = carSlot;
		entity.canCarRandomChangeColor = true;
		// Every entity in a test starts with this single Material. RandomColourPerCar passes only
		// if starting a second car leaves the first car's colour unchanged.
		entity.carMaterial = entity.gameObject.AddComponent<Renderer>().material = sharedMaterial;
		entity.gameObject.SendMessage("Start");
		return entity;
	}

	[Fact]
	public void CoinTaken()
	{
		Types coin = Started(TypeEntity.Coins);
		// The first collider belongs to an object without a Player, and it is expected to add
		// nothing to the score.
		coin.gameObject.SendMessage("OnTriggerEnter", new GameObject("Other").AddComponent<Collider>());
		Assert.Equal(0, gameManager.score);

		coin.gameObject.SendMessage("OnTriggerEnter", player.gameObject.AddComponent<Collider>());
		Assert.Equal(5, gameManager.score);
		Assert.Same(coin.sound, player.GetComponent<AudioSource>().played);
		// A taken coin is expected to leave the scene, so no Types component can be found.
		Assert.Null(Object.FindObjectOfType(typeof(Types)));
	}

	[Fact]
	public void TrafficCarHit()
	{
		Started(TypeEntity.Cars).gameObject.SendMessage("OnTriggerEnter", player.gameObject.AddComponent<Collider>());
		Assert.False(player.isAlive);
		Assert.Equal(0, gameManager.score);
	}

	[Theory]
	[InlineData(TypeEntity.Coins, 0, 1f)]
	[InlineData(TypeEntity.Cars, 3, -180f)]
	[InlineData(TypeEntity.Cars, 4, -180f)]
	[InlineData(TypeEntity.Cars, 2, 0f)]
	public void CoinSpinsAndCarInSlot3Or4TurnsAround(TypeEntity type, int carSlot, float angle)
	{
		Types entity = Started(type, carSlot);
		entity.gameObject.SendMessage("FixedUpdate");
		// Quaternion equality compares the four floats exactly. For example, a car in slot 3 must
		// match Euler(0, -180, 0) after one FixedUpdate.
		Assert.Equal(Quaternion.Euler(0, angle, 0), entity.transform.rotation);
	}

	[Fact]
	public void RandomColourPerCar()
	{
		Types car = Started(TypeEntity.Cars);
		Color color = car.GetComponent<Renderer>().material.color;
		Started(TypeEntity.Cars);
		Assert.Equal(color, car.GetComponent<Renderer>().material.color);
		// These bounds hold for the colour that was read before the second car started.
		Assert.InRange(color.r, 0.0f, 0.9f);
		Assert.InRange(color.g, 0.1f, 0.9f);
		Assert.InRange(color.b, 0.0f, 0.9f);
	}
}
