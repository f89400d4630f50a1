using UnityEngine;

public class BejeweledManager : MonoBehaviour
{
	public static BejeweledManager pInstance { get; private set; }

	// The player's best score of the day.
	public int pDailyScore { get; set; }

	private void Awake()
	{
		pInstance = this;
	}
}
