/*
 * Serializable level settings holding two integers, editable in the Unity inspector.
 */
using UnityEngine;

[System.Serializable]
public class Level {

	public int _ElapsedTime;
	public int _NumberOfJewels;
}
