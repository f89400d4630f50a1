/*
 * Stores EULA acceptance in PlayerPrefs as 1 or 0; unset or zero reads as not accepted.
 */
using UnityEngine;

public class EULASetting
{
    private const string EULA_PREFS_KEY = "PPBlitzEULAAccepted";

		public static bool Accepted
		{
          get {return (PlayerPrefs.GetInt(EULA_PREFS_KEY, 0) == 0 ? false : true); }
          set {PlayerPrefs.SetInt(EULA_PREFS_KEY, (value == false ? 0 : 1)); }
		}
}
