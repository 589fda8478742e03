/*
 * Walks one play session through the game's screen scripts with no real engine. Each builder
 * creates GameObjects and fills in the fields a scene would have set. Main calls button handlers
 * and steps Engine.Frame between them so that Start, coroutines and Invokes run, then prints what
 * changed. Every builder adds to the one shared Engine.objects list, and nothing is unloaded, so
 * earlier screens stay in the scene. LevelComplete reads the GameSceneController that GamePlay
 * adds, so GamePlay must run first.
 */
using System.Linq;
using UnityEngine;
using static System.Console;

// Does the engine's part: each builder makes a screen's objects as its scene would; Main plays them.
public static class Program {

	public static MissionSelectionUIController MissionSelection() {
		// The controller goes on the same GameObject as the AudioSource because Component.audio
		// looks only at its own object.
		MissionSelectionUIController ui = Add<AudioSource>().gameObject.AddComponent<MissionSelectionUIController>();
		ui.clickClip = new AudioClip();
		return ui;
	}

	public static LevelUIController LevelSelection() {
		LevelUIController levels = Add<LevelUIController>();
		// These are three buttons for levels 1 to 3, each with its own lock sprite. On the first
		// frame, LevelUIController.Start calls showLock or hideLock on each button by comparing
		// its levelNo with UnlockedLevel.
		levels.levelButtons = new LevelClick[3];
		for (int i = 0; i < 3; i++) {
			levels.levelButtons[i] = Add<LevelClick>();
			levels.levelButtons[i].levelNo = i + 1;
			levels.levelButtons[i].lockImage = Add<UISprite>();
		}
		return levels;
	}

	public static void GamePlay() {
		// This sets the loaded scene as the scene loader would. BaseUI.Replay reloads by
		// loadedLevelName, and InfoPanel is expected to act differently at loadedLevel 0.
		Application.loadedLevel = 2;
		Application.loadedLevelName = "GamePlay";
		UIController ui = Add<UIController>();
		// gunBtn and blocker start inactive, so a later activeSelf of true shows that a script
		// turned them on.
		ui.gunBtn = Hidden();
		ui.controls = new GameObject();
		ui.blocker = Hidden();
		Add<HeroControlUI>().arrow = new GameObject();
		// This is the civilian target; after a frame the hero's arrow is expected to look at (4,
		// 0, 9).
		new GameObject { tag = "Civil" }.transform.position = new Vector3(4, 0, 9);
		Add<GameSceneController>();
		LevelMetaData level = Add<LevelMetaData>();
		// Point(1, 2, 90) gives localPosition (1, 0, 2) turned 90 degrees about y;
		// SetRandomPlayerPoints copies one of the two points to the player.
		level.playerSpawning = new[] { Point(1, 2, 90), Point(6, 3, 180) };
		level.carPosition = Point(3, 7, 45);
		InfoPanel info = Add<InfoPanel>();
		info.text1 = new GameObject();
		info.text2 = Hidden();
		Add<NavigatorOnOff>().navigator = Add<Navigator>();
	}

	public static InventoryPopUp Inventory() {
		InventoryPopUp popUp = Add<InventoryPopUp>();
		// The store root starts hidden, and YesBtnPressed is expected to show it.
		popUp.SetUIRoot(Hidden().AddComponent<StoreUIController>());
		return popUp;
	}

	public static LevelCompleteUi LevelComplete(int kills, float timeLeft) {
		// The kills and time left go into the GameSceneController added by GamePlay.
		GameSceneController scene = Find<GameSceneController>();
		scene.collectedPts = kills;
		scene.remainingTime = timeLeft;
		LevelCompleteUi ui = Add<AudioSource>().gameObject.AddComponent<LevelCompleteUi>();
		ui.clickClip = new AudioClip();
		ui.bonus = Add<UILabel>();
		ui.timeBonus = Add<UILabel>();
		ui.enemiesKilledBonusLbl = Add<UILabel>();
		ui.totalPointsLbl = Add<UILabel>();
		// videoBtn is a plain GameObject, so a label's object serves as it.
		ui.videoBtn = Add<UILabel>().gameObject;
		ui.congratsMsg_lbl = Hidden();
		return ui;
	}

	/// <summary>
	/// Add puts a new GameObject into Engine.objects, and AddComponent runs the component's Awake
	/// at once.
	/// </summary>
	static T Add<T>() where T : Component => new GameObject().AddComponent<T>();

