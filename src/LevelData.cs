/*
 * Holds one level's settings and results as public fields.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
	public int Difficulty;
	public int Level;
	public float BestTime;
	public string NextLevel;
	public float ActualTime;
	public bool Completed;
}
