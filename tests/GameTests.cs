/*
 * Drives the example host through Program.Load and Program.Run as a player would, then reads the
 * static scene, labels and level fields to check menus, movement, the camera, hazards, exits, orbs
 * and gems. Each test begins with Load, and the constructor resets hasQuit.
 */
using UnityEngine;
using Xunit;

// One class, since the engine's state is static.
public class GameTests
{
	/// <summary>
	/// Load leaves hasQuit alone, and a quit left over from another test would stop every frame.
	/// </summary>
	public GameTests() { Application.hasQuit = false; }

	static GameObject Find(string name) { return GameObject.Find(name); }

	static Vector3 Position(string name) { return Find(name).transform.position; }

	static Vector2 Velocity(string name) { return Find(name).GetComponent<Rigidbody2D>().velocity; }

	[Fact]
	public void MenuDrawsTheTitle()
	{
		Program.Load("Menu");
		Program.Run("frames 1");
		Assert.Contains("Roland's World", GUI.drawn);
	}

	[Fact]
	public void NewGameLoadsLevel1AndTheTitleIsNoButton()
	{
		Program.Load("Menu");
		// Title has no collider, so this click is ignored.
		Program.Run("click Title");
		Assert.Equal("Menu", Application.loadedLevelName);
		Program.Run("click NewGame");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		Program.Load("Menu");
		Assert.False(Program.Run("click Quit"));
	}

	[Fact]
	public void EscapeInAnyLevelLoadsTheMenu()
	{
		for (int n = 1; n <= 5; n++)
		{
			Program.Load("Level" + n);
			Program.Run("frames 1 escape");
			Assert.Equal("Menu", Application.loadedLevelName);
		}
	}

	[Fact]
	public void RunningMovesTurnsAndAnimatesThePlayer()
	{
		Program.Load("Level1");
		Program.Run("frames 2 right");
		// From x -6, two frames reach 4, so the player moves 5 units a frame.
		Assert.Equal(4, Position("Player").x);
		Assert.Equal(1, Find("Player").GetComponent<Animator>().GetFloat("Speed"));
		Program.Run("frames 3 left");
		Assert.Equal(180, Find("Player").transform.eulerAngles.y);
		// Three frames left give 4 - 15 = -1; turning through a cosine adds float error, hence the
		// four-digit precision.
		Assert.Equal(-1, Position("Player").x, 4);
		Program.Run("frames 1 right");
		Assert.Equal(0, Find("Player").transform.eulerAngles.y);
		Program.Run("frames 1");
		Assert.Equal(0, Find("Player").GetComponent<Animator>().GetFloat("Speed"));
	}

	[Fact]
	public void JumpOnlyFromTheGround()
	{
		Program.Load("Level1");
		// Leaving the ground contact that Load made stops the jump; touching it again allows a
		// jump speed of 4.
		Program.Run("leave Ground");
		Program.Run("frames 1 up");
		Assert.Equal(0, Velocity("Player").y);
		Program.Run("touch Ground");
		Program.Run("frames 1 up");
		Assert.Equal(4, Velocity("Player").y);
		Program.Load("Menu");
		Program.Run("frames 1 up");
		Assert.Equal(4, Velocity("Roland").y);
	}

	[Fact]
	public void CameraEasesTowardThePlayerAndTheBackgroundFollowsIt()
	{
		Program.Load("Level1");
		Program.Run("frames 2 right");
		float first = Position("Main Camera").x;
		Program.Run("frames 5");
		Vector3 camera = Position("Main Camera");
		// After two frames the camera has left -6, and it keeps moving toward the player at 4
		// without passing it.
		Assert.InRange(first, -5.99f, camera.x - 0.01f);
		Assert.InRange(camera.x, first, 4);
		Assert.Equal(0, camera.y, 4);
		Assert.Equal(-10, camera.z, 4);
		// The background follows the camera: with the camera at -1 it sits at (-6 - -1) / 5 = -1.
		Assert.Equal((-6 - camera.x) / 5, Position("Background").x, 4);
	}

	[Fact]
	public void SpikesRespawnOnlyThePlayer()
	{
		Program.Load("Level1");
		Program.Run("frames 1 right");
		Program.Run("touch Spikes Ground");
		// Spikes touching the ground leave it in place; only the player is moved back to (-6, 2).
		Assert.Equal(-1, Position("Ground").y);
		Program.Run("touch Spikes");
		Assert.Equal(-6, Position("Player").x);
		Assert.Equal(2, Position("Player").y);
	}

	[Fact]
	public void ExitsLeadThroughTheLevelsBackToTheMenu()
	{
		Program.Load("Level1");
		// An exit touched by a gem keeps the level; each player touch then moves one step along
		// the chain.
		Program.Run("touch Exit Gem");
		Assert.Equal("Level1", Application.loadedLevelName);
		foreach (var next in new[] { "Level2", "Level3", "Level4", "Level5", "Menu" })
		{
			Program.Run("touch Exit");
			Assert.Equal(next, Application.loadedLevelName);
		}
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void OrbsOfLevels1To3RemoveTheirGatesAndPlayTheirParticles(int level)
	{
		Program.Load("Level" + level);
		foreach (var i in new[] { "", "2", "3" })
		{
			Program.Run("touch Orb" + i);
			Assert.Null(Find("Orb" + i));
			Assert.Null(Find("Gate" + i));
			Assert.True(Find("Particles" + i).GetComponent<ParticleSystem>().isPlaying);
			if (i == "")
			{
				// After the first orb, the second gate and its particles are untouched and no
				// platform copy exists yet.
				Assert.NotNull(Find("Gate2"));
				Assert.False(Find("Particles2").GetComponent<ParticleSystem>().isPlaying);
				Assert.Null(Find("Platform(Clone)"));
			}
		}
		// Once all three orbs are taken, exactly two platform copies stand at (26, 2).
		Assert.Equal(2, GameObject.scene.FindAll(g => g.name == "Platform(Clone)" && g.transform.position.x == 26 && g.transform.position.y == 2).Count);
	}

	[Fact]
	public void Level4NeedsBothOrbsToOpenTheGate()
	{
		Program.Load("Level4");
		Program.Run("touch Orb");
		Assert.NotNull(Find("Gate"));
		Program.Run("touch Orb2");
		Assert.Null(Find("Gate"));
	}

	[Fact]
	public void Level5BridgeMakesContactOnlyAfterTheOrb()
	{
		Program.Load("Level5");
		Program.Run("leave Ground");
		// The bridge's collider starts off, so this touch makes no contact and the jump fails.
		Program.Run("touch Bridge");
		Program.Run("frames 1 up");
		Assert.Equal(0, Velocity("Player").y);
		Program.Run("touch Orb");
		Program.Run("touch Bridge");
		Program.Run("frames 1 up");
		Assert.Equal(4, Velocity("Player").y);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void HudCountsGemsFromZeroInEveryLevel(int level)
	{
		Program.Load("Level" + level);
		Program.Run("frames 1");
		Assert.Equal(new[] { "Level " + level, "Gems: 0" }, GUI.drawn);
		Program.Run("touch Gem");
		Program.Run("touch Gem2");
		Assert.Null(Find("Gem"));
		Assert.Equal("Gems: 2", GUI.drawn[1]);
		// Reloading the level starts the gem count from zero again.
		Program.Load("Level" + level);
		Program.Run("frames 1");
		Assert.Equal("Gems: 0", GUI.drawn[1]);
	}
}
