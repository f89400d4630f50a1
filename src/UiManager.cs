/*
 * Keeps exactly one screen of title, licence and menu active. Awake stores the instance so that
 * the static SetState can reach it, and Start opens the title.
 */
using UnityEngine;

public class UiManager : MonoBehaviour
{
	public enum State { TITLE, EULA, MENU }

	public UiTitle _Title;
	public UiEULA _EULA;
	public UiMenu _Menu;

	private static UiManager mInstance;

	private void Awake()
	{
		mInstance = this;
	}

	private void Start()
	{
		SetState(State.TITLE);
	}

	// Only the screen of the given state stays active.
	public static void SetState(State inState)
	{
		mInstance._Title.enabled = inState == State.TITLE;
		mInstance._EULA.Show(inState == State.EULA);
		mInstance._Menu.enabled = inState == State.MENU;
	}
}
