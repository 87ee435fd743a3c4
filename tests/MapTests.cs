/*
 * Runs each map scene through SceneTest command strings, once per row of Maps, so all three sets
 * of rule, HUD and reward components are held to the same behaviour. Map builds the shared round:
 * one enemy tagged "Flesh", the rules, the HUD and the reward, with every panel off. Later tests
 * build smaller scenes for rewards, squads, spawning and mission voices, and reset static fields
 * that outlive a scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Each map scene, with its own round rules, HUD and reward.</summary>
public class MapTests : SceneTest
{
	/// <summary>
	/// Each row names one map's rules, HUD and reward components, and every theory taking these
	/// three strings runs once per row.
	/// </summary>
	public static readonly TheoryData<string, string, string> Maps = new TheoryData<string, string, string> {
		{ "GameController", "GuiController", "MissionComplete" },
		{ "gc1", "graphicaluser1", "complete1" },
		{ "gc2", "newgui", "complete2" },
	};

	/// <summary>A map with one "Flesh" enemy, the round rules, the HUD and the reward on its panel.</summary>
	void Map (string rules, string hud, string reward)
	{
		// The panels are switched off last, so any panel found on later was turned on by the code
		// under test.
		Run ("scene Menu", "scene Map", "add admob Admob", "add \"Main Camera\" Navigator", "add \"FPS Player\" FPSPlayer",
			"add Enemy AudioSource", "tag Enemy Flesh", "add Rules " + rules, "add HUD " + hud,
			"off PausePanel GameOverPanel MissionCompletePanel settingPannel loadingPanel",
			"add MissionCompletePanel " + reward, "wait 0.1");
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Clock_and_enemy_count_on_the_hud (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		// At the start the clock reads 07:59 and the enemy text reads "1/0": one enemy in the
		// scene, none gone yet.
		Assert.Equal ("07:59", Text ("timeText"));
		Assert.Equal ("1/0", Text ("enemiesText"));
		Assert.True (Get<Navigator> ("Main Camera").shown);
		// Re-adding the rules with a timeCount sets the clock: 125.8 seconds shows as 02:05, two
		// minutes and five whole seconds with the fraction dropped.
		Run ("add Rules " + rules + " timeCount=125.8", "wait 0.1");
		Assert.Equal ("02:05", Text ("timeText"));
		Assert.NotEqual (Color.red, Get<UnityEngine.UI.Text> ("timeText").color);
		Run ("add Rules " + rules + " timeCount=9.5", "wait 0.1");
		Assert.Equal ("00:09", Text ("timeText"));
		Assert.Equal (Color.red, Get<UnityEngine.UI.Text> ("timeText").color);
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Game_over_on_hit_points_and_on_time_out (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		// With two hit points, the game over panel must still be off at 1.8 seconds but on by 2.3.
		Run ("add \"FPS Player\" FPSPlayer hitPoints=2", "wait 1.8");
		Assert.False (On ("GameOverPanel"));
		Run ("wait 0.5");
		Assert.True (On ("GameOverPanel"));
		Assert.False (On ("GamePlayPanel"));
		Assert.False (Get<Navigator> ("Main Camera").shown);
		Map (rules, hud, reward);
		// A clock of 0.05 seconds runs out within 0.2: hit points drop to zero and the clock stops
		// at 00:00, and the game over panel follows within 2.2 more seconds.
		Run ("add Rules " + rules + " timeCount=0.05", "wait 0.2");
		Assert.Equal (0, Get<FPSPlayer> ("FPS Player").hitPoints);
		Assert.Equal ("00:00", Text ("timeText"));
		Run ("wait 2.2");
		Assert.True (On ("GameOverPanel"));
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Mission_complete_when_no_enemy_is_left (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		// Once the only enemy is off, the count reaches 1/1 and the play panel goes within 2.3
		// seconds. The complete panel comes a second later and raises SelectLevel to 1.
		Run ("off Enemy", "wait 2.3");
		Assert.Equal ("1/1", Text ("enemiesText"));
		Assert.False (On ("GamePlayPanel"));
		Assert.False (On ("MissionCompletePanel"));
		Run ("wait 1");
		Assert.True (On ("MissionCompletePanel"));
		Assert.Equal (1, Pref ("SelectLevel"));
		Run ("click Next HUD BtnController Next");
		Assert.True (On ("loadingPanel"));
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Pause_stops_the_clock_and_resume_shows_an_ad (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		// The clock still reads 07:59 after a paused second because the time scale is 0.
		Run ("click Pause HUD BtnController Pause", "wait 1");
		Assert.True (On ("PausePanel"));
		Assert.False (On ("GamePlayPanel"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("07:59", Text ("timeText"));
		Assert.False (Get<Navigator> ("Main Camera").shown);
		Run ("click Resume HUD BtnController Resume");
		Assert.False (On ("PausePanel"));
		Assert.True (On ("GamePlayPanel"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Advertisement.Shown);
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Settings_freeze_and_resume_time (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		Run ("click b HUD Setting");
		Assert.True (On ("settingPannel"));
		Assert.False (On ("GamePlayPanel"));
		Assert.Equal (0, Time.timeScale);
		Run ("click b HUD settingsResume");
		Assert.False (On ("settingPannel"));
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[MemberData (nameof (Maps))]
	public void Restart_menu_and_dog_selection_load_their_levels (string rules, string hud, string reward)
	{
		Map (rules, hud, reward);
		Run ("click Pause HUD BtnController Pause", "click Restart HUD BtnController Restart");
		Assert.Equal ("Map", SceneManager.loadedLevelName);
		Assert.Null (Host.Lookup ("HUD"));
		Assert.Equal (1, Time.timeScale);
		// Menu from pause must clear a set dogSelection, while the dog button on either end panel
		// loads Menu with it set.
		SliderController.dogSelection = true;
		Map (rules, hud, reward);
		Run ("click Pause HUD BtnController Pause", "click Menu HUD BtnController Menu");
		Assert.Equal ("Menu", SceneManager.loadedLevelName);
		Assert.False (SliderController.dogSelection);
		foreach (var panel in new[] { "GameOverPanel", "MissionCompletePanel" }) {
			Map (rules, hud, reward);
			Run ("on " + panel, "click Dog HUD BtnController DogSelection");
			Assert.Equal ("Menu", SceneManager.loadedLevelName);
			Assert.True (SliderController.dogSelection);
		}
	}

	[Theory]
	[InlineData ("GameController", "MissionComplete", "dust_Level")]
	[InlineData ("gc1", "complete1", "aztec_Level")]
	[InlineData ("gc2", "complete2", "nuke_Level")]
	public void Reward_pays_and_unlocks_the_next_level (string rules, string reward, string key)
	{
		// Each map's clock is static and outlives its scene: only this map's may count.
		GameController.timeCount = gc1.timeCount = gc2.timeCount = 0;
		// Each pair is a SelectLevel and the coins paid at a clock of 245.7 seconds. Level 3 pays
		// 324, moves SelectLevel to 4 and sets the key ending in 5 to 1. Level 16 stays at 16 and
		// unlocks nothing.
		foreach (var level in new[] { new[] { 3, 324 }, new[] { 8, 90 }, new[] { 10, 150 }, new[] { 16, 0 } }) {
			Run ("scene Map", "add \"FPS Player\" FPSPlayer", "add Rules " + rules, "add Rules " + rules + " timeCount=245.7",
				"pref TotalCoins 0", "pref SelectLevel " + level[0], "add Panel " + reward);
			Assert.Equal (level[1], Pref ("TotalCoins"));
			Assert.Equal (System.Math.Min (level[0] + 1, 16), Pref ("SelectLevel"));
			Assert.Equal (level[0] < 16 ? 1 : 0, Pref (key + (level[0] + 2)));
		}
	}

	[Theory]
	[InlineData (2, 2)]
	[InlineData (3, 3)]
	[InlineData (5, 5)]
	[InlineData (1, 0)]
	public void Squad_activates_the_first_bots (int bots, int active)
	{
		// Bots values of 2, 3 and 5 turn on that many of the five bots and 1 turns on none. Where
		// any are on, the one numbered active-1 must be among them.
		Run ("scene Map", "pref Bots " + bots, "add Squad botControl bots=5", "off bots0 bots1 bots2 bots3 bots4", "wait 0.1");
		Assert.Equal (active, Enumerable.Range (0, 5).Count (i => On ("bots" + i)));
		Assert.True (active == 0 || On ("bots" + (active - 1)));
	}

	[Fact]
	public void Enemies_spawn_at_the_first_points_of_the_level ()
	{
		// On level 2 a spawner with 12 points makes ten clones, and the prefab is off, so every
		// "Flesh" object found is a clone.
		Run ("scene Map", "pref SelectLevel 2", "add enemyPref AudioSource", "tag enemyPref Flesh",
			"add Spawner EnemySpawner enemies=12", "off enemyPref");
		var enemies = GameObject.FindGameObjectsWithTag ("Flesh");
		Assert.Equal (10, enemies.Length);
		Assert.All (enemies, e => Assert.Equal ("enemyPref(Clone)", e.name));
	}

	[Fact]
	public void First_mission_voice_plays_after_a_second ()
	{
		// On the first level the censor object stays off for a second and is on by 1.2, when
		// l1_Audio plays and the police model walks.
		Run ("scene Map", "pref SelectLevel 0", "add policeLevel01 Animation", "add Voices AudioSource", "add Voices MissionVoices",
			"off censor", "wait 1");
		Assert.False (On ("censor"));
		Run ("wait 0.2");
		Assert.True (On ("censor"));
		Assert.Equal ("l1_Audio", Get<AudioSource> ("Voices").played);
		Assert.Equal ("Walk with carbine aimed", Get<Animation> ("policeLevel01").played);
	}

	[Theory]
	[InlineData (6, "fire07")]
	[InlineData (7, "fire08")]
	public void Later_mission_puts_out_its_fire (int level, string fire)
	{
		Run ("scene Map", "pref SelectLevel " + level, "add Voices MissionVoices", "wait 3");
		Assert.True (On (fire));
		Run ("wait 0.2");
		Assert.False (On (fire));
	}
}
