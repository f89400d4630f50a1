/*
 * Feeds input lines to Program.Frame and checks what is written to the console. The constructor
 * deletes the prefs file and builds a fresh scene before each test. Run sends the output to a new
 * writer, so each result holds only its own frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the scene and the prefs file, run one at a time.
public class GameTests
{
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Program.Build();
	}

	private static string Run(params string[] inLines)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string line in inLines)
		{
			Program.Frame(line);
		}
		return output.ToString();
	}

	[Fact]
	public void TapLeadsToTheLicenceUntilItIsAgreed()
	{
		Assert.Contains("screen: licence", Run("tap"));
		Assert.Contains("screen: scores", Run("press Agree", ""));
		// Rebuilding keeps the prefs file, and the test expects the agreement to last, so a tap
		// now skips the licence.
		Program.Build();
		Assert.Contains("screen: scores", Run("tap"));
	}

	[Fact]
	public void LicenceShowsItsTextAndARefusalQuits()
	{
		string shown = Run("tap");
		Assert.Contains("End User Licence Agreement", shown);
		Assert.Contains("You may not copy, sell or change it.", shown);
		Assert.Contains("[Disagree] [Agree]", shown);
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("tap\npress Disagree\ntap\n"));
		Program.Main();
		// The refusal ends Main's loop, so the third tap is never read: two frames give two status
		// lines.
		Assert.Equal(2, output.ToString().Split("screen:").Length - 1);
		Assert.False(EULASetting.Accepted);
		Program.Build();
		Assert.Contains("screen: licence", Run("tap"));
	}

	[Fact]
	public void TiltSpeedsTheBallUp()
	{
		Rigidbody ball = Program._Ball.rigidbody;
		Assert.Equal(0, ball.velocity.y);
		Assert.Equal(7, ball.velocity.magnitude, 3);
		Run("tilt 1.2 0.3");
		Assert.Equal(8, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(4, 0, 0);
		Run("tilt 1 0.5");
		Assert.Equal(5, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(0.1f, 0, 0);
		Run("tilt 0.5 0.5");
		Assert.Equal(0.2, ball.velocity.magnitude, 3);
		ball.velocity = new Vector3(3, 0, 0);
		Run("");
		Assert.Equal(3, ball.velocity.magnitude, 3);
	}

	/// <summary>
	/// Seven neighbours as name:id:score; Me, marked by the star, is the player's row.
	/// </summary>
	private const string SCORES = "scores Ann:11:900 Bob:12:700 Cy:13:500 Me:10:100* Dee:14:50 Eve:15:40 Fay:16:30";

	[Fact]
	public void PlayerRowIsPlacedByTheDailyScore()
	{
		Run("tap", "press Agree");
		string shown = Run(SCORES);
		Assert.Contains("1 [picture] Ann 900", shown);
		Assert.Contains("4 [picture] Me 100", shown);
		shown = Run("score 800");
		Assert.Contains("2 [picture] Me 800", shown);
		Assert.Contains("4 [picture] Cy 500", shown);
		// After newday the test expects the other scores at zero and the player's 800 on top.
		Assert.Contains("1 [picture] Me 800\n2 [picture] Ann 0\n3 [picture] Bob 0", Run("newday"));
		Program.Build();
		Assert.Contains("1 [picture] Me 900\n2 [picture] Ann 900", Run("tap", SCORES, "score 900"));
	}

	[Fact]
	public void ScrollingShowsLaterRowsWithTheirPictures()
	{
		Run("tap", "press Agree", "score 500", "newday", SCORES);
		Assert.Contains("1 [picture] Ann 900", Run("scroll 1"));
		string shown = Run("scroll -1", "scroll -1");
		// From the top, scroll 1 stays at the first row because OnScrolled clamps at zero; two
		// turns down then hide Ann. Only the last frame's output is checked.
		Assert.DoesNotContain("Ann", shown.Substring(shown.LastIndexOf("screen:")));
		Assert.Contains("7 [picture] Fay 30", shown);
	}
}
