/*
 * Tests the game scripts through Engine's builders, each checking the scene name, saved values or
 * object state after a sequence of messages. The constructor runs before every test, clearing
 * PlayerPrefs and turning sound on, but Time.time and static members such as isHeavyVechileOnScene
 * are not reset and carry over between tests.
 */
using UnityEngine;
using Xunit;
using static Engine;

public class GameTests {

	public GameTests () {
		PlayerPrefs.DeleteAll ();
		GlobalVars.sound = true;
	}

	[Fact]
	public void TitleReadsSettingsAndSoundOffSilencesCrash () {
		// The preference is set before the component is added, because the asserts right after
		// AddComponent, which runs Awake and OnEnable, already expect sound off and vib back on.
		PlayerPrefs.SetInt ("sound", 0);
		GlobalVars.vib = false;
		InicioController title = new GameObject ("Inicio").AddComponent<InicioController> ();
		Assert.False (GlobalVars.sound);
		Assert.True (GlobalVars.vib);
		title.onStart ();
		Assert.Equal ("Menu", Scene ());
		SoundController sound = Sound ();
		sound.PlayBIKECrashSound ();
		// PlayBIKECrashSound checks GlobalVars.sound, so with the sound preference off isPlaying
		// stays false.
		Assert.False (sound.bikeCrashSound.isPlaying);
	}

	[Fact]
	public void MenusEscapeAndNewGame () {
		MenuController menu = new GameObject ("Menu").AddComponent<MenuController> ();
		Escape (menu.gameObject);
		Assert.Equal ("Inicio", Scene ());
		menu.onNewGame ();
		Assert.Equal ("MotoSelect", Scene ());
		MainMenuScript mainMenu = new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
		Escape (mainMenu.gameObject);
		Assert.Equal ("Principal", Scene ());
		mainMenu.pressNewGame ();
		Assert.Equal ("BikeSelection", Scene ());
	}

	[Fact]
	public void LevelTwoLoadsCityAndLocksBack () {
		LevelController screen = Level ();
		screen.goBack ();
		Assert.Equal ("MotoSelect", Scene ());
		screen.doLevel2 ();
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelID"));
		Assert.False (screen.level.activeSelf);
		Assert.True (screen.loading.activeSelf);
		Assert.Equal ("cityGameplay", Scene ());
		Escape (screen.gameObject);
		// After a level is chosen and Escape is sent, goBack is expected to leave the scene
		// unchanged.
		screen.goBack ();
		Assert.Equal ("cityGameplay", Scene ());
	}

	[Fact]
	public void BestScoreBronzeBelowSilverAndOk () {
		PlayerPrefs.SetFloat ("BestDistance", 999);
		BestScoreController bronze = BestScore ();
		PlayerPrefs.SetFloat ("BestDistance", 1000);
		BestScoreController silver = BestScore ();
		// 999 is expected to give bronce and 1000 plata, which places the boundary between them at
		// exactly 1000.
		Assert.Equal ("999 m", bronze.bestScore.text);
		Assert.Same (bronze.bronce, bronze.copa.sprite);
		Assert.Same (silver.plata, silver.copa.sprite);
		silver.onOk ();
		Assert.Equal ("Menu", Scene ());
	}

	[Fact]
	public void BulletKnocksTrafficBikeOffOnce () {
		SoundController sound = Sound ();
		GameObject bullet = Bullet ();
		GameObject bike = Bike ("BadGuy1", 2, 50);
		// A hit on a bike named Car is expected to have no effect, and the repeat with the same
		// bullet and the hit from a second bullet add nothing, since only one hit and 50 money are
		// counted.
		bullet.SendMessage ("OnTriggerEnter", Bike ("Car", 2, 50).GetComponent<BoxCollider> ());
		bullet.SendMessage ("OnTriggerEnter", bike.GetComponent<BoxCollider> ());
		Bullet ().SendMessage ("OnTriggerEnter", bike.GetComponent<BoxCollider> ());
		Assert.True (sound.bikeCrashSound.isPlaying);
		Assert.False (sound.boostAudioControl.enabled);
		Assert.False (bike.GetComponent<BoxCollider> ().enabled);
		Assert.True (bike.GetComponent<trafficBike> ().isDead);
		Assert.Equal (50, PlayerPrefs.GetInt ("money"));
		Assert.Equal (1, PlayerPrefs.GetInt ("hits"));
		// Five steps are not yet enough and one more step is, so the bike is destroyed between
		// 1.25 and 1.5 seconds after the hit.
		Run (1.25f, bike);
		Assert.False (bike.destroyed);
		Assert.Equal (50, bike.transform.position.z);
		// The bike is expected to be pushed 10 to one side, with either sign accepted.
		Assert.Equal (10, System.Math.Abs (bike.transform.position.x));
		Run (0.25f, bike);
		Assert.True (bike.destroyed);
		// Screens built afterwards read the saved money, so both show 50.
		Assert.Equal ("50", Level ().money.text);
		Assert.Equal ("50", BestScore ().totalCoins.text);
	}

