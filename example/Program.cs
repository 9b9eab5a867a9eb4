// The start: does Unity's part for the scripts in src/. It builds the five scenes in code, loads
// MainMenu and runs frames, reading one command a line from standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs the game without a player: Boot hands Engine the scene builders and runs a first frame.
/// Command then turns each input line into a button touch, a back-key frame, a run of frames or a
/// printout of the screen.
/// </summary>
public static class Program
{
	/// <summary>
	/// An entry's position is its build index. Boot passes the builders in this same order,
	/// Engine.Boot loads index 0, and show maps Application.loadedLevel back through this array, so
	/// both lists must be reordered together.
	/// </summary>
	public static readonly string[] sceneNames = { "MainMenu", "ModeSelection", "ArcadeLevelSelection", "TimeTrialLevelSelection", "GamePlay" };

	public static void Main()
	{
		Boot();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line.Trim());
	}

	public static void Boot()
	{
		Engine.Boot(sceneNames, new Action[] { MainMenu, ModeSelection, LevelList<ArcadeLevelSelection>, LevelList<TimeTrialLevelSelection>, GamePlay });
		// This frame runs Start and OnGUI for the menu, so the first show already lists its
		// buttons.
		Engine.Frame();
	}

	public static void Command(string line)
	{
		// Splitting at the first space keeps names whole: "press Play Button" gives "press" and
		// "Play Button". An empty line gives "" and falls to the help text.
		string[] words = line.Split(' ', 2);
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "press":
				GameObject button = Buttons().FirstOrDefault(b => b.name == argument);
				if (button == null)
				{
					Console.WriteLine(argument + " is not on screen");
					return;
				}
				// The handlers run inside Touch. The frame after lets the scripts act, and Settle
				// adds one more when that frame changed scene.
				button.GetComponent<EasyButton>().Touch();
				Settle(Engine.Frame());
				break;
			case "back":
				Settle(Engine.Frame(true));
				break;
			case "wait":
				// Game time stands still while the game freezes it; the frames still run.
				for (int frames = (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.step); frames > 0 && !Engine.quit; frames--) Engine.Frame();
				break;
			case "show":
				Console.WriteLine("scene: " + sceneNames[Application.loadedLevel]);
				Console.WriteLine("buttons: " + string.Join(", ", Buttons().Select(b => b.name)));
				foreach (string drawn in Engine.drawn) Console.WriteLine("  " + drawn);
				break;
			default:
				Console.WriteLine("commands: press NAME, back, wait SECONDS, show");
				break;
		}
	}

	// A level loaded at the end of a frame is drawn by the next one.
	static void Settle(bool loaded)
	{
		// Frame returns true when it loaded a level. One more frame runs the new scene's Start and
		// OnGUI, so show sees it drawn.
		if (loaded) Engine.Frame();
	}

	/// <summary>
	/// Hidden buttons, such as the pause and game-over ones, can be neither pressed nor shown until
	/// a script activates them.
	/// </summary>
	static IEnumerable<GameObject> Buttons() { return Engine.scene.Where(g => g.activeSelf && g.GetComponent<EasyButton>() != null); }

	static GameObject Button(string name, bool active = true)
	{
		GameObject button = new GameObject(name);
		button.AddComponent<EasyButton>();
		button.SetActive(active);
		return button;
	}

	// Art and sounds are blank placeholders named after the fields that hold them.
	static T Placeholders<T>(T script)
	{
		// GetFields gives the public fields. Only those typed exactly Texture2D or AudioClip are
		// filled, each with a new instance named after its field.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType != typeof(Texture2D) && field.FieldType != typeof(AudioClip)) continue;
			UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
			placeholder.name = field.Name;
			field.SetValue(script, placeholder);
		}
		return script;
	}

	static void Analytics() { new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>(); }

	static void MainMenu()
	{
		GameObject menu = new GameObject("MainMenu");
		MainMenuScript script = Placeholders(menu.AddComponent<MainMenuScript>());
		menu.AddComponent<MainMenuButtons>();
		menu.AddComponent<FacebookSharing>();
		menu.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
		script.playBtn = Button("Play Button");
		script.shareBtn = Button("Share Button");
		// Each sound field holds the button shown in that state, which switches to the other.
		script.soundOnBtn = Button("Sound Off Button");
		script.soundOffBtn = Button("Sound On Button");
		script.moreGamesBtn = Button("More Games Button");
		script.rateUsBtn = Button("RateUs Button");
		script.exitYesBtn = Button("ExitYes button");
		script.exitNoBtn = Button("ExitNo button");
		Analytics();
	}

	static void ModeSelection()
	{
		Placeholders(new GameObject("ModeSelection").AddComponent<ModeSelection>());
		Button("Arcade Button");
		Button("Time Trial Button");
		Analytics();
	}

	// Both level lists have the same fields: lockedLevel1 to 10 and unlockedLevel1 to 10.
	static void LevelList<T>() where T : MonoBehaviour, new()
	{
		// Each level gets a visible locked button and a hidden unlocked one, set by reflection. A
		// field name the type lacks makes GetField return null and SetValue throw.
		T list = Placeholders(new GameObject(typeof(T).Name).AddComponent<T>());
		for (int level = 1; level <= 10; level++)
		{
			typeof(T).GetField("lockedLevel" + level).SetValue(list, Button("Level" + level + "Locked"));
			typeof(T).GetField("unlockedLevel" + level).SetValue(list, Button("Level" + level + "UnLocked", false));
		}
	}

	static void GamePlay()
	{
		GameObject general = new GameObject("GeneralScripts");
		GameController controller = Placeholders(general.AddComponent<GameController>());
		general.AddComponent<TimerScript>();
		general.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
		general.AddComponent<PauseButtonsScript>();
		general.AddComponent<GameOverButtonsScript>();

		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<PlayerScript>();
		player.AddComponent<FireScript>();
		GameObject gun = new GameObject("M24_Gun");
		gun.transform.parent = player.transform;
		gun.AddComponent<AudioSource>();
		new GameObject("M24_Semi").transform.parent = player.transform;

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 1, 0);
		camera.AddComponent<CameraShake>();

		GameObject sounds = new GameObject("Sounds");
		Placeholders(sounds.AddComponent<SoundScript>());
		sounds.AddComponent<AudioSource>();

		controller.bullet = new GameObject("Bullet");
		AudioSource shot = controller.bullet.AddComponent<AudioSource>();
		shot.clip = new AudioClip { name = "bullet" };
		// With playOnAwake off, the bullet sounds only when FireScript plays it on a Fire press.
		shot.playOnAwake = false;

		GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
		enemy.AddComponent<MovementScript>();
		Engine.scene.Remove(enemy); // a prefab, not in the scene

		GameObject spawner = new GameObject("Spawner");
		spawner.transform.position = new Vector3(0, 0, 50);
		// A half turn about the y axis; the tests see enemies' z fall from 50 as they walk.
		spawner.transform.rotation = Quaternion.AngleAxis(180, new Vector3(0, 1, 0));
		SpawnerScript spawn = spawner.AddComponent<SpawnerScript>();
		spawn.hazard = enemy;
		spawn.startWait = 2;
		spawn.spawnWait = 1;

		controller.fireBtn = Button("Fire button");
		controller.zoomBtn = Button("Zoom button");
		controller.pauseBtn = Button("Pause button");
		// The pause and game-over buttons start hidden, out of reach of press and show until the
		// round brings them up.
		controller.pauseMenuBtn = Button("PauseMenu button", false);
		controller.pauseResumeBtn = Button("PauseResume button", false);
		controller.gameOverBackBtn = Button("GameOverBack button", false);
		controller.gameOverRetryBtn = Button("GameOverRetry button", false);
		controller.joyStick = new GameObject("Joystick");
		Button("Health bar").AddComponent<HealthScript>();
		Analytics();
	}
}
