// Plays the engine's part: builds each screen's objects, sends the engine's messages, prints the results.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Engine {

	/// <summary>
	/// Gives the name last passed to SceneManager.LoadScene, which tells which screen a button led
	/// to.
	/// </summary>
	public static string Scene () {
		return SceneManager.GetActiveScene ().name;
	}

	/// <summary>
	/// The key counts as released for this one Update only, so a GetKeyUp(KeyCode.Escape) check
	/// inside it fires; resetting to None stops later Updates from seeing it again.
	/// </summary>
	public static void Escape (GameObject screen) {
		Input.keyUp = KeyCode.Escape;
		screen.SendMessage ("Update");
		Input.keyUp = KeyCode.None;
	}

	/// <summary>
	/// Advances Time.time by 0.25 before each round of Updates until it reaches the start plus
	/// seconds, so 1.5 gives six steps and 0.3 gives two, ending 0.5 later; Time.time is never
	/// reset, so each call carries on from the last.
	/// </summary>
	public static void Run (float seconds, params GameObject[] objects) {
		Time.deltaTime = 0.25f;
		for (float end = Time.time + seconds; Time.time < end; ) {
			Time.time += Time.deltaTime;
			foreach (GameObject o in objects) {
				o.SendMessage ("Update");
			}
		}
	}

	/// <summary>
	/// The fields are filled before Start is sent by hand, because AddComponent runs only Awake and
	/// OnEnable and Start would otherwise never run.
	/// </summary>
	public static LevelController Level () {
		LevelController screen = new GameObject ("Level").AddComponent<LevelController> ();
		screen.money = new Text ();
		screen.level = new GameObject ("LevelPanel");
		screen.loading = new GameObject ("Loading");
		screen.gameObject.SendMessage ("Start");
		return screen;
	}

	/// <summary>
	/// Each trophy sprite is named so a printout can show which one copa ends up holding.
	/// </summary>
	public static BestScoreController BestScore () {
		BestScoreController screen = new GameObject ("BestScore").AddComponent<BestScoreController> ();
		screen.copa = new Image ();
		screen.totalCoins = new Text ();
		screen.bestScore = new Text ();
		screen.bronce = new Sprite { name = "bronce" };
		screen.plata = new Sprite { name = "plata" };
		screen.oro = new Sprite { name = "oro" };
		screen.gameObject.SendMessage ("Start");
		return screen;
	}

	public static SoundController Sound () {
		SoundController sound = new GameObject ("Sound").AddComponent<SoundController> ();
		sound.bikeCrashSound = new AudioSource ();
		sound.boostAudioControl = new AudioSource ();
		return sound;
	}

	/// <summary>
	/// The BoxCollider is what gets passed to OnTriggerEnter handlers, and the Rigidbody holds the
	/// constraints a crash can set.
	/// </summary>
	public static GameObject Bike (string name, float x, float z) {
		GameObject bike = new GameObject (name);
		bike.AddComponent<trafficBike> ();
		bike.AddComponent<BoxCollider> ();
		bike.AddComponent<Rigidbody> ();
		bike.transform.position = new Vector3 (x, 0, z);
		return bike;
	}

	public static GameObject Bullet () {
		GameObject bullet = new GameObject ("Bala");
		bullet.AddComponent<BalaScript> ();
		bullet.transform.position = new Vector3 (0, 0, 50);
		bullet.SendMessage ("Start");
		return bullet;
	}

	/// <summary>
	/// No Start is sent, and the position reaches playerBIKEControl.thisPosition only after an
	/// Update runs on it.
	/// </summary>
	public static GameObject Player (float z) {
		GameObject player = new GameObject ("Player");
		player.AddComponent<BoxCollider> ();
		player.AddComponent<playerBIKEControl> ();
		player.transform.position = new Vector3 (0, 0, z);
		return player;
	}

	public static GameObject Heavy (string name) {
		GameObject vehicle = new GameObject (name);
		vehicle.AddComponent<JustOneHeavyVechileOnScene> ();
		vehicle.SendMessage ("Start");
		return vehicle;
	}

	static void Print (string step, string values) {
		System.Console.WriteLine (step + " | " + Scene () + " | " + values);
	}

	static void Main () {
		InicioController title = new GameObject ("Inicio").AddComponent<InicioController> ();
		title.onStart ();
		Print ("Title: Start", "sound " + GlobalVars.sound + ", vib " + GlobalVars.vib);
		Escape (new GameObject ("MainMenu").AddComponent<MainMenuScript> ().gameObject);
		Print ("Main menu: Escape", "");
		new GameObject ("Menu").AddComponent<MenuController> ().onNewGame ();
		Print ("Menu: New game", "");
		LevelController level = Level ();
		level.doLevel1 ();
		Print ("Level 1", "coins " + level.money.text + ", LevelID " + PlayerPrefs.GetInt ("LevelID") + ", loading " + level.loading.activeSelf);

		SoundController sound = Sound ();
		GameObject player = Player (0);
		GameObject bike = Bike ("BadGuy1", 2, 50);
		GameObject rider = Bike ("BadGuy2", 1, 30);
		rider.AddComponent<BadGuyScript> ();
		// Passes the bike's own collider, so the bullet's handler receives the bike as the thing
		// it hit.
		Bullet ().SendMessage ("OnTriggerEnter", bike.GetComponent<BoxCollider> ());
		// Six quarter-second Updates on the bike run before its position and destroyed flag are
		// read.
		Run (1.5f, bike);
		Print ("Bullet hits BadGuy1", "crash " + sound.bikeCrashSound.isPlaying + ", boost " + sound.boostAudioControl.enabled
			+ ", money " + PlayerPrefs.GetInt ("money") + ", hits " + PlayerPrefs.GetInt ("hits")
			+ ", 1.5 s later at " + bike.transform.position + ", destroyed " + bike.destroyed);
		rider.SendMessage ("OnTriggerEnter", player.GetComponent<BoxCollider> ());
		Run (2, rider);
		Print ("BadGuy2 hits Player", "2 s later at " + rider.transform.position + ", angles " + rider.transform.eulerAngles);
		GameObject truck = Heavy ("Truck");
		// The Bus is made while the Truck still exists, to show what a second heavy vehicle does.
		Print ("Second heavy vehicle", "destroyed " + Heavy ("Bus").destroyed);
		truck.transform.position = new Vector3 (0, 0, 1000);
		player.transform.position = new Vector3 (0, 0, 1200);
		// One Update copies z 1200 into thisPosition, so the truck at 1000 is behind the player
		// when OnBecameInvisible arrives.
		Run (0.25f, player);
		truck.SendMessage ("OnBecameInvisible");
		Run (1, truck);
		Print ("Truck behind Player", "slot taken " + JustOneHeavyVechileOnScene.isHeavyVechileOnScene + ", 1 s later destroyed " + truck.destroyed);

		// The scene is loaded before the screen is built, so Print reports BestScore as the scene.
		SceneManager.LoadScene ("BestScore");
		BestScoreController best = BestScore ();
		Print ("Best score", "coins " + best.totalCoins.text + ", best " + best.bestScore.text + ", trophy " + best.copa.sprite.name);
		best.onOk ();
		Print ("OK", "");
	}
}
