/*
 * Holds the player's alive flag, which starts as true.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public bool isAlive = true;
}
