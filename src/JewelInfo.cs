/*
 * Holds one jewel's state: its status script, a type that starts at -1, a score and several flags.
 */
using UnityEngine;

public class JewelInfo {

	public JewelStatus _JewelObjectScript;
	public int _Type = -1;
	public bool _IsMarked;
	public bool _CurrentSwappedJewel;
	public int _Score;
	public bool _CurrentFellJewel;
	public bool _SpawnTimeBonus;
	public bool _DestroyingByBomb;
	public bool _SpawnBomb;
	
}
