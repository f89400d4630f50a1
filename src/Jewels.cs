/*
 * Serializable pair of GameObject references, editable together in the Unity inspector.
 */
using UnityEngine;

[System.Serializable]
public class Jewels  {

	public GameObject _Jewel;
	public GameObject _Bomb;
	
}
