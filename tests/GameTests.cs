/*
 * Plays the game end to end by feeding text commands to Player.Run, then checks the console
 * output, the final scene and the PlayerPrefs values. Play resets the engine, can seed the unlock
 * value, captures everything printed, and restores the console even when the run throws. Level
 * prefixes each level's steps with the route from the splash screen through the selection screen.
 * Finished holds the checks shared by every full playthrough. All tests share the engine's static
 * state, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The game played through the player's own commands, as a player plays it.
public class GameTests
{
	static string Play (string commands, int unlock = 0)
	{
		// The reset comes before the seed so that prefs and the frame count from an earlier test
		// cannot leak in; with unlock 0 the key stays unset and reads 0.
		Engine.Reset ();
		if (unlock > 0) PlayerPrefs.SetInt ("unlock", unlock);
		var output = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (output);
		try {
			Player.Run (new StringReader (commands));
		} finally {
			// Restoring the console in finally keeps a failing run from leaving later tests
			// writing into this run's StringWriter.
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	// From the splash through the selection into level n, with n the highest level open.
	static string Level (int n, string steps)
	{
		// For example, Level(3, "x") plays "wait 2.1", "load selectionscene", "press scene_3
		// loadscene 3", "wait 0.5", then "x", with unlock seeded to 3 so that button scene_3 is
		// open. The 2.1 s wait passes the splash, as the first test shows.
		return Play ("wait 2.1\nload selectionscene\npress scene_" + n + " loadscene " + n + "\nwait 0.5\n" + steps, n);
	}

	// Every press counted and every drag took hold.
	static void Finished (string output, int unlock, string scene)
	{
		// These two phrases are the player's refusals for a disabled button and for a drag that
		// takes no hold, as the last two tests show.
		Assert.DoesNotContain (" is disabled", output);
		Assert.DoesNotContain ("can't be grabbed", output);
		Assert.Equal (scene, Engine.scene);
		Assert.Equal (unlock, PlayerPrefs.GetInt ("unlock"));
		// The "load" pref must read 0 when the run ends.
		Assert.Equal (0, PlayerPrefs.GetInt ("load"));
	}

	[Fact]
	public void SplashOpensTheFirstLevelThenLoadsTheMainPage ()
	{
		var output = Play ("show\nwait 2.1\nshow");
		// show with no name prints the scene followed by the prefs, sorted by key. The splash sets
		// unlock to 1 when none is set, and the value survives the move to mainpage.
		Assert.Contains ("scene splashscene: load=0 unlock=1\nscene mainpage\nscene mainpage: load=0 unlock=1", output);
	}

	[Fact]
	public void SplashKeepsAHigherUnlock ()
	{
		// A seeded unlock of 3 is above what the splash would set, and it is kept.
		Play ("wait 2.1", 3);
		Assert.Equal ("mainpage", Engine.scene);
		Assert.Equal (3, PlayerPrefs.GetInt ("unlock"));
	}

	[Fact]
	public void SelectionOpensTheLevelsUpToUnlockAndEscapeGoesToTheMainPage ()
	{
		// With unlock 2, scene_3 is refused while scene_2 opens kitchenscene and stores level 2.
		// The second Play starts from a fresh reset.
		var output = Play ("wait 2.1\nload selectionscene\npress scene_3 loadscene 3\npress scene_2 loadscene 2\nwait 0.3", 2);
		Assert.Contains ("scene_3 is disabled", output);
		Assert.Equal ("kitchenscene", Engine.scene);
		Assert.Equal (2, PlayerPrefs.GetInt ("level"));
		Play ("load selectionscene\nkey Escape");
		Assert.Equal ("mainpage", Engine.scene);
	}

	[Fact]
	public void ReceptionPlaysToItsEnd ()
	{
		// In a raw string, the indentation up to the closing quotes is stripped, so each line
		// reaches the player as a bare command.
		var output = Level (1, """
		press c_window doorwork
		wait 3
		drag it1 4 -1.5
		drag it2 4 -1.5
		drag it3 4 -1.5
		drag it4 4 -1.5
		drag it5 4 -1.5
		drag it6 4 -1.5
		drag it7 4 -1.5
		drag it8 4 -1.5
		drag watch -2.6 1
		drag key 0 2
		drag pencil -1.7 1
		drag blackpen -1.7 1
		drag file1 4.2 2.2
		drag file2 4.2 2.3
		drag receiver 2.5 1
		press scenery scenerywork
		wait 1
		drag soap 0 0
		wait 5
		drag spunch 0 0 4
		wait 2
		press shower moveshower
		wait 4
		press cpbord cpbrd_btn
		press s_uncrct stick_btn
		press b_nail nut_btn
		press b_hammer hammer_btn
		wait 1.5
		drag hammer 1.5 -1.5
		wait 15
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		Assert.Contains ("ad: AdMob interstitial would show", output);
		// The position printed for next differs per level, and the match pins the exact spot where
		// each level's script leaves the button.
		Assert.Contains ("next: active, tag Untagged, at (2.84, -1.64, 0)", output);
		Finished (output, 2, "selectionscene");
	}

	[Fact]
	public void KitchenPlaysToTheFridgeWithTheScrewDraggedAndTapped ()
	{
		var output = Level (2, """
		press c_window doorwork
		wait 3
		drag cup -1.5 -1.5
		wait 1
		drag soap -1.5 -1.5
		wait 7
		drag spunch -1.5 -1.5 3.5
		wait 4
		drag cup 2 -1.5
		wait 0.5
		drag kettle -1.5 -1.5
		wait 1
		drag soap -1.5 -1.5
		wait 7
		drag spunch -1.5 -1.5 3.5
		wait 4
		drag kettle 2 -1.5
		wait 0.5
		drag juicer -1.5 -1.5
		wait 1
		drag soap -1.5 -1.5
		wait 7
		drag spunch -1.5 -1.5 3.5
		wait 4
		drag juicer 2 -1.5
		wait 0.5
		drag pan -1.5 -1.5
		wait 1
		drag soap -1.5 -1.5
		wait 7
		drag spunch -1.5 -1.5 3.5
		wait 4
		drag pan 2 -1.5
		wait 0.5
		drag spoon -1.5 -1.5
		wait 1
		drag soap -1.5 -1.5
		wait 7
		drag spunch -1.5 -1.5 3.5
		wait 4
		drag spoon 2 -1.5
		press crack crack_button
		press b_mirror crack_miror
		press b_nail nut_btn
		press b_screw screw_btn
		wait 1.5
		drag screw 0.33 -0.82
		drag screw -0.34 -0.77
		drag screw -0.33 -0.14
		drag screw 0.3 -0.1
		wait 2
		show nut4
		press screw screwwork
		wait 17
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		// The parentheses in the pattern are escaped but the dots are not, so each dot also
		// matches any character.
		Assert.Matches (new Regex ("nut4: active, tag knut, at \\(0.33, -0.82, 0\\), scale \\(1, 1, 1\\), z 30\n  BoxCollider off"), output);
		Assert.Contains ("next: active, tag Untagged, at (3.55, -2.69, 0)", output);
		// The kitchen ends by moving on to fridgescene rather than the selection screen, and the
		// unlock stays at 2 until the fridge is done.
		Finished (output, 2, "fridgescene");
	}

	[Fact]
	public void FridgePlaysToItsEnd ()
	{
		// The test opens level 2 for its unlock, then loads fridgescene directly instead of
		// playing the kitchen first.
		var output = Level (2, """
		load fridgescene
		wait 1
		drag it1 3.9 -1.9
		drag it2 3.9 -1.9
		drag it3 3.9 -1.9
		drag it4 3.9 -1.9
		drag it5 3.9 -1.9
		drag it6 3.9 -1.9
		drag it7 3.9 -1.9
		drag it8 3.9 -1.9
		drag it9 3.9 -1.9
		drag radish1 4.3 0.4
		drag apple 4.3 0.8
		drag tomato -3.9 2.1
		drag juice 4.3 1.2
		drag can 4.3 1.9
		press b_soap sop_buton
		wait 1.5
		drag soap 3.8 -0.5
		wait 5
		press b_spunch spnch_buton
		wait 1.5
		drag spunch 3.8 -0.5 6
		press b_surf surf_buton
		wait 1.5
		drag surf 0 -1.5
		wait 5
		press b_brush brush_buton
		wait 1.5
		drag brush 0 -1.5 6
		press b_shower shower_buton
		wait 1.5
		drag shower 0 -1.5 4
		show s_shwr
		press b_oven oven_buton
		press o_buton g_button
		wait 1.5
		drag nut1 0.73 1.94
		wait 0.5
		drag nut2 1.37 1.94
		wait 0.5
		press b_screw screw_btn
		wait 1.5
		drag screw 0.73 1.94 1.5
		drag screw 1.37 1.94 1.5
		wait 3
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		Assert.Contains ("ad: AdMob interstitial would show", output);
		// The trailing newline makes AudioSource the last line printed for s_shwr.
		Assert.Contains ("s_shwr: active, tag Untagged, at (0, 0, 0), scale (1, 1, 1), z 0\n  AudioSource on\n", output);
		Assert.Contains ("next: active, tag Untagged, at (3.98, -2.4, 0)", output);
		// Finishing the fridge raises the unlock from 2 to 3.
		Finished (output, 3, "selectionscene");
	}

	[Fact]
	public void WashroomPlaysToItsEndWithTheScrewDraggedAndTapped ()
	{
		var output = Level (3, """
		press c_window doorwork
		wait 3
		drag item -1.5 0.3
		drag item1 -1.5 0.3
		wait 1
		drag soap -2.5 1
		wait 3
		drag spunch -2.5 1 3.5
		press shower playshower
		wait 4
		show water
		press bcrck crack_btn
		press bmiror miror_btn
		press bnut nut_btn
		press bscrew screw_btn
		wait 1.5
		drag screw 0.97 0.61
		drag screw 2.14 0.77
		drag screw 1 -0.81
		drag screw 2.17 -0.79
		wait 1
		show b_nail
		press screw screwwork
		wait 18
		press b_nail nail_btn
		press bhamer hamer_btn
		wait 1.5
		drag hammer 1 1.8
		wait 2
		drag powder 1 -0.5
		wait 4
		drag brush 0 -1 3.5
		press bshower b_shower
		wait 4
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		// After the shower is pressed, the water object reports both its renderer and its particle
		// system as on.
		Assert.Contains ("water: active, tag Untagged, at (0, 0, 0), scale (1, 1, 1), z 0\n  Renderer on\n  ParticleSystem on\n", output);
		Assert.Contains ("b_nail: active, tag Untagged, at (0, 0, 0), scale (1.19, 1.19, 1), z 0\n  tk2dButton on", output);
		Assert.Contains ("next: active, tag Untagged, at (3.94, -2.32, 0)", output);
		// The washroom raises the unlock from 3 to 4.
		Finished (output, 4, "selectionscene");
	}

	[Fact]
	public void BedroomPlaysToItsEndWithTheScrewDraggedAndTapped ()
	{
		var output = Level (4, """
		press c_window doorwork
		wait 3
		drag dress 3.3 -0.5
		drag shirt 3.3 -0.5
		drag pic -1.6 0.6
		drag pillow -0.9 -1
		drag pillow1 -0.9 -1
		drag bear -0.9 -1
		drag toy 3.3 -1
		drag duck 4.1 0.9
		drag guiter 3.3 -1
		wait 1.5
		press grid1 sheetbutton
		wait 1
		press sheetgrid sheetselect 2
		press grid2 paintwork
		wait 1.5
		drag roller 0 1 3.5
		wait 2.5
		press grid3 cleaner
		wait 1.5
		drag vaccume 0 -2 3.5
		wait 2.5
		press w_crack crack_btn
		press bmiror miror_btn
		press bnut nut_btn
		press bscre screw_btn
		wait 1.5
		drag screw -1.43 -0.84
		drag screw -0.58 -0.92
		drag screw -1.43 -1.97
		drag screw -0.58 -1.96
		wait 1.5
		show window
		press screw screwwork
		wait 18
		press window windowwork
		press grid4 washwork
		wait 1.5
		drag washbottle -2 0
		wait 7
		drag spunch -2 0 3.5
		wait 2.5
		press shower showerwork
		wait 6.5
		press On playmmovie
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		Assert.Contains ("window: active, tag Untagged, at (0, 0, 0), scale (1.2, 1.2, 1), z 0\n  tk2dButton on", output);
		Assert.Contains ("next: active, tag Untagged, at (3.56, -2.5, 0)", output);
		// The bedroom raises the unlock from 4 to 5.
		Finished (output, 5, "selectionscene");
	}

	[Fact]
	public void LaundryPlaysThroughTheDryingToItsEnd ()
	{
		var output = Level (5, """
		wait 0.5
		drag td1 -1.2 -0.6
		drag td2 -1.2 -0.6
		drag td3 -1.2 -0.6
		drag td4 -1.2 -0.6
		drag td5 -1.2 -0.6
		drag td6 -1.2 -0.6
		drag td7 -1.2 -0.6
		press Of of_btn
		wait 3.5
		drag d1 1.5 -1.5
		drag d2 1.5 -1.5
		drag d3 1.5 -1.5
		drag d4 1.5 -1.5
		drag d5 1.5 -1.5
		drag d6 1.5 -1.5
		drag d7 1.5 -1.5
		drag p1 2 0.5
		drag p2 2 0.5
		drag p3 2 0.5
		drag p4 2 0.5
		drag p5 2 0.5
		drag p6 2 0.5
		drag p7 2 0.5
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		wait 0.5
		drag hd1 1 0
		drag hd2 1 0
		drag hd3 1 0
		drag hd4 1 0
		drag hd5 1 0
		drag hd6 1 0
		drag hd7 1 0
		drag pin1 1 0
		drag pin2 1 0
		drag pin3 1 0
		drag pin4 1 0
		drag pin5 1 0
		drag pin6 1 0
		drag pin7 1 0
		wait 1.5
		show next
		press next nextbutton
		wait 2.5
		""");
		// The laundry level passes through dryscene, so two next buttons are expected, one in each
		// scene, at different positions.
		Assert.Contains ("scene dryscene", output);
		Assert.Contains ("ad: AdMob interstitial would show", output);
		Assert.Contains ("next: active, tag Untagged, at (3.83, -2.26, 0)", output);
		Assert.Contains ("next: active, tag Untagged, at (3.94, -2.32, 0)", output);
		Finished (output, 6, "selectionscene");
	}

	[Fact]
	public void PoolPlaysToItsEnd ()
	{
		// Each i_ item is dropped on the bin's hint point, 4.46,0.4. The brush and sponge are held
		// for 3.5 s, which is 210 frames of 1/60 s; at 0.005 a frame that raises a bubble's alpha
		// by 1.05, so a bubble starting at 0 passes 1.
		var output = Level (6, """
		press c_window doorwork
		wait 3
		drag i_1 4.46 0.4
		drag i_2 4.46 0.4
		drag i_3 4.46 0.4
		drag i_4 4.46 0.4
		drag i_5 4.46 0.4
		drag i_6 4.46 0.4
		drag i_7 4.46 0.4
		wait 1.2
		show grid
		press b1 button1
		wait 1.5
		drag soap 0 -1.5
		wait 4
		drag brush 0 -1.5 3.5
		press b2 button2
		wait 1.5
		drag surf 0 -1.5
		wait 4
		drag spunch 0 -1.5 3.5
		press b3 button3
		wait 1.5
		drag shower 0 -1.5 1
		wait 2.5
		press handle bhandle
		wait 3.5
		press umbrellabtn umbrela_btn
		press bhead head_btn
		press bstick stick_btn
		wait 2
		drag stick1 0 1.5
		drag stick2 0 1.5
		press bbase base_btn
		press bnut nut_btn
		press bscrew screw_btn
		wait 1.5
		drag screw 0 -1
		wait 6.5
		wait 1.5
		show u_full
		press next nextbutton
		wait 2.5
		""");
		// The grid reaches 0.28,-2.52 through the move that Drag5 starts when the seventh item
		// reaches the bin.
		Assert.Contains ("grid: active, tag Untagged, at (0.28, -2.52, 0)", output);
		Assert.Contains ("ad: Unity ad would show", output);
		Assert.Contains ("u_full: active, tag Untagged, at (0, 0, 0), scale (1, 1, 1), z 0\n  MeshRenderer on", output);
		// The pool ends on mainpage instead of the selection screen, with the unlock raised to 7.
		Finished (output, 7, "mainpage");
	}

	// Dropped on its target, an item loses its drag script before the mouse comes up: the cursor comes back and the click stops all the same.
	[Theory]
	[InlineData (1, "press c_window doorwork\nwait 3\ndrag it1 4 -1.5\nshow click", "click")]
	[InlineData (2, "press c_window doorwork\nwait 3\ndrag cup -1.5 -1.5\nshow click", "click")]
	[InlineData (2, "load fridgescene\nwait 1\ndrag it1 3.9 -1.9\nshow click_n", "click_n")]
	[InlineData (4, "press c_window doorwork\nwait 3\ndrag dress 3.3 -0.5\nshow tin", "tin")]
	[InlineData (5, "wait 0.5\ndrag td1 -1.2 -0.6\nshow click", "click")]
	[InlineData (6, "press c_window doorwork\nwait 3\ndrag i_1 4.46 0.4\nshow click_n", "click_n")]
	public void ADropOnItsTargetGivesTheCursorBackAndStopsTheClick (int level, string steps, string click)
	{
		var output = Level (level, steps);
		// Engine.Reset makes the cursor visible at the start of every Play, so a true here shows
		// that the hide from the press was undone.
		Assert.True (Cursor.visible);
		Assert.Contains (click + ": active, tag Untagged, at (0, 0, 0), scale (1, 1, 1), z 0\n  AudioSource on\n", output);
	}

	[Fact]
	public void EscapeInALevelGoesWhereItsScriptSays ()
	{
		// Each pair gives a scene and the scene its Escape leads to; every Play resets first, so
		// the loads are independent.
		foreach (var (scene, back) in new[] { ("receptionscene", "selectionscene"), ("kitchenscene", "selectionscene"),
			("fridgescene", "kitchenscene"), ("washroomscene", "selectionscene"), ("bedroom", "selectionscene"),
			("laundaryscene", "selectionscene"), ("dryscene", "laundaryscene"), ("poolscene", "selectionscene") }) {
			Play ("load " + scene + "\nkey Escape");
			Assert.Equal (back, Engine.scene);
		}
	}

	[Fact]
	public void AStepTakenTooEarlyOrInTheWrongPlaceDoesNothing ()
	{
		// The watch cannot be grabbed before the door work is done, and it1 dropped at 0,2 misses
		// its target and stays at the origin.
		var output = Level (1, "drag watch -2.6 1\ndrag it1 0 2\nshow it1");
		Assert.Contains ("watch can't be grabbed\nit1: active, tag waste, at (0, 0, 0)", output);
		output = Level (2, "press b_screw screw_btn\nwait 0.5\ndrag cup 2 -1.5\nshow bcup");
		Assert.Contains ("b_screw is disabled\nbcup: active, tag Untagged, at (0, 0, 0), scale (1, 1, 1), z 0\n  MeshRenderer off", output);
		// b2 is refused once before its tool is used and again after a brush held only 1 s, which
		// is too short for the bubbles to pass 1.
		output = Level (6, "press b1 button1\nwait 1.5\npress b2 button2\ndrag soap 0 -1.5\nwait 4\ndrag brush 0 -1.5 1\npress b2 button2");
		Assert.Contains ("b2 is disabled\nb2 is disabled", output);
		// Pressing Of before the clothes are in the machine is refused, and p1 cannot be grabbed
		// yet.
		output = Level (5, "wait 0.5\npress Of of_btn\ndrag p1 2 0.5");
		Assert.Contains ("Of is disabled\np1 can't be grabbed", output);
	}

	[Fact]
	public void ReplayingAnOlderLevelKeepsTheUnlock ()
	{
		// Replaying level 1 with unlock 3 ends on the selection screen and leaves the unlock at 3
		// rather than lowering it.
		var output = Play ("wait 2.1\nload selectionscene\npress scene_1 loadscene 1\nwait 0.5\npress next nextbutton\nwait 2.5", 3);
		Finished (output, 3, "selectionscene");
	}

	[Fact]
	public void ThePlayerRefusesWhatItCannotDo ()
	{
		var output = Play ("jump\nwait x\nkey Space\ndrag nothing 0 0\nload hallway\nshow");
		Assert.Contains ("usage: wait S | press OBJ MESSAGE [N] | drag OBJ X Y [S] | key NAME | load SCENE | show [OBJ]", output);
		// The other assertions account for drag nothing, load hallway and show, so the three usage
		// lines come from jump, wait x and key Space.
		Assert.Equal (3, Regex.Matches (output, "usage:").Count);
		Assert.Contains ("nothing can't be grabbed\nscene hallway\nno scene named hallway: empty scene\nscene hallway: load=0 unlock=1", output);
	}
}
