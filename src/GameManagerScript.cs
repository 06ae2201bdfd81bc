/*
 * Holds a bullet count and a bonus-level flag, with no methods.
 */
using UnityEngine;

public class GameManagerScript : MonoBehaviour
{
	public int NumofBullets;
	public bool isBonusLevel;
}
