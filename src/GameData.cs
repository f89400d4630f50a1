// One row of the neighbours' scores.
public class GameData
{
	public string _FbID;
	public string _Name;
	public int _Score;
	public bool _IsPlayer;
}
