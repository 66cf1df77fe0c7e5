/*
 * Builds the game's scenes and prefabs in code. Register hands the engine three scene builders and
 * makes the prefabs once. Each builder calls Host.Begin before anything else, so the host's
 * controls and printed screen are reset before new labels arrive. It then makes objects, sets the
 * scripts' public fields, and wires buttons to script methods by name. Prefabs are taken out of
 * the running scene, so only their Instantiate copies get Start, Update, physics or level-load
 * destruction.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes and prefabs, built in code since engine scenes are not here: blank placeholders
/// with the names, tags, components and children that the scripts look up, and their public fields set.
/// </summary>
static class Scenes
{
	/// <summary>The height the zombies walk at; the jeep and its targets stand on it too.</summary>
	const float Ground = -3.908f;

	/// <summary>
	/// Prefabs are built here rather than in a scene builder: they are kept out of sceneObjects, so
	/// a level load does not destroy them and they need building only once.
	/// </summary>
	internal static void Register()
	{
		Engine.RegisterScene("Splash", SplashScene);
		Engine.RegisterScene("Loading", LoadingScene);
		Engine.RegisterScene("Main", MainScene);
		Prefabs();
	}

	/// <summary>
	/// The x, y, z arguments are a world position. After parenting, the parent's rotation is copied
	/// so the local rotation is identity and the child turns with its parent. For example, a
	/// MuzlePoint at world z -1.4 under Gun_1 (at z -1, turned 180° about y) gets local position
	/// (0, 0, 0.4), which is 0.4 along the gun's own forward.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.rotation = parent.transform.rotation;
		}
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The label is both the object's name and its key on the printed screen, so a reused label
	/// shows only one of its parts; hence prefixes like "ForSound." and "LevelComplete.".
	/// </summary>
	static T Ui<T>(string label, GameObject parent = null) where T : Component, new() =>
		Host.Show(label, Make(label, parent).AddComponent<T>());

	/// <summary>
	/// Host prints a shown RawImage by its texture's name, so these names are what the screen text
	/// reads.
	/// </summary>
	static Texture Art(string name) => new Texture { name = name };

	/// <summary>
	/// Binds a parameterless method by name; Delegate.CreateDelegate throws ArgumentException when
	/// the script has no such method, so a renamed handler fails while the scene is built.
	/// </summary>
	static Action Handler(object script, string method) => (Action)Delegate.CreateDelegate(typeof(Action), script, method);

	/// <summary>
	/// The widget sits under the canvas's object, and Host presses it only while both the widget
	/// and that canvas are enabled.
	/// </summary>
	static T Control<T>(string control, object script, string method, Canvas canvas = null) where T : Behaviour, new()
	{
		T widget = Ui<T>(control, canvas?.gameObject);
		Host.Wire(control, widget, canvas, Handler(script, method));
		return widget;
	}

	/// <summary>
	/// Each scene makes its own sound and ad objects, since a level load destroys every scene
	/// object. Start and Update run in the order objects were made.
	/// </summary>
	static void Services()
	{
		GameObject sound = Make("ForSound");
		BGSound bg = sound.AddComponent<BGSound>();
		bg.Playarea = Ui<AudioSource>("ForSound.Playarea", sound);
		bg.StartBK = Ui<AudioSource>("ForSound.StartBK", sound);
		bg.BTClick = Ui<AudioSource>("ForSound.BTClick", sound);
		bg.MachineGun = Ui<AudioSource>("ForSound.MachineGun", sound);
		bg.ZombieHit = Ui<AudioSource>("ForSound.ZombieHit", sound);
		bg.PlayerHit = Ui<AudioSource>("ForSound.PlayerHit", sound);
		// The start-screen music plays on awake.
		bg.StartBK.Play();
		Make("Ads").AddComponent<GoogleMobileAdsDemoScript>();
	}

	static void SplashScene()
	{
		Host.Begin("Splash");
		// ChooseLevel is made before Services, so its Start runs before the sound object's
		// scripts.
		ChooseLevel choose = Make("LevelSelect").AddComponent<ChooseLevel>();
		LevelSceneHandle handle = Make("LevelSceneHandle").AddComponent<LevelSceneHandle>();
		Services();
		choose.starT = Art("star");
		choose.panel1 = Make("Levels 1-15").AddComponent<Animation>();
		choose.panel2 = Make("Levels 16-30").AddComponent<Animation>();
		choose.locks = new RawImage[30];
		choose.StarsC = new Transform[30];
		Texture locked = Art("lock"), unearned = Art("no star");
		for (int i = 1; i <= 30; i++)
		{
			string level = "Level_" + i;
			// The control name is also the ChooseLevel method it calls, so that script must have
			// Level_1 through Level_30. Level 15 goes under panel1 and level 16 under panel2.
			Button button = Control<Button>(level, choose, level);
			// The button is made at the root and then moved; the parent setter keeps its world
			// position at the origin.
			button.transform.parent = (i <= 15 ? choose.panel1 : choose.panel2).transform;
			// Array slots are zero-based: level 1 uses locks[0] and StarsC[0].
			choose.locks[i - 1] = Ui<RawImage>(level + " lock", button.gameObject);
			choose.locks[i - 1].texture = locked;
			GameObject stars = Make("Stars", button.gameObject);
			choose.StarsC[i - 1] = stars.transform;
			for (int s = 1; s <= 3; s++) Ui<RawImage>(level + " star " + s, stars).texture = unearned;
		}
		choose.right = Control<Button>("RightBT", choose, "RightBT");
		choose.left = Control<Button>("LeftBT", choose, "LeftBT");
		Control<Button>("BackBT", choose, "BackBT");
		Control<Button>("MoreGames", choose, "MoreGames");
		// The prefix keeps these two apart from ChooseLevel's Level_1 and BackBT, because Wire
		// overwrites a control with the same name.
		Control<Button>("LevelSceneHandle.Level_1", handle, "Level_1");
		Control<Button>("LevelSceneHandle.BackBT", handle, "BackBT");
	}

	static void LoadingScene()
	{
		Host.Begin("Loading");
		Make("Loading").AddComponent<Loading>();
		Services();
	}

	static void MainScene()
	{
		Host.Begin("Main");
		GameObject jeep = Make("JEEP", null, 0, Ground, 0);
		jeep.tag = "Player";
		jeep.AddComponent<Collider>().size = 1.0f;
		AutoCar car = jeep.AddComponent<AutoCar>();

		GameObject gunCamera = Make("Main Camera", jeep, 0, Ground, -1);
		// The turn is set after Make, so the gun parts made below copy it.
		gunCamera.transform.rotation = Quaternion.Euler(0, 180, 0);
		GunRotate gun = gunCamera.AddComponent<GunRotate>();
		gun.Normalcam = gunCamera.AddComponent<Camera>();
		Make("MuzlePoint", Make("Gun_1", gunCamera, 0, Ground, -1), 0, Ground, -1.4f);
		Make("MuzlePoint", Make("Gun_2", gunCamera, 0, Ground, -1), 0, Ground, -1.4f);
		gun.BulletPosition = Make("BulletPoint", gunCamera, 0, Ground, -1.5f);
		gun.ShellPosition = Make("ShellPoint", gunCamera, 0.3f, Ground, -1.2f);
		gun.MuzleMaterials = new[] { new Material { name = "flash 1" }, new Material { name = "flash 2" } };
		// Chase points behind the jeep, out of a small zombie's reach; a big one reaches the jeep from them.
		Make("Target1", jeep, -1, Ground, -2);
		Make("Target2", jeep, 1, Ground, -2);
		Make("Target3", jeep, -1, Ground, -3);
		Make("Target4", jeep, 1, Ground, -3);
		// Worked through: wheel 1 is at x -1, z 1.2; wheel 2 at x 1, z 1.2; wheel 3 at x -1, z
		// -1.2; wheel 4 at x 1, z -1.2. All four sit half a unit below Ground.
		for (int i = 1; i <= 4; i++) Make("Wheel_" + i, jeep, i % 2 == 0 ? 1 : -1, Ground - 0.5f, i <= 2 ? 1.2f : -1.2f).AddComponent<Wheelrotate>();

		car.FirePowerObj = Make("FireAttack", jeep, 0, Ground, 0);
		car.FirePowerObj.tag = "LAZER";
		// A zombie of size 0.6 overlaps this collider when its centre is within 6.6 of the jeep.
		car.FirePowerObj.AddComponent<Collider>().size = 6;
		car.p1 = new ParticleSystem[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject fire = Make("Fire_" + (i + 1), car.FirePowerObj, 0, Ground, 0);
			car.p1[i] = fire.AddComponent<ParticleSystem>();
			fire.AddComponent<Renderer>();
		}

		GameObject animCam = Make("AnimCam", null, 0, Ground + 3, -8);
		animCam.AddComponent<StartAnimCam>();
		gun.AnimCam = animCam.AddComponent<Camera>();
		gun.MainCharacter = Make("MainCharacter", null, 0, Ground, -1);
		car.Track_1 = Make("Track_1", null, 0, 0, 0);
		// The tracks sit 0, 66.28 and 132.56 along z, in equal steps.
		car.Track_2 = Make("Track_2", null, 0, 1.622465f, 66.28f);
		car.Track_3 = Make("Track_3", null, 0, 1.622465f, 132.56f);

		car.Healthbar = Ui<Scrollbar>("Healthbar");
		car.FirePowerBar = Ui<Scrollbar>("FirePowerBar");
		car.killtext = Ui<Text>("KillGoal");
		Text clock = Ui<Text>("Timer");
		Timer timer = clock.gameObject.AddComponent<Timer>();
		timer.temp = clock;
		// The car and the timer hold the same GameOver canvas, so either one can show or hide it.
		car.gameoverCanvas = timer.gameoverCanvas = Ui<Canvas>("GameOver");
		car.levelcompletecanvas = Ui<Canvas>("LevelComplete");
		car.PauseCanvas = Ui<Canvas>("Pause");
		car.star = Art("star");
		car.starT = new RawImage[3];
		for (int i = 0; i < 3; i++)
		{
			car.starT[i] = Ui<RawImage>("LevelComplete star " + (i + 1), car.levelcompletecanvas.gameObject);
			car.starT[i].texture = Art("no star");
		}

		gun.FireBT = Ui<RawImage>("FireBT");
		gun.FireBT.texture = Art("fire");
		// Wired directly instead of by name: pressing calls FireBuletStart and releasing calls
		// FireBuletStop. With no canvas, only the image's enabled flag gates it.
		Host.Wire("FireBT", gun.FireBT, null, gun.FireBuletStart, gun.FireBuletStop);
		Control<Button>("PauseBT", car, "PauseBT");
		Control<Button>("FirePowerClick", car, "FirePowerClick");
		Control<Button>("ResumeBT", car, "ResumeBT", car.PauseCanvas);
		Control<Button>("Pause.RestartBT", car, "RestartBT", car.PauseCanvas);
		Control<Button>("Pause.HomeBT", car, "HomeBT", car.PauseCanvas);
		// RestartBT and HomeBT are wired once per canvas under prefixed names, so only the copy on
		// the visible canvas responds.
		Control<Button>("GameOver.RestartBT", car, "RestartBT", car.gameoverCanvas);
		Control<Button>("GameOver.HomeBT", car, "HomeBT", car.gameoverCanvas);
		Control<Button>("MoreGamesBT", timer, "MoreGamesBT", car.gameoverCanvas);
		Control<Button>("RateUsBT", timer, "RateUsBT", car.gameoverCanvas);
		Control<Button>("NextLevelClick", car, "NextLevelClick", car.levelcompletecanvas);
		Control<Button>("LevelComplete.RestartBT", car, "RestartBT", car.levelcompletecanvas);
		Control<Button>("LevelComplete.HomeBT", car, "HomeBT", car.levelcompletecanvas);
		Services();
	}

	static GameObject Prefab(string name)
	{
		// The GameObject constructor adds the object to the scene; RegisterPrefab then removes it
		// and its children again.
		GameObject go = new GameObject(name);
		Engine.RegisterPrefab(name, go);
		return go;
	}

	/// <summary>
	/// Overlap needs a distance under the sum of sizes. A small zombie next to the jeep reaches 0.6
	/// + 1.0 = 1.6, short of Target1 at √5 ≈ 2.24. A big one reaches 2.5 + 1.0 = 3.5, beyond
	/// Target3 at √10 ≈ 3.16.
	/// </summary>
	static void Zombie<T>(string name, float size = 0.6f) where T : MonoBehaviour, new()
	{
		GameObject zombie = Prefab(name);
		zombie.AddComponent<T>();
		zombie.AddComponent<Animation>();
		zombie.AddComponent<Collider>().size = size;
	}

	static void Prefabs()
	{
		GameObject bullet = Prefab("BULET");
		bullet.tag = "BULLET";
		// With a Rigidbody, each fixed step of Physics moves the bullet by its velocity.
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<Collider>().size = 0.8f;
		Prefab("SHELL").AddComponent<ShellAnim>();
		Prefab("MUZLE").AddComponent<Renderer>();
		Zombie<MaleZombie>("Zombie");
		Zombie<MaleZombie_1>("Zombie1");
		Zombie<FemaleZombie>("FemaleZombie");
		Zombie<FemaleZombie1>("FemaleZombie1");
		Zombie<FatZombie>("FatZombie", 2.5f);
		Zombie<Hulk>("Hulk", 2.5f);
		foreach (string dead in new[] { "ZombieDead", "Zombie1_Dead", "FemaleZombieDead", "FemaleZombieDead1", "fatzombiedead", "hulkdead", "AAG" })
			Prefab(dead).AddComponent<DestroyDeadObject>();
	}
}