	static GameObject Hidden() {
		GameObject hidden = new GameObject();
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>
	/// Point puts x and z on the ground plane (y = 0) and uses angle as a turn about the y axis.
	/// </summary>
	static Transform Point(float x, float z, float angle) {
		Transform point = new GameObject().transform;
		point.localPosition = new Vector3(x, 0, z);
		point.localEulerAngles = new Vector3(0, angle, 0);
		return point;
	}

	/// <summary>
	/// Find gives the first match among active GameObjects in creation order, or null if there is
	/// none.
	/// </summary>
	public static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

	public static void Main() {
		// The GameController is fetched first, so this one, whose Awake adds the StoreManager, is
		// the one every later Singleton lookup finds.
		GameController game = Singleton<GameController>.Instance;
		MissionSelectionUIController mission = MissionSelection();
		Engine.Frame(0.1f);
		mission.MissionClicked();
		// The step is 0.2 s because the switch to LevelSelection has not happened yet 0.1 s after
		// the click.
		Engine.Frame(0.2f);
		WriteLine($"Mission {game.SelectedMission}; music {mission.audio.isPlaying}; scene {Application.requestedLevel}");
		LevelClick[] buttons = LevelSelection().levelButtons;
		Engine.Frame(0.1f);
		// With UnlockedLevel still at its default of 1, the locked levels are expected to be 2 and
		// 3.
		WriteLine($"Locked: {string.Join(", ", buttons.Where(b => b.lockImage.enabled).Select(b => b.levelNo))}");
		// Level 3 is locked, so its click leaves requestedLevel at LevelSelection. Level 1 is
		// open, so it selects level 1 and asks for GamePlay.
		buttons[2].ItemClick();
		string scene = Application.requestedLevel;
		buttons[0].ItemClick();
		WriteLine($"Level 3: scene {scene}; level 1: level {game.SelectedLevel}, scene {Application.requestedLevel}");
		GamePlay();
		Engine.Frame(0.1f);
		UIController ui = Find<UIController>();
		WriteLine($"Gun button {ui.gunBtn.activeSelf}; arrow at {Find<HeroControlUI>().arrow.transform.lookingAt}");
		Transform player = new GameObject().transform, car = new GameObject().transform;
		Find<LevelMetaData>().SetRandomPlayerPoints(player);
		Find<LevelMetaData>().setCarPosition(car);
		WriteLine($"Player {player.localPosition}; car {car.localPosition}");
		InfoPanel info = Find<InfoPanel>();
		// Tex1Pressed turns to page 2. Tex2Pressed then closes the panel and restores page 1,
		// because loadedLevel is 2 here.
		info.Tex1Pressed();
		bool page2 = info.text2.activeSelf;
		info.Tex2Pressed();
		WriteLine($"Info page 2 {page2}; closed: panel {info.gameObject.activeSelf}, page 1 {info.text1.activeSelf}");
		NavigatorOnOff map = Find<NavigatorOnOff>();
		map.OffMap();
		WriteLine($"Map off: navigator {map.navigator.enabled}");
		// Building the pop-up already pauses play (timeScale 0). NoBtnPressed turns the controls
		// back on, restores timeScale 1 and removes the pop-up.
		InventoryPopUp popUp = Inventory();
		popUp.YesBtnPressed();
		WriteLine($"Time scale {Time.timeScale}; blocker {ui.blocker.activeSelf}; store {popUp.StoreRoot.gameObject.activeSelf}");
		popUp.NoBtnPressed();
		WriteLine($"Controls {ui.controls.activeSelf}; time scale {Time.timeScale}; pop-up {Engine.objects.Contains(popUp.gameObject)}");
		Collider gun = Add<Collider>();
		gun.gameObject.tag = "GunCollection";
		// The hero's trigger handler is reached by name; a collider tagged GunCollection is
		// expected to be taken out of the scene.
		Find<HeroControlUI>().gameObject.SendMessage("OnTriggerEnter", gun);
		WriteLine($"Gun in scene {Engine.objects.Contains(gun.gameObject)}");
		LevelCompleteUi done = LevelComplete(40, 12.6f);
		Engine.Frame(0.1f);
		WriteLine($"Bonus {done.bonus.text}, time {done.timeBonus.text}, kills {done.enemiesKilledBonusLbl.text}, total {done.totalPointsLbl.text}; coins {game.refStoreManager.coins}");
		// The video reward adds coins and shows a message, which the one-second frame hides again.
		done.videoCompleteCB();
		bool shown = done.congratsMsg_lbl.activeSelf;
		Engine.Frame(1);
		WriteLine($"Video: coins {game.refStoreManager.coins}; message {shown}, then {done.congratsMsg_lbl.activeSelf}");
		// NextPressed moves SelectedLevel up by one and requests GamePlay.
		done.NextPressed();
		WriteLine($"Next: level {game.SelectedLevel}; scene {Application.requestedLevel}");
	}
}
