/*
 * Plays single levels through the Play helpers and checks the rules of play: the timer, the kill
 * goal, zombie chasing and respawning, the gun, the fire attack, health loss, stars, and the pause
 * and end screens. Tests move game time on with Host.Wait or poll with Until, then read screen
 * labels, sound states, object positions and the AutoCar component on JEEP. Most tests wait seven
 * seconds before firing, because fire is hidden during the opening intro.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	static Transform Find(string path) => GameObject.Find(path).transform;

	[Fact]
	public void ALevelStartsWithItsTimerGoalZombiesMusicAndBanner()
	{
		Launch();
		string printed = Output(() => Level(1));
		Assert.Contains("ad: show banner", printed);
		Assert.Equal("0 : 59", Screen("Timer"));
		Assert.Equal("40", Screen("KillGoal"));
		Assert.True(GameObject.Find("Zombie(Clone)"));
		Assert.False(GameObject.Find("Zombie1(Clone)"));
		Assert.Equal("playing", Screen("ForSound.Playarea"));
		Assert.Equal("stopped", Screen("ForSound.StartBK"));
		Assert.Equal("0.11", Screen("FirePowerBar"));
		// The bar rises 0.02 in two seconds, a fill rate of 0.01 per second.
		Host.Wait(2);
		Assert.Equal("0.13", Screen("FirePowerBar"));
	}

	[Fact]
	public void TheJeepDrivesRecyclingTheRoadWhileItsWheelsSpin()
	{
		Launch();
		Level(1);
		Transform wheel = Find("JEEP/Wheel_1");
		Vector3 before = wheel.forward;
		Host.Wait(Engine.FrameTime);
		Vector3 after = wheel.forward;
		// For unit forward vectors the dot product is the cosine of the angle between them, so the
		// wheel must turn 5 degrees in one frame.
		Assert.Equal(Math.Cos(5 * Math.PI / 180), before.x * after.x + before.y * after.y + before.z * after.z, 4);
		Host.Wait(46);
		Assert.InRange(Find("JEEP").position.z, 137, 139);
		// The three track pieces sit 66.28 apart, at 2, 3 and 4 times that distance, which fits
		// pieces being moved forward as the jeep passes them.
		Assert.Equal(198.84f, Find("Track_1").position.z, 2);
		Assert.Equal(0, Find("Track_1").position.y);
		Assert.Equal(265.12f, Find("Track_2").position.z, 2);
		Assert.Equal(1.622465f, Find("Track_2").position.y, 4);
		Assert.Equal(132.56f, Find("Track_3").position.z, 2);
	}

	[Fact]
	public void AtZeroTheGunStopsAndTheGameIsOver()
	{
		Launch();
		Level(1);
		Host.Wait(7);
		Host.Press("FireBT");
		Host.Wait(13);
		Host.Release("FireBT");
		// With fire released the clock runs down, and 5.5 seconds shows as 0 : 05.
		Assert.True(Until(() => Timer.timer < 5.5f, 40));
		Assert.Equal("0 : 05", Screen("Timer"));
		Host.Wait(2.5f);
		Host.Press("FireBT");
		Assert.Equal("playing", Screen("ForSound.MachineGun"));
		// Reaching zero must end the game and silence a gun that is still firing, freezing play
		// with timeScale 0 rather than winning.
		Assert.True(Until(() => Screen("GameOver") == "shown", 5));
		Assert.Equal("stopped", Screen("ForSound.MachineGun"));
		Assert.Equal("0 : 00", Screen("Timer"));
		Assert.Equal("hidden", Screen("LevelComplete"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheGunWaitsForTheIntroThenAimsByTiltAndFiresWhileHeld()
	{
		Launch();
		Level(1);
		// The gun view is the jeep's Main Camera; during the intro the separate AnimCam orbits and
		// presses are ignored, so no shell spawns.
		Transform gun = Find("JEEP/Main Camera");
		Assert.True(GameObject.Find("MainCharacter"));
		Assert.Equal("hidden", Screen("FireBT"));
		Host.Press("FireBT");
		Assert.False(GameObject.Find("SHELL(Clone)"));
		float orbit = Find("AnimCam").position.x;

		Host.Wait(5);
		Assert.NotEqual(orbit, Find("AnimCam").position.x);
		Assert.Equal("fire", Screen("FireBT"));
		Assert.False(GameObject.Find("MainCharacter"));
		Assert.True(gun.GetComponent<Camera>().enabled);
		Assert.False(GameObject.Find("AnimCam").GetComponent<Camera>().enabled);
		Assert.True(GameObject.Find("JEEP/Main Camera/Gun_1"));
		Assert.False(GameObject.Find("JEEP/Main Camera/Gun_2"));

		Host.Tilt(0.5f, 0);
		Host.Wait(2);
		// After the tilt, the gun's forward x equals sin 200°, a yaw of 200 degrees.
		Assert.Equal(Math.Sin(200 * Math.PI / 180), gun.forward.x, 2);
		Host.Press("FireBT");
		Assert.True(GameObject.Find("BULET(Clone)") && GameObject.Find("SHELL(Clone)") && GameObject.Find("MUZLE(Clone)"));
		Assert.Equal("playing", Screen("ForSound.MachineGun"));
		// While firing, the barrel's pitch differs from the camera's aim.
		Assert.NotEqual(gun.forward.y, Find("JEEP/Main Camera/Gun_1").forward.y, 3);
		Host.Release("FireBT");
		Assert.Equal("stopped", Screen("ForSound.MachineGun"));
		Host.Wait(0.5f);
		Assert.False(GameObject.Find("SHELL(Clone)"));
	}

	[Fact]
	public void ZombiesChaseDieToBulletsLeaveACorpseAndComeBack()
	{
		Launch();
		Level(1);
		Host.Wait(7);
		Transform zombie = Find("Zombie(Clone)");
		// Comparing the squared distance with 15 * 15 avoids a square root, and the zombie must
		// already be within 15 units of the jeep.
		Assert.InRange((zombie.position - Find("JEEP").position).sqrMagnitude, 0, 15 * 15);
		Host.Press("FireBT");
		// The tests treat x = 100 as the parked position of a killed zombie.
		Assert.True(Until(() => zombie.position.x == 100, 20));
		Host.Release("FireBT");
		Assert.True(Car.maleZombie > 0);
		Assert.Equal("playing", Screen("ForSound.ZombieHit"));
		GameObject corpse = GameObject.Find("ZombieDead(Clone)");
		Assert.True(corpse);
		Host.Wait(1.1f);
		// 1.1 seconds later the zombie is back near the jeep, while its corpse lasts until the
		// next wait ends.
		Assert.InRange((zombie.position - Find("JEEP").position).sqrMagnitude, 0, 15 * 15);
		Host.Wait(2.5f);
		Assert.False(corpse);
	}

	[Theory]
	[InlineData(11, "FatZombie(Clone)")]
	[InlineData(13, "Hulk(Clone)")]
	public void ABigZombieBurnedWithinThreeSecondsOfTouchingTheJeepStaysDownUntilItRespawns(int level, string name)
	{
		Launch(level);
		Level(level);
		Transform zombie = Find(name), jeep = Find("JEEP");
		Host.Wait(7);
		Host.Press("FireBT");
		Host.Wait(8);
		Host.Release("FireBT");
		// A big zombie's collider touches the jeep's from under 3.5 away.
		Assert.True(Until(() => (zombie.position - jeep.position).sqrMagnitude < 3.5f * 3.5f, 10));
		Host.Wait(2.5f);
		Host.Press("FirePowerClick");
		// A burned big zombie is moved to the origin and must still be there 0.8 seconds later.
		Assert.True(Until(() => zombie.position.sqrMagnitude == 0, 0.5f));
		Host.Wait(0.8f);
		Assert.Equal(0, zombie.position.sqrMagnitude);
	}

	[Fact]
	public void RespawnsStopAtTheLevelsKillLimit()
	{
		Launch(2);
		Level(2);
		// GameObject.Find returns one match, so renaming each found clone hides it from the next
		// lookup; this tracks five distinct zombies, three of one kind and two of another.
		Transform[] zombies = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			zombies[i] = Find(i < 3 ? "Zombie(Clone)" : "Zombie1(Clone)");
			zombies[i].gameObject.name = "tracked";
		}
		Host.Wait(7);
		Host.Press("FireBT");
		Assert.True(Until(() => Car.KillCount >= 20, 40));
		Host.Release("FireBT");
		Host.Wait(2.5f);
		// At 20 kills every tracked zombie has respawned; past 41 kills, next to level 2's goal of
		// 42, at least one stays parked.
		Assert.DoesNotContain(zombies, z => z.position.x == 100);

		Host.Press("FireBT");
		Assert.True(Until(() => Car.KillCount >= 41, 40));
		Host.Release("FireBT");
		Host.Wait(2.5f);
		Assert.Contains(zombies, z => z.position.x == 100);
	}

	[Fact]
	public void TheFireAttackCostsAQuarterAndBurnsZombiesForTwoSeconds()
	{
		Launch();
		Level(1);
		Host.Wait(16);
		// Worked number: 0.11 + 16 × 0.01 = 0.27, enough for the 0.25 cost.
		Assert.Equal("0.27", Screen("FirePowerBar"));
		Host.Press("FirePowerClick");
		Assert.True(Find("JEEP/FireAttack").GetComponent<Collider>().enabled);
		Assert.True(Find("JEEP/FireAttack/Fire_1").GetComponent<Renderer>().enabled);
		Assert.True(Until(() => GameObject.Find("AAG(Clone)"), 2));
		Assert.True(Car.maleZombie > 0);
		Host.Wait(2);
		Assert.False(Find("JEEP/FireAttack").GetComponent<Collider>().enabled);
		Assert.False(Find("JEEP/FireAttack/Fire_3").GetComponent<Renderer>().enabled);
		// 0.27 − 0.25 = 0.02, plus two seconds of growth, gives 0.04.
		Assert.Equal("0.04", Screen("FirePowerBar"));
	}

	[Fact]
	public void AFireAttackWithUnderAQuarterDoesNothing()
	{
		Launch();
		Level(1);
		Host.Press("FirePowerClick");
		Assert.False(Find("JEEP/FireAttack").GetComponent<Collider>().enabled);
		Host.Wait(1);
		// 0.11 plus one second of growth is 0.12, so the press took nothing.
		Assert.Equal("0.12", Screen("FirePowerBar"));
	}

	[Fact]
	public void MeetingTheKillGoalWinsStarsAndUnlocksTheNextLevel()
	{
		Launch();
		Level(1);
		Host.Wait(7);
		Host.Press("FireBT");
		string printed = Output(() => Assert.True(Until(() => Screen("LevelComplete") == "shown", 50)));
		Assert.Contains("ad: show interstitial", printed);
		// Level 1's goal of 40 is met exactly, which scores three stars and raises unlockLevel to
		// 2.
		Assert.Equal(40, Car.KillCount);
		Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal(3, PlayerPrefs.GetInt("StarScore1"));
		Assert.Equal("star", Screen("LevelComplete star 3"));
		Assert.Equal("stopped", Screen("ForSound.MachineGun"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AWinOnLevelSixWithFifteenToTwentySecondsLeftGivesTwoStars()
	{
		// Zombies that chase the jeep itself can wear it down while the player waits: then play again.
		for (int attempt = 1; attempt <= 3 && !WinLevelSixWithUnderTwentySecondsLeft(); attempt++) { }
		Assert.Equal("shown", Screen("LevelComplete"));
		Assert.Equal(2, PlayerPrefs.GetInt("StarScore6"));
		Assert.Equal("star", Screen("LevelComplete star 2"));
		Assert.Equal("no star", Screen("LevelComplete star 3"));
	}

	static bool WinLevelSixWithUnderTwentySecondsLeft()
	{
		Launch(6);
		Level(6);
		Host.Wait(7);
		Host.Press("FireBT");
		// Kills are brought to 55, then the player holds fire until the timer drops below 19.9
		// seconds before finishing.
		Assert.True(Until(() => Car.KillCount >= 55, 60));
		Host.Release("FireBT");
		Until(() => Timer.timer < 19.9f, 60);
		Host.Press("FireBT");
		Until(() => Screen("LevelComplete") == "shown" || Screen("GameOver") == "shown", 10);
		// Only a win with under 20 seconds on the clock counts as success.
		return Screen("LevelComplete") == "shown" && Timer.timer < 20;
	}

	[Fact]
	public void ZombieContactsCostFiveHealthEachUntilTheGameIsLost()
	{
		Launch(16);
		Level(16);
		// Level 16 zombies reach the jeep without any firing; health starts at 100 and falls in
		// steps of five.
		Assert.True(Until(() => Car.MYBLOOD < 100, 20));
		Assert.Equal(0, Car.MYBLOOD % 5);
		Assert.Equal("playing", Screen("ForSound.PlayerHit"));
		string printed = Output(() => Assert.True(Until(() => Screen("GameOver") == "shown", 90)));
		Assert.Contains("ad: show interstitial", printed);
		Assert.True(Car.MYBLOOD <= 0);
		// The timer is still above zero, so the loss came from health and not from time.
		Assert.True(Timer.timer > 0);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseResumeRestartHomeAndNextLevel()
	{
		Launch();
		Level(1);
		Assert.Contains("ad: show pause ad", Output(() => Host.Press("PauseBT")));
		Assert.Equal("shown", Screen("Pause"));
		float paused = Timer.timer;
		Host.Wait(2);
		// While the pause screen is up, the timer does not move.
		Assert.Equal(paused, Timer.timer);
		Host.Press("ResumeBT");
		Assert.Equal("hidden", Screen("Pause"));
		Host.Wait(1);
		Assert.True(Timer.timer < paused);

		GameObject jeep = GameObject.Find("JEEP");
		Host.Press("PauseBT");
		Host.Press("Pause.RestartBT");
		// Restart reloads the scene, which destroys the old jeep and resets the timer to 0 : 59.
		Assert.False(jeep);
		Assert.Equal("0 : 59", Screen("Timer"));
		Assert.Equal("hidden", Screen("Pause"));
		Host.Press("PauseBT");
		Host.Press("Pause.HomeBT");
		Assert.Equal("Splash", Screen("scene"));
		Assert.Equal("hidden", Screen("Level_1 lock"));
		Assert.Equal(1, Time.timeScale);

		Level(1);
		Host.Wait(7);
		Host.Press("FireBT");
		Assert.True(Until(() => Screen("LevelComplete") == "shown", 50));
		Host.Press("NextLevelClick");
		// Next level saves Level 2, whose goal is 42, and unfreezes time.
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal("42", Screen("KillGoal"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverOffersMoreGamesAndRateUs()
	{
		Launch(16);
		Level(16);
		Assert.True(Until(() => Screen("GameOver") == "shown", 90));
		Assert.Contains("open https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES", Output(() => Host.Press("MoreGamesBT")));
		// The rating link is built from Application.identifier.
		Assert.Contains("open https://play.google.com/store/apps/details?id=" + Application.identifier, Output(() => Host.Press("RateUsBT")));
	}
}
