/*
 * Keeps a running score that addScore raises by the given value.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public int score = 0;

	public void addScore(int value)
	{
		score += value;
	}
}
