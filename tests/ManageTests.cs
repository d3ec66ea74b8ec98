// What the game does, through the example's wiring, then the rules that it rests on.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is the engine's, one for the whole program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives Manage as a player would, through Program's Begin, Run and Send, then checks what the
/// frames leave behind: the text in GUI.drawn from the last OnGUI pass, the names in
/// AudioSource.heard since the last command, and Manage's own fields. The constructor runs again
/// for each test, giving it a fresh score file and seed 1, so the pairs come in a fixed order and
/// no test sees another's scores.
/// </summary>
public class ManageTests
{
	string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public ManageTests()
	{
		// Setting the path drops any keys already loaded, so the next read comes from this test's
		// file, which does not exist yet, and every score starts at 0.
		PlayerPrefs.path = path;
		UnityEngine.Random.seed = 1;
	}

	/// <summary>
	/// The tests treat "key d" as the right answer while tua holds and "key a" otherwise.
	/// </summary>
	static string Right(Manage manage)
	{
		return manage.tua ? "key d" : "key a";
	}

	[Fact]
	public void TitleShowsBestAndLastScoreWithPlayAndSoundButtons()
	{
		PlayerPrefs.SetInt("TimBest", 7);
		Program.Begin();
		// Only the second OnGUI pass is kept, so each item appears once: best 7 and an unset last
		// score show as "7 : 0".
		Assert.Equal(new List<string> { "button soundPlay (705, 5, 100, 100)", "button playLogo (250, 150, 300, 300)",
			"label 7 : 0", "label Highscore  |  Lastscore" }, GUI.drawn);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Manage manage = Program.Begin();
		// (750, 50) falls inside the sound button, which spans x 705 to 805 and y 5 to 105.
		Program.Run(manage, "click 750 50");
		Assert.Contains("button soundMute (705, 5, 100, 100)", GUI.drawn);
		Assert.DoesNotContain("button soundPlay (705, 5, 100, 100)", GUI.drawn);
		// (400, 300) falls inside the play logo, which spans 250 to 550 and 150 to 450.
		Program.Run(manage, "click 400 300");
		Assert.Empty(AudioSource.heard);
		// Four seconds is 120 frames, more than a round lasts with no answer, so the title screen
		// is back for the next click.
		Program.Run(manage, "wait 4");
		Program.Run(manage, "click 750 50");
		Assert.Contains("button soundPlay (705, 5, 100, 100)", GUI.drawn);
		Program.Run(manage, "click 400 300");
		Assert.Contains("sta", AudioSource.heard);
	}

	[Fact]
	public void PlayStartsARoundWithAPair()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		Assert.Equal(new List<string> { "sta" }, AudioSource.heard);
		Assert.Equal(new List<string> { "label " + manage.word1, "label ->", "label " + manage.word2 }, GUI.drawn.GetRange(0, 3));
		Assert.StartsWith("bar ", GUI.drawn[3]);
		Assert.Equal("label 0", GUI.drawn[4]);
	}

	// A false round draws no pair that is the same letter twice or a letter and the next.
	[Fact]
	public void FalseRoundShowsNoTruePair()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		for(int i = 0; i < 300; i++)
		{
			// The string ends in "za", so z followed by a also counts as a letter and the next.
			if(manage.fal && (manage.word1 == manage.word2 || "abcdefghijklmnopqrstuvwxyza".Contains(manage.word1 + manage.word2)))
			{
				Assert.DoesNotContain("label ->", GUI.drawn);
			}
			Program.Run(manage, Right(manage));
		}
	}

	[Fact]
	public void RightAnswerScoresAndWrongOneEndsTheRound()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		Program.Run(manage, manage.tua ? "click 670 450" : "click 150 450");
		Assert.Equal(1, manage.diemSo);
		Assert.Contains("cor", AudioSource.heard);
		Program.Run(manage, Right(manage));
		Assert.Equal(2, manage.diemSo);
		Program.Run(manage, manage.tua ? "key a" : "key d");
		Assert.False(manage.start);
		Assert.Contains("wro", AudioSource.heard);
		Assert.Contains("label 2 : 2", GUI.drawn);
	}

	[Fact]
	public void RoundEndsWhenTheTimeRunsOut()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		// At 30 frames a second, 3.1 s is 93 frames and the further 0.2 s is 6 more, so the round
		// ends between 3.1 and 3.3 seconds.
		Program.Run(manage, "wait 3.1");
		Assert.True(manage.start);
		Program.Run(manage, "wait 0.2");
		Assert.False(manage.start);
		Assert.Contains("wro", AudioSource.heard);
	}

	[Fact]
	public void BestScoreIsSavedAndShownOnTheNextStart()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		Program.Run(manage, Right(manage));
		// Heard once, not restarted on every pass of OnGUI.
		Assert.Equal(new List<string> { "yay" }, AudioSource.heard);
		Program.Run(manage, "wait 4");
		// The next start reads the file anew.
		PlayerPrefs.path = path;
		Program.Begin();
		Assert.Contains("label 1 : 0", GUI.drawn);
	}

	[Fact]
	public void BackgroundChangesEveryThirdPair()
	{
		Manage manage = Program.Begin();
		Color first = manage.camera.backgroundColor;
		Program.Run(manage, "click 400 300");
		Program.Run(manage, Right(manage));
		Assert.Equal(first, manage.camera.backgroundColor);
		Program.Run(manage, Right(manage));
		// The first two right answers keep the colour and the third changes it; answers four and
		// five keep the third's.
		Color third = manage.camera.backgroundColor;
		Assert.NotEqual(first, third);
		Program.Run(manage, Right(manage));
		Program.Run(manage, Right(manage));
		Assert.Equal(third, manage.camera.backgroundColor);
	}

	// The limit of the pair after a right answer: the round ends once the timer is under 0.8 s.
	[Theory]
	[InlineData(0, "wait 3.1")]
	[InlineData(19, "wait 2.1")]
	[InlineData(39, "wait 1.1")]
	[InlineData(59, "wait 1.1")]
	public void TimeLimitStepsDownEveryTwentyPoints(int score, string almostAll)
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "click 400 300");
		// The score is set before the answer, so the answer's point lands on it: 19 becomes 20 and
		// the limit drops.
		manage.diemSo = score;
		Program.Run(manage, Right(manage));
		Program.Run(manage, almostAll);
		Assert.True(manage.start);
		Program.Run(manage, "wait 0.2");
		Assert.False(manage.start);
	}

	[Fact]
	public void TruePairAfterZIsA()
	{
		Manage manage = Program.Begin();
		manage.word1 = "z";
		// Calls the private method directly, with no frame run around it.
		Program.Send(manage, "GenWord2True");
		Assert.Equal("a", manage.word2);
	}

	[Fact]
	public void KeysDoNothingOnTheTitleScreen()
	{
		Manage manage = Program.Begin();
		Program.Run(manage, "key d");
		Program.Run(manage, "key a");
		Assert.False(manage.start);
		Assert.Empty(AudioSource.heard);
		Assert.Contains("label 0 : 0", GUI.drawn);
	}
}
