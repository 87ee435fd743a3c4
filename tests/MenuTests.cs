/*
 * Runs the menu, splash, level and loading scenes through the same SceneTest command strings,
 * building a small scene per test. Helpers set up recurring scenes: MainMenu adds the ad and menu
 * scripts, WeaponShop gives coins with weapon 2 owned, and Squad gives an owned team of three.
 * Tests then click, advance time and read back prefs, texts and which objects are on. Static
 * fields such as dogSelection, BIKEIndex and the ad results are set before the scene that reads
 * them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene.</summary>
public class MenuTests : SceneTest
{
	void MainMenu ()
	{
		Run ("scene Menu", "add admob Admob", "add Menu MainMenu_Script", "wait 0.1");
	}

	[Fact]
	public void Splash_loads_the_menu_after_two_seconds ()
	{
		// With the time scale at 0 the menu still loads between 1.9 and 2.1 seconds, so the splash
		// delay does not stop when time does.
		Time.timeScale = 0;
		Run ("scene Splash", "add Splash SplashFade", "wait 1.9");
		Assert.Equal ("Splash", SceneManager.loadedLevelName);
		Run ("wait 0.2");
		Assert.Equal ("Menu", SceneManager.loadedLevelName);
	}

	[Fact]
	public void Menu_intro_shows_the_images_then_the_main_panel ()
	{
		Run ("scene Menu", "add Intro menu1", "off image1 image2 image3 panelmain coinspnl", "wait 0.1");
		Assert.True (On ("image1"));
		Assert.False (On ("image2"));
		Run ("wait 1.1");
		Assert.True (On ("image2"));
		Assert.False (On ("image3"));
		Run ("wait 1");
		Assert.True (On ("image3"));
		Assert.True (On ("panel1"));
		Run ("wait 1");
		Assert.False (On ("panel1"));
		Assert.True (On ("panelmain"));
		Assert.True (On ("coinspnl"));
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void Coin_balance_and_the_first_panel (bool dogSelection)
	{
		// dogSelection decides which first panel the coin controller shows: the dog selection when
		// set, the main menu otherwise.
		SliderController.dogSelection = dogSelection;
		Run ("scene Menu", "pref TotalCoins 1200", "add Coins SliderController", "off gos_Menu gos_DogSelection", "wait 0.1");
		Assert.Equal ("1200 $", Text ("totalScore"));
		Assert.Equal (!dogSelection, On ("gos_Menu"));
		Assert.Equal (dogSelection, On ("gos_DogSelection"));
	}

	[Fact]
	public void Play_shows_loading_and_requests_the_next_interstitial ()
	{
		MainMenu ();
		Run ("click PlayButton Menu BtnController Play");
		var admob = Get<Admob> ("admob");
		Assert.True (On ("loading"));
		Assert.False (On ("Menu"));
		// Play shows one interstitial at once; half a second later a new one has loaded, with
		// three requests made in all.
		Assert.Equal (1, admob.shown);
		Assert.False (admob.loaded);
		Run ("wait 0.5");
		Assert.True (admob.loaded);
		Assert.Equal (3, admob.requested);
	}

	[Fact]
	public void Menu_buttons_switch_panels_open_the_store_and_quit ()
	{
		string url = null;
		// OpenURL is replaced by a catcher, so Rate is checked by the address it passes.
		Engine.OpenURL = u => url = u;
		MainMenu ();
		Run ("click b Menu BtnController team", "click b Menu BtnController gema", "click b Menu BtnController envnext");
		Assert.True (On ("teamselection"));
		Assert.False (On ("mainmenu"));
		Assert.Equal (new[] { false, false, true }, new[] { On ("tick"), On ("tick1"), On ("tick2") });
		Assert.True (On ("newenv") && On ("prebtn"));
		Assert.False (On ("scienv") || On ("nextbtn"));
		Run ("click b Menu BtnController Rate");
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", url);
		Run ("click b Menu BtnController Exit");
		Assert.True (host.Ended);
	}

	[Fact]
	public void Settings_panel_hides_itself ()
	{
		MainMenu ();
		Run ("wait 1");
		Assert.False (On ("volume"));
		// The volume panel is off a second in, on 4.8 seconds after the setting button and gone
		// 0.3 seconds later.
		Run ("click b Menu BtnController setting", "wait 4.8");
		Assert.True (On ("volume"));
		Run ("wait 0.3");
		Assert.False (On ("volume"));
	}

	[Fact]
	public void Weapon_preview_shows_one_model_and_its_stats ()
	{
		MainMenu ();
		foreach (var slider in new[] { "zoom", "range", "damage", "reload", "stability", "clip" })
			Run ("add " + slider + " Slider maxValue=100");
		// The 2g button shows only the ak47 and sets the six stat sliders, each out of 100, to its
		// values.
		Run ("click 2g Menu BtnController 2g");
		Assert.True (On ("ak47"));
		Assert.False (On ("pistol") || On ("m4") || On ("m5") || On ("sn1") || On ("Shootgun"));
		var stats = new[] { "zoom", "range", "damage", "reload", "stability", "clip" }.Select (s => Get<Slider> (s).value);
		Assert.Equal (new[] { 15f, 10, 12, 15, 20, 18 }, stats);
	}

	[Fact]
	public void Finished_video_pays_the_bonus ()
	{
		MainMenu ();
		Run ("pref TotalCoins 1200", "off gos_Cong", "click Video Menu WatchVideo 500");
		Assert.Equal (1700, Pref ("TotalCoins"));
		Assert.True (On ("gos_Cong"));
	}

	[Fact]
	public void Skipped_or_unready_video_pays_nothing ()
	{
		MainMenu ();
		// A skipped video pays nothing and shows no congratulation. A video that is not ready
		// shows a notice for about two seconds instead.
		Advertisement.NextResult = ShowResult.Skipped;
		Run ("pref TotalCoins 1200", "off gos_Cong gos_VideoNotAvaiable", "click Video Menu WatchVideo 500");
		Assert.False (On ("gos_Cong"));
		Advertisement.Ready = false;
		Run ("click Video Menu WatchVideo 500");
		Assert.True (On ("gos_VideoNotAvaiable"));
		Run ("wait 2.1");
		Assert.False (On ("gos_VideoNotAvaiable"));
		Assert.Equal (1200, Pref ("TotalCoins"));
	}

	void WeaponShop (int coins)
	{
		// Weapon 0 costs 0 and shows Free, weapon 2 is owned through its pref, and weapon 1 shows
		// its price of 1200.
		Run ("scene Menu", "pref TotalCoins " + coins, "pref isWeapon2Purchased 1",
			"add Shop WeaponCaches WeaponText=3 WeaponPrice=0,1200,1500 HealthText=3 HealthPrice=100,100,100", "wait 0.1");
	}

	[Fact]
	public void Weapon_shop_labels_and_buys_a_weapon ()
	{
		WeaponShop (3000);
		Assert.Equal (new[] { "Free", "1200", "Purchased" }, new[] { Text ("WeaponText0"), Text ("WeaponText1"), Text ("WeaponText2") });
		// Buying weapon 1 with 3000 coins leaves 1800, makes it the Gun, saves it as bought and
		// disables its button.
		Run ("click Buy1 Shop PurchaseWeapons 1");
		Assert.Equal (1800, Pref ("TotalCoins"));
		Assert.Equal ("Purchased", Text ("WeaponText1"));
		Assert.Equal (1, Pref ("Gun"));
		Assert.Equal (1, Pref ("isWeapon1Purchased"));
		Assert.Equal ("Buy Successfully!", Text ("buyAlert"));
		Assert.False (Get<Button> ("Buy1").enabled);
		Run ("wait 1.1");
		Assert.Equal ("", Text ("buyAlert"));
	}

	[Fact]
	public void Weapon_shop_refuses_too_few_coins_and_ignores_an_owned_weapon ()
	{
		WeaponShop (1000);
		// 1000 coins is below the 1200 price, so the purchase is refused. A click on owned weapon
		// 2 shows nothing and spends nothing.
		Run ("click Buy1 Shop PurchaseWeapons 1");
		Assert.Equal ("Not Enough Cash!", Text ("buyAlert"));
		Run ("wait 1.1", "click Buy2 Shop PurchaseWeapons 2");
		Assert.Equal ("", Text ("buyAlert"));
		Assert.Equal (1000, Pref ("TotalCoins"));
		Assert.True (Get<Button> ("Buy1").enabled);
	}

	[Fact]
	public void Health_upgrades_add_up ()
	{
		WeaponShop (300);
		// Each upgrade costs 100 and adds more than the one before: 10, then 30, then 50, for 90
		// with all 300 coins spent.
		Run ("click H0 Shop PurchaseHealths 0");
		Assert.Equal (10, Pref ("Health"));
		Run ("click H1 Shop PurchaseHealths 1");
		Assert.Equal (40, Pref ("Health"));
		Run ("click H2 Shop PurchaseHealths 2");
		Assert.Equal (90, Pref ("Health"));
		Assert.Equal (0, Pref ("TotalCoins"));
	}

	[Fact]
	public void Shop_tabs_detail_panels_and_back ()
	{
		WeaponShop (0);
		Run ("click b Shop Btn_Controller Health", "wait 0.1");
		Assert.True (On ("gos_HealthSystem"));
		Assert.False (On ("gos_WeaponSystem") || On ("gos_BulletSystem"));
		Run ("click b Shop ak47");
		Assert.True (On ("ak47panel"));
		Run ("click b Shop Ak47Back", "off gos_Menu", "click b Shop Btn_Controller Back");
		Assert.False (On ("ak47panel") || On ("AttachmentSystem"));
		Assert.True (On ("gos_Menu"));
	}

	[Fact]
	public void Bullet_shop_sells_one_bullet ()
	{
		Run ("scene Menu", "pref TotalCoins 250", "add Shop buletshop priceText=3 money=0,100,200", "wait 0.1");
		Assert.Equal (new[] { "Free", "100", "200" }, new[] { Text ("priceText0"), Text ("priceText1"), Text ("priceText2") });
		Run ("click b Shop buyControl 1");
		Assert.Equal ("Buy Successfully!", Text ("acknowledgment"));
		Assert.Equal ("Purchased", Text ("priceText1"));
		Assert.Equal (150, Pref ("TotalCoins"));
		Run ("wait 1.1");
		Assert.Equal ("", Text ("acknowledgment"));
	}

	[Fact]
	public void Bullet_shop_refuses_a_second_bullet_and_too_few_coins ()
	{
		Run ("scene Menu", "pref TotalCoins 150", "add Shop buletshop priceText=3 money=0,100,200", "wait 0.1",
			"click b Shop buyControl 1", "click b Shop buyControl 2");
		Assert.Equal ("Not Enough Cash or already have purchased bullets", Text ("notSuccess"));
		Assert.Equal (50, Pref ("TotalCoins"));
		// A bullet bought on an earlier visit stays bought: it is not paid for again.
		Run ("wait 1.1", "pref TotalCoins 150", "scene Menu", "add Shop buletshop priceText=3 money=0,100,200", "wait 0.1",
			"click b Shop buyControl 1");
		Assert.Equal (150, Pref ("TotalCoins"));
		Run ("click b Shop buyControl 2");
		Assert.Equal ("Not Enough Cash or already have purchased bullets", Text ("notSuccess"));
		Assert.Equal (150, Pref ("TotalCoins"));
	}

	void Squad (int coins)
	{
		Run ("scene Menu", "pref TotalCoins " + coins, "pref boughtbot2 1", "pref Bots 3", "add Squad botManager", "wait 0.1");
	}

	[Fact]
	public void Squad_shop_labels_buys_and_resets_to_one ()
	{
		Squad (2500);
		Assert.Equal ("Equiped", Text ("threetext"));
		// botControl 1 buys the two-soldier team: Bots becomes 2, 2000 of the 2500 coins go and
		// the Equiped label moves to twotext. Bot1 then sets Bots back to 1.
		Run ("click b Squad botControl 1");
		Assert.Equal (2, Pref ("Bots"));
		Assert.Equal (500, Pref ("TotalCoins"));
		Assert.Equal (1, Pref ("boughtbot1"));
		Assert.Equal ("Team Bought", Text ("acknowledgment"));
		Assert.Equal (new[] { "Equiped", "Equip" }, new[] { Text ("twotext"), Text ("threetext") });
		Run ("wait 2.1");
		// The acknowledgment is reset to a single space, not emptied.
		Assert.Equal (" ", Text ("acknowledgment"));
		Run ("click b Squad Bot1");
		Assert.Equal (1, Pref ("Bots"));
		Assert.Equal (new[] { "Equip", "Equip" }, new[] { Text ("twotext"), Text ("threetext") });
	}

	[Fact]
	public void Squad_shop_equips_an_owned_team_free_and_refuses_too_few_coins ()
	{
		Squad (100);
		// botControl 3 is refused with 100 coins. botControl 2 re-equips the owned three-soldier
		// team at no cost.
		Run ("click b Squad botControl 3");
		Assert.Equal ("Not enough Cash ", Text ("acknowledgment"));
		Assert.Equal (3, Pref ("Bots"));
		Run ("pref Bots 1", "click b Squad botControl 2");
		Assert.Equal (3, Pref ("Bots"));
		Assert.Equal (100, Pref ("TotalCoins"));
		Assert.Equal ("You have  3  Soldiers now", Text ("acknowledgment"));
	}

	[Fact]
	public void Map_selection_play_back_and_escape ()
	{
		Run ("scene Menu", "add Selection PlayerSelection_Script", "off levelSelection menuObj", "wait 0.1",
			"click b Selection BtnController Play");
		Assert.True (On ("levelSelection"));
		Assert.False (On ("Selection"));
		Run ("on Selection", "click b Selection BtnController Back");
		Assert.True (On ("menuObj"));
		Assert.False (On ("Selection"));
		Run ("off menuObj", "on Selection", "key Escape", "wait 0.1");
		Assert.True (On ("menuObj"));
		Assert.False (On ("Selection"));
	}

	[Fact]
	public void Buy_popup_yes_buys_and_no_only_closes ()
	{
		PlayerSelection_Script.BIKEIndex = 1;
		// No only closes the popup and shows dogSelection. Yes buys bike 1 for 3000 of the 5000
		// coins.
		Run ("scene Menu", "pref TotalCoins 5000", "add Popup buyPopUP", "off dogSelection", "click b Popup BtnController No");
		Assert.True (On ("dogSelection"));
		Assert.False (On ("Popup"));
		Assert.Equal (0, Pref ("isBIKE1Purchased"));
		Run ("on Popup", "click b Popup BtnController Yes");
		Assert.Equal (1, Pref ("isBIKE1Purchased"));
		Assert.Equal (2000, Pref ("TotalCoins"));
		Assert.False (On ("Popup"));
	}

	[Fact]
	public void Environment_selection_names_the_chosen_map ()
	{
		Run ("scene Menu", "add admob Admob", "add Levels newlevel", "off env2 env3 de_aztec de_dust de_level", "wait 0.1",
			"click b Levels BtnController env1");
		Assert.True (On ("env2"));
		Assert.False (On ("env1"));
		// Each select records its level in the static loadedLevelName: env1select picks
		// Only_de_aztec and env2select picks Only_de_dust.
		Run ("click b Levels BtnController env1select", "click b Levels prefrence", "click b Levels level");
		Assert.True (On ("de_aztec"));
		Assert.Equal ("Only_de_aztec", newlevel.loadedLevelName);
		Run ("click b Levels BtnController en1back", "click b Levels BtnController env2select", "click b Levels prefrence", "click b Levels level");
		Assert.Equal ("Only_de_dust", newlevel.loadedLevelName);
	}

	[Fact]
	public void Environment_text_and_play_with_an_ad ()
	{
		Run ("scene Menu", "add admob Admob", "add Levels newlevel", "off text1 loading", "wait 0.1", "click b Levels ActivateMe");
		Assert.True (On ("text1"));
		Run ("click b Levels DeactivateMe", "wait 2.1", "click b Levels play");
		Assert.False (On ("text1"));
		Assert.True (On ("loading"));
		Assert.Equal (1, Advertisement.Shown);
	}

	[Theory]
	[InlineData ("LevelSelection_Script", "de_aztec", "aztec_Level")]
	[InlineData ("levelnew", "de_nuke", "nuke_Level")]
	public void Level_selection_unlocks_and_picks_a_level (string type, string buttons, string key)
	{
		var unlocked = string.Join (" ", Enumerable.Range (0, 10).Select (i => buttons + "_UnLockedButton" + i));
		// Button 0 is always unlocked, and button i follows the key ending in i+1. A value of 1 in
		// the key ending in 3 unlocks button 2, while a value of 2 in the key ending in 2 leaves
		// button 1 locked.
		Run ("scene Levels", "pref " + key + "3 1", "pref " + key + "2 2",
			"add Levels " + type + " " + buttons + "_UnLockedButton=10 " + buttons + "_LockedButton=10", "off " + unlocked, "wait 0.1");
		Assert.True (On (buttons + "_UnLockedButton0") && On (buttons + "_UnLockedButton2"));
		Assert.False (On (buttons + "_LockedButton0") || On (buttons + "_LockedButton2"));
		Assert.False (On (buttons + "_UnLockedButton1"));
		Assert.True (On (buttons + "_LockedButton1"));
		// LevelSelection3 stores SelectLevel 2, one less than its number, and swaps the level list
		// for the mission panel.
		Run ("click b Levels BtnController LevelSelection3");
		Assert.Equal (2, Pref ("SelectLevel"));
		Assert.True (On ("missionpanel"));
		Assert.False (On ("levelObj"));
		Run ("click b Levels Back");
		Assert.Equal ("Menu", SceneManager.loadedLevelName);
	}

	[Fact]
	public void Mission_briefing_shows_its_steps_in_time ()
	{
		// The briefing shows image1 by 0.6 seconds and image2 by 1.2. image3 comes between 2.9 and
		// 3.2, and the button a second after that.
		Run ("scene Menu", "add Briefing mission1", "off image1 image2 image3 button", "wait 0.6");
		Assert.True (On ("image1"));
		Assert.False (On ("image2"));
		Run ("wait 0.6");
		Assert.True (On ("image2"));
		Run ("wait 1.7");
		Assert.False (On ("image3"));
		Run ("wait 0.3");
		Assert.True (On ("image3"));
		Assert.False (On ("button"));
		Run ("wait 1");
		Assert.True (On ("button"));
	}

	[Theory]
	[InlineData ("Loading", "Only_de_aztec", 0.5f)]
	[InlineData ("lscree", "Only_de_dust", 0f)]
	[InlineData ("loading3", "SciFi Level", 0f)]
	public void Loading_screen_follows_the_load (string type, string level, float fill)
	{
		// At 0.3 seconds the Loading scene is still up, and only the Loading type has filled the
		// bar halfway. By 0.6 the target level has loaded.
		Run ("scene Loading", "add Loader " + type, "wait 0.3");
		Assert.Equal ("Loading", SceneManager.loadedLevelName);
		Assert.Equal (fill, Get<Image> ("loadbar").fillAmount);
		Run ("wait 0.3");
		Assert.Equal (level, SceneManager.loadedLevelName);
	}

	[Fact]
	public void Panel_fades_in_on_each_enable ()
	{
		Run ("scene Menu", "add Panel PanelFadeIn");
		var image = Get<Image> ("image1");
		Assert.Equal (0f, image.fadeAlpha);
		Assert.Equal (1.5f, image.fadeDuration);
		// The image is set to full alpha first, so the second check shows that turning the panel
		// off and on resets its fade alpha to 0.
		image.CrossFadeAlpha (1, 0, false);
		Run ("off Panel", "on Panel");
		Assert.Equal (0f, image.fadeAlpha);
	}
}
