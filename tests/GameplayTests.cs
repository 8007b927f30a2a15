/*
 * Exercises the loading scene and the Game_Theme_1 scene: level start, level completion, pause,
 * the checkpoint route, save points and the level's obstacles and props. Play puts the level and
 * car into StaticVariables before loading the scene. Each test then reads components, transforms
 * and saved preferences after scripted enters, clicks and waits. The two Theory tests build their
 * own CraneOperator and MaterialOffsetChange objects, so that settings the level leaves unused are
 * covered too.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
	/// <summary>
	/// Level and car are written before the scene command so the loaded scene picks them up. The
	/// short wait comes before any check.
	/// </summary>
	static void Play(int level = 1, int car = 1)
	{
		StaticVariables.sv_ilevelSelected = level;
		StaticVariables.sv_iselectedCar = car;
		Do("scene Game_Theme_1", "wait 0.1");
	}

	/// <summary>
	/// Player cars are named PlayerCar_ plus the car number, for example PlayerCar_3 for car 3.
	/// </summary>
	static RCC_CarControllerV3 Controller(int car = 1) => Get<RCC_CarControllerV3>("PlayerCar_" + car);

	[Fact]
	public void LoadingWaitsThenFillsTheBarAndOpensTheScene()
	{
		// The bar stays empty for the first 1.9 s and fills by 2.05 s, with a "Loading... N%"
		// label. By 2.55 s the requested scene is active.
		StaticVariables.sv_sLoadScene = "Game_Theme_1";
		Do("scene LoadScene", "wait 1.9");
		Near(0, Get<Image>("ProgressBar").fillAmount);
		Do("wait 0.15");
		Assert.True(Get<Image>("ProgressBar").fillAmount > 0);
		Assert.Matches(@"^Loading\.\.\. \d+%$", Get<Text>("LoadingText").text);
		Do("wait 0.5");
		Assert.Equal("Game_Theme_1", Engine.activeScene);
	}

	[Fact]
	public void LevelStartShowsTheSelectedCarAtTheLevelsStart()
	{
		// Level 2 with car 3: only that car and Level2 are active, and the car is placed at
		// Level2's position.
		Play(2, 3);
		Assert.True(Find("PlayerCar_3").activeSelf);
		Assert.False(Find("PlayerCar_1").activeSelf);
		Assert.True(Find("Level2").activeSelf);
		Assert.False(Find("Level1").activeSelf);
		Near(Find("Level2").transform.position, Find("PlayerCar_3").transform.position);
		Assert.Same(Get<PlayerManager>("PlayerCar_3"), PlayerManager.staticscript);
		Assert.True(Get<AudioSource>("audio_inGame").isPlaying);
	}

	[Fact]
	public void LevelCompleteSavesProgressAndSlidesTheWinPanelIn()
	{
		Play();
		// At 0.5 s after parking the effect shows and the player still has control. By 4 s control
		// stops, the win music plays and progress is saved. That progress is level count 2, a
		// second '1' in the level string, one star for level 1 and 100 coins.
		Do("enter ParkingSpot", "wait 0.5");
		Assert.True(Find("ParkEffect").activeSelf);
		Assert.True(Controller().canControl);
		Do("wait 3.5");
		Assert.False(Controller().canControl);
		Assert.False(Get<AudioSource>("audio_inGame").isPlaying);
		Assert.True(Get<AudioSource>("audio_levelWin").isPlaying);
		Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
		Assert.Equal("110000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
		// The star key for a level is _levelStarsData plus the level number.
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 1));
		Assert.Equal(100, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
		Near(0.75f, Get<Image>("WinPanel").color.a);
		Near(Vector3.zero, Anchored("WinPanelBody"));
		Near(new Vector2(-300, -300), Anchored("Btn_Home"));
		Near(Vector3.one, Find("Badge_Bronze").transform.localScale);
		// Only one star was earned, so the silver badge is never tweened and stays at exactly
		// zero.
		Assert.Equal(Vector3.zero, Find("Badge_Silver").transform.localScale);
		Near(Vector3.one, Find("Btn_FBShareWin").transform.localScale);
		Assert.Equal(e_MenuState.LevelWin, StaticVariables.enum_MenuState);
	}

	[Fact]
	public void LevelCompleteGivesThreeBadgesForACrossedRouteOrNoRouteAndKeepsHigherProgress()
	{
		Play();
		// Crossing all three checkpoints before parking earns three stars and the gold badge.
		Do("enter 1", "enter 2", "enter 3", "enter ParkingSpot", "wait 3");
		Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 1));
		Near(Vector3.one, Find("Badge_Gold").transform.localScale);

		// A saved level count of 5 and 3 stars are kept, even though this run, without the route,
		// would earn less.
		PlayerPrefs.SetInt(StaticVariables.sv_iprefLevels, 5);
		PlayerPrefs.SetInt(StaticVariables._levelStarsData + 1, 3);
		Play();
		Do("enter ParkingSpot", "wait 3");
		Assert.Equal(5, PlayerPrefs.GetInt(StaticVariables.sv_iprefLevels));
		Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 1));

		// Level 2 has no route, so parking there gives three stars and opens the third level.
		Play(2);
		Do("enter ParkingSpot2", "wait 3");
		Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 2));
		Assert.Equal("111000000000000000000000", PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
	}

	[Fact]
	public void PauseSlidesThePauseScreenInAndOutAndStopsTheCar()
	{
		Play();
		// Pausing stops control at once. After 3 s the pause body is at 0 and Resume is at scale
		// 1. Resuming gives control back at once, and 3 s later the body is at y 1000 and Resume
		// at scale 0.
		Do("click Btn_Pause");
		Assert.False(Controller().canControl);
		Do("wait 3");
		Near(Vector3.zero, Anchored("PausePanelBody"));
		Near(Vector3.one, Find("Btn_Resume").transform.localScale);
		Assert.Equal(e_MenuState.Pause, StaticVariables.enum_MenuState);
		Do("click Btn_Resume");
		Assert.True(Controller().canControl);
		Do("wait 3");
		Near(new Vector2(0, 1000), Anchored("PausePanelBody"));
		Near(Vector3.zero, Find("Btn_Resume").transform.localScale);
		Assert.Equal(e_MenuState.Gameplay, StaticVariables.enum_MenuState);
	}

	[Fact]
	public void RouteLightsEachNextCheckpoint()
	{
		// Only the first checkpoint has its collider on and is green. Entering it hides it and
		// enables the next one. Once all three are crossed, the X key prints "Path: True".
		Play();
		Assert.True(Get<BoxCollider>("1").enabled);
		Assert.Equal(Color.green.ToString(), Get<MeshRenderer>("1").material.colors["_Color"].ToString());
		Assert.False(Get<BoxCollider>("2").enabled);
		Do("enter 1");
		Assert.False(Find("1").activeSelf);
		Assert.True(Get<BoxCollider>("2").enabled);
		Assert.False(PathIndicator.staticscript.CheckIfAllPathSCrossed());
		Do("enter 2", "enter 3");
		Assert.True(PathIndicator.staticscript.CheckIfAllPathSCrossed());
		Assert.Contains("Path: True", Printed("key X"));
	}

	[Fact]
	public void SavePointsRecordTheirNumberAndPosition()
	{
		// Entering save point 1 sets the static counter to 2 and save point 2 sets it to 3.
		// GameTest resets the counter to 0, so the value does not carry over between tests.
		Play();
		Do("enter SavePoint1");
		Assert.Equal(2, SavePoint_GTA.savePointNum);
		Near(Find("SavePoint1").transform.position, Get<SavePoint_GTA>("SavePoint1").savePointPos);
		Do("enter SavePoint2");
		Assert.Equal(3, SavePoint_GTA.savePointNum);
		Assert.Same(Get<SavePointHandler>("SavePointHandler"), SavePointHandler._instance);
	}

	[Fact]
	public void RotatingPlatformTurnsHoldsTheCarAndIsPutBackAfterAPreLevelFail()
	{
		Play();
		// A pre-level fail flag is cleared within 0.1 s.
		GameManager.staticscript.isPreLevelFail = true;
		Do("wait 0.1");
		Assert.False(GameManager.staticscript.isPreLevelFail);

		// The trigger disables itself and freezes the car's x position. After 2.1 s the platform
		// is at −121 and the car is still held. The hold ends by 3.1 s.
		Do("enter RotateCollider");
		Assert.False(Get<BoxCollider>("RotateCollider").enabled);
		Assert.Equal(RigidbodyConstraints.FreezePositionX, Get<Rigidbody>("PlayerCar_1").constraints);
		Do("wait 2.1");
		Near(-121, Find("circleround").transform.localEulerAngles.x);
		Assert.Equal(RigidbodyConstraints.FreezePositionX, Get<Rigidbody>("PlayerCar_1").constraints);
		Do("wait 1");
		Assert.Equal(RigidbodyConstraints.None, Get<Rigidbody>("PlayerCar_1").constraints);

		// After a second pre-level fail the platform is back at zero and the trigger is enabled
		// again.
		GameManager.staticscript.isPreLevelFail = true;
		Do("wait 0.1");
		Near(Vector3.zero, Find("circleround").transform.localEulerAngles);
		Assert.True(Get<BoxCollider>("RotateCollider").enabled);
		Assert.False(GameManager.staticscript.isPreLevelFail);
	}

	[Fact]
	public void BarrelsFallWhenThePlayerEnters()
	{
		Play();
		Do("enter Barrels");
		foreach (string barrel in new[] { "Barrel_1", "Barrel_2" }) {
			Assert.True(Get<Rigidbody>(barrel).useGravity);
			Assert.False(Get<Rigidbody>(barrel).isKinematic);
		}
	}

	[Fact]
	public void CraneSwingsAndBreaksOnce()
	{
		// The arm starts between 4 and 5, is between −5 and −4 a second later and is back a second
		// after that. It swings across about ±5 each second.
		Play();
		Assert.InRange(Find("CraneArm").transform.localEulerAngles.y, 4, 5.01f);
		Do("wait 1");
		Assert.InRange(Find("CraneArm").transform.localEulerAngles.y, -5.01f, -4);
		Do("wait 1");
		Assert.InRange(Find("CraneArm").transform.localEulerAngles.y, 4, 5.01f);

		// Entering twice adds only one Rigidbody to CraneBody_1. CraneBody_1 is destroyed within
		// 7.1 s.
		Do("enter BreakZone char_anim", "enter BreakZone char_anim");
		Assert.Single(Find("CraneBody_1").GetComponents<Rigidbody>());
		Assert.Equal(5, Get<Rigidbody>("CraneBody_2").mass);
		Assert.False(Find("Rope").activeSelf);
		Do("wait 7.1");
		Assert.DoesNotContain(Engine.Objects, g => g.name == "CraneBody_1");
	}

	[Theory]
	[InlineData(RevAxis.X)]
	[InlineData(RevAxis.Z)]
	public void CraneSwingsAboutTheChosenAxis(RevAxis axis)
	{
		Play();
		CraneOperator crane = new GameObject("Crane" + axis).AddComponent<CraneOperator>();
		crane.axis = axis;
		crane.RotObj = new GameObject("Arm" + axis);
		// With dist_from_center 5 and rtime 1, the arm reads −5 on the chosen axis after one
		// second, and 0 on the other two.
		crane.dist_from_center = 5;
		crane.rtime = 1;
		Do("wait 1");
		Vector3 angles = Find("Arm" + axis).transform.localEulerAngles;
		Near(axis == RevAxis.X ? new Vector3(-5, 0, 0) : new Vector3(0, 0, -5), angles);
	}

	[Fact]
	public void BridgeSinksUnderThePlayerAndComesBack()
	{
		// With car 3 the bridge's mass is 2500, and with car 2 it is 1.
		Play(1, 3);
		Assert.Equal(2500, Get<Rigidbody>("Bridge").mass);
		Do("enter Bridge");
		Assert.True(Get<Rigidbody>("Bridge").useGravity);
		Assert.False(Get<ConstantForce>("Bridge").enabled);
		// The test moves the bridge below the player by hand. Within 0.1 s gravity is switched off
		// again.
		Find("Bridge").transform.position = new Vector3(0, -4, -20);
		Do("wait 0.1");
		Assert.False(Get<Rigidbody>("Bridge").useGravity);
		// Leaving turns the force back on. By 2.1 s the bridge is back at y 0 and the force is
		// off.
		Do("exit Bridge");
		Assert.True(Get<ConstantForce>("Bridge").enabled);
		Do("wait 2.1");
		Near(new Vector3(0, 0, -20), Find("Bridge").transform.position);
		Assert.False(Get<ConstantForce>("Bridge").enabled);

		Play(1, 2);
		Assert.Equal(1, Get<Rigidbody>("Bridge").mass);
	}

	[Fact]
	public void ExplosivePushesTheCarAwayOnce()
	{
		Play();
		// The car is pushed toward negative x, the explosive's renderer is hidden and the effect
		// is spawned. A second entry leaves the velocity unchanged. Both objects are gone by 2.1
		// s.
		Do("enter Explosive");
		Vector3 velocity = Get<Rigidbody>("PlayerCar_1").velocity;
		Assert.True(velocity.x < 0);
		Assert.True(Find("ExplosionEffect(Clone)").activeInHierarchy);
		Assert.False(Get<MeshRenderer>("Explosive").enabled);
		Do("enter Explosive");
		Assert.Equal(velocity, Get<Rigidbody>("PlayerCar_1").velocity);
		Do("wait 2.1");
		Assert.DoesNotContain(Engine.Objects, g => g.name == "Explosive" || g.name == "ExplosionEffect(Clone)");
	}

	[Fact]
	public void PlaneStartsItsPathAndSound()
	{
		Play();
		Do("enter Plane");
		Assert.True(Get<BezierController>("AiCar").started);
		Assert.True(Get<AudioSource>("AiCar").enabled);
	}

	[Theory]
	[InlineData(false, true, true)]
	[InlineData(false, true, false)]
	[InlineData(true, false, false)]
	[InlineData(true, true, false)]
	public void RoadTextureScrollsOnTheChosenAxes(bool x, bool y, bool downToTop)
	{
		Play();
		MaterialOffsetChange road = new GameObject("Road" + x + y + downToTop, typeof(MeshRenderer)).AddComponent<MaterialOffsetChange>();
		road.Xaxis = x;
		road.Yaxis = y;
		road.DownToTop = downToTop;
		Do("wait 0.5");
		// The offset uses the whole clock, not only the half-second wait: at Time.time 0.6 it is
		// 0.3 on each enabled axis.
		float offset = Time.time * 0.5f;
		// The y offset is negated only for DownToTop without X. For example, (false, true, true)
		// expects (0, −offset), while (true, true, false) expects (offset, offset).
		Vector2 expected = new Vector2(x ? offset : 0, y ? (downToTop && !x ? -offset : offset) : 0);
		Near(expected, road.GetComponent<MeshRenderer>().material.offsets["_MainTex"]);
	}
}
