using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

// One class, so that the tests, which share the stand-in's scene and time, run one at a time.
public class GameTests {
	/// <summary>
	/// The GameController is looked up on each use. After the scene is cleared, the first lookup
	/// creates a fresh one with default progress.
	/// </summary>
	GameController game => Singleton<GameController>.Instance;

	public GameTests() {
		Engine.objects.Clear();
		Time.timeScale = 1;
		Application.requestedLevel = null;
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Sound", 1);
	}

	[Fact]
	public void HeroHud() {
		GamePlay();
		Engine.Frame(0.1f);
		var hero = Find<HeroControlUI>();
		Assert.True(game.GunCollected && Find<UIController>().gunBtn.activeSelf);
		Assert.Equal(new Vector3(4, 0, 9), hero.arrow.transform.lookingAt);
		var gun = new GameObject { tag = "GunCollection" };
		// The trigger is reached by name, as a physics hit would reach it; the gun object is
		// expected to leave the scene.
		hero.gameObject.SendMessage("OnTriggerEnter", gun.AddComponent<Collider>());
		Assert.DoesNotContain(gun, Engine.objects);
	}

	[Fact]
	public void ArrowHidesWithNoCivilian() {
		GamePlay();
		// With no Civil-tagged object left, the arrow is expected to hide instead of pointing.
		Object.Destroy(GameObject.FindGameObjectWithTag("Civil"));
		Engine.Frame(0.1f);
		Assert.False(Find<HeroControlUI>().arrow.activeSelf);
	}

	[Fact]
	public void InfoPanelPages() {
		GamePlay();
		var info = Find<InfoPanel>();
		info.Tex1Pressed();
		Assert.True(info.text2.activeSelf && !info.text1.activeSelf);
		info.Tex2Pressed();
		Assert.True(info.text1.activeSelf && !info.text2.activeSelf && !info.gameObject.activeSelf);
		// At loadedLevel 0, the closing click is expected to destroy the panel rather than only
		// hide it.
		Application.loadedLevel = 0;
		info.Tex2Pressed();
		Assert.DoesNotContain(info.gameObject, Engine.objects);
	}

	[Fact]
	public void InventoryPausesAndResumes() {
		GamePlay();
		var ui = Find<UIController>();
		// The controls are turned off first, so that NoBtnPressed turning them back on can be
		// seen.
		ui.controls.SetActive(false);
		var popUp = Inventory();
		// Building the pop-up alone pauses play, before any button is pressed.
		Assert.Equal(0, Time.timeScale);
		popUp.YesBtnPressed();
		Assert.True(ui.blocker.activeSelf && popUp.StoreRoot.gameObject.activeSelf);
		popUp.NoBtnPressed();
		Assert.True(ui.controls.activeSelf && Time.timeScale == 1 && !Engine.objects.Contains(popUp.gameObject));
	}

	[Fact]
	public void LevelSelectionLocks() {
		var levels = LevelSelection();
		// This is set before the first frame because the locks are settled in Start: levels 1 and
		// 2 open, level 3 locked.
		game.UnlockedLevel = 2;
		Engine.Frame(0.1f);
		Assert.Equal(new[] { false, false, true }, levels.levelButtons.Select(b => b.lockImage.enabled));
		// A click on locked level 3 keeps the default SelectedLevel of 1 and requests no scene.
		levels.levelButtons[2].ItemClick();
		Assert.True(game.SelectedLevel == 1 && Application.requestedLevel == null);
		levels.levelButtons[1].ItemClick();
		Assert.True(game.SelectedLevel == 2 && Application.requestedLevel == "GamePlay");
	}

	[Fact]
	public void LevelCompleteScoresAndMovesOn() {
		GamePlay();
		// At level 3 with 40 kills and 12.6 s left, the expected bonus is 100, the time bonus 13,
		// the kills 40, and the total 100 + 13 + 40 = 153. Coins are expected to be 140, with
		// level 4 unlocked.
		game.SelectedLevel = 3;
		var ui = LevelComplete(40, 12.6f);
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "100", "13", "40", "153" }, new[] { ui.bonus, ui.timeBonus, ui.enemiesKilledBonusLbl, ui.totalPointsLbl }.Select(l => l.text));
		Assert.True(game.refStoreManager.coins == 140 && game.UnlockedLevel == 4);
		// The video reward adds 50 coins (140 to 190) and shows a message that one second of
		// frames hides.
		ui.videoCompleteCB();
		Assert.True(game.refStoreManager.coins == 190 && ui.congratsMsg_lbl.activeSelf);
		Engine.Frame(1);
		Assert.False(ui.congratsMsg_lbl.activeSelf);
		ui.NextPressed();
		Assert.True(game.SelectedLevel == 4 && Application.requestedLevel == "GamePlay");
		// Level 7 with nothing collected expects a bonus of 150.
		game.SelectedLevel = 7;
		ui = LevelComplete(0, 0);
		Engine.Frame(0.1f);
		Assert.Equal("150", ui.bonus.text);
	}

	[Fact]
	public void LevelData() {
		GamePlay();
		var level = Find<LevelMetaData>();
		Transform player = new GameObject().transform, car = new GameObject().transform;
		level.SetRandomPlayerPoints(player);
		level.setCarPosition(car);
		// The player must land exactly on one of the spawn points, in both position and turn,
		// whichever is drawn.
		Assert.Contains(level.playerSpawning, p => p.localPosition == player.localPosition && p.localEulerAngles == player.localEulerAngles);
		Assert.True(car.localPosition == level.carPosition.localPosition && car.localEulerAngles == level.carPosition.localEulerAngles);
	}

	[Fact]
	public void MissionSelectionLoads() {
		var ui = MissionSelection();
		// Escape is read in the first frame, where Start also runs; it is expected to start the
		// music and request MainMenu.
		Input.pressed.Add(KeyCode.Escape);
		Engine.Frame(0);
		Assert.True(ui.audio.isPlaying && Application.requestedLevel == "MainMenu");
		ui.MissionClicked();
		Assert.True(game.SelectedMission == 1 && ui.audio.lastOneShot == ui.clickClip);
		// The scene change after a click is delayed: still MainMenu at 0.1 s, and LevelSelection
		// by 0.2 s.
		Engine.Frame(0.1f);
		Assert.Equal("MainMenu", Application.requestedLevel);
		Engine.Frame(0.1f);
		Assert.Equal("LevelSelection", Application.requestedLevel);
		ui.homePressed();
		Engine.Frame(0.2f);
		Assert.Equal("MainMenu", Application.requestedLevel);
	}

	[Fact]
	public void MusicAndSoundOffPlayNothing() {
		// With both preferences off, no music and no click clip play, but the scene change still
		// happens.
		PlayerPrefs.SetInt("Music", 0);
		PlayerPrefs.SetInt("Sound", 0);
		var ui = MissionSelection();
		ui.MissionClicked();
		Engine.Frame(0.2f);
		Assert.True(!ui.audio.isPlaying && ui.audio.lastOneShot == null && Application.requestedLevel == "LevelSelection");
	}

	[Fact]
	public void MapToggle() {
		GamePlay();
		var map = Find<NavigatorOnOff>();
		map.OffMap();
		Assert.False(map.navigator.enabled);
		map.OnMap();
		Assert.True(map.navigator.enabled);
	}
}