	[Fact]
	public void TrafficBikeCrashesIntoPlayer () {
		SoundController sound = Sound ();
		GameObject bike = Bike ("BadGuy2", 1, 30);
		bike.AddComponent<BadGuyScript> ();
		// A collider that is not the player's is expected to cause no crash.
		bike.SendMessage ("OnTriggerEnter", Bike ("Car", 0, 0).GetComponent<BoxCollider> ());
		Assert.False (sound.bikeCrashSound.isPlaying);
		bike.SendMessage ("OnTriggerEnter", Player (0).GetComponent<BoxCollider> ());
		Assert.True (sound.bikeCrashSound.isPlaying);
		Assert.False (sound.boostAudioControl.enabled);
		Assert.Equal (RigidbodyConstraints.FreezePositionY, bike.GetComponent<Rigidbody> ().constraints);
		Run (2, bike);
		// Eight steps at the default speed move z from 30 by 8 × 20 × 0.25 = 40 to 70.
		Assert.Equal (new Vector3 (11, 0, 70), bike.transform.position);
		Assert.Equal (90, bike.transform.eulerAngles.x);
	}

	[Fact]
	public void OnlyOneHeavyVehicleAtATime () {
		GameObject player = Player (100);
		GameObject first = Heavy ("Truck");
		GameObject bus = Heavy ("Bus");
		// The Bus was made while the Truck held the slot and is expected to be destroyed by the
		// time OnDestroy is sent.
		bus.SendMessage ("OnDestroy");
		Assert.True (bus.destroyed);
		first.transform.position = new Vector3 (0, 0, 150);
		// The player's Update sets thisPosition to z 100, so the truck at 150 is ahead of it and
		// keeps the slot.
		Run (0.25f, player);
		first.SendMessage ("OnBecameInvisible");
		Assert.True (JustOneHeavyVechileOnScene.isHeavyVechileOnScene);
		first.transform.position = new Vector3 (0, 0, 50);
		// At z 50 the truck is behind the player, so the slot is freed and the truck is destroyed
		// within the next second.
		first.SendMessage ("OnBecameInvisible");
		Assert.False (JustOneHeavyVechileOnScene.isHeavyVechileOnScene);
		Run (1, player);
		Assert.True (first.destroyed);
		Heavy ("Van").SendMessage ("OnDestroy");
		// The Van's OnDestroy is expected to free the slot, so a later Bus is not destroyed.
		Assert.False (Heavy ("Bus").destroyed);
	}

	[Fact]
	public void RidingPastTheBestRaisesIt () {
		PlayerPrefs.SetFloat ("BestDistance", 1500);
		GameObject player = Player (1200);
		Run (0.25f, player);
		// A player at 1200 does not lower the stored 1500, because only a larger z is saved.
		Assert.Equal (1500, PlayerPrefs.GetFloat ("BestDistance"));
		player.transform.position = new Vector3 (0, 0, 2100);
		Run (0.25f, player);
		BestScoreController screen = BestScore ();
		// Riding to 2100 raises BestDistance, and the screen is then expected to show that
		// distance with the oro trophy.
		Assert.Equal ("2100 m", screen.bestScore.text);
		Assert.Same (screen.oro, screen.copa.sprite);
	}
}
