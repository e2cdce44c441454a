/*
 * Drives the game end to end by feeding text commands such as "click name", "tap x y", "key
 * Escape" and "wait seconds" to Program.Run after Program.Load has built a scene, then checks
 * console lines, saved prefs and component fields. Each test gets a new instance whose constructor
 * captures the console into output, points HTTP at a loopback proxy and wipes PlayerPrefs, so a
 * test starts with no saved progress. Tests don't run in parallel because the console,
 * HttpClient.DefaultProxy and the prefs file are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Unit.Enemy;
using WorldMap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// Out reads this writer, so it holds every console line written since this test's constructor
	/// ran.
	/// </summary>
	readonly StringWriter output = new();

	public JobTests()
	{
		Console.SetOut(output);
		// Every WWW request goes through this loopback proxy on port 9, and the null case of
		// LimitedOfferHidesOnALookupErrorOrOutsideTheUS expects that request to fail. Serve
		// replaces the proxy for a test that needs a reply.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
		// Prefs are written to a file that lasts between runs, so they are cleared here or one
		// test's gems and missions would reach the next.
		PlayerPrefs.DeleteAll();
	}

	static UIManager UI => UIManager.Instance;

	string Out => output.ToString();

	/// <summary>
	/// Splits on single spaces and then on '=', so "mission_0=3 gem=250" sets two ints. A pair with
	/// no '=' throws.
	/// </summary>
	static void Prefs(string pairs)
	{
		foreach (var pair in pairs.Split(' ').Select(p => p.Split('=')))
		{
			PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
	}

	static void Run(params string[] lines) => Array.ForEach(lines, Program.Run);

	/// <summary>
	/// Rebuilds WorldMap from the current prefs each time it is called, so a second Open in one
	/// test shows what the first run saved.
	/// </summary>
	static void Open(params string[] lines)
	{
		Program.Load("WorldMap");
		Run(lines);
	}

	static GameObject Find(string name) => Program.Find(name);

	static T Get<T>(string name) => Find(name).GetComponent<T>();

	/// <summary>
	/// Port 0 lets the OS choose a free port, and the proxy is pointed at it before Open so that
	/// the scene's next request arrives here. The task answers one request with a country_code JSON
	/// body and then stops listening. A second lookup therefore needs another Serve call.
	/// </summary>
	static void Serve(string country)
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Task.Run(() =>
		{
			using var client = listener.AcceptTcpClient();
			var stream = client.GetStream();
			var reader = new StreamReader(stream);
			// Reads request lines until the blank line that ends the HTTP headers, or until the
			// stream ends.
			while (!string.IsNullOrEmpty(reader.ReadLine()))
			{
			}
			var body = "{\"country_code\":\"" + country + "\"}";
			stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\n\r\n{body}"));
			listener.Stop();
		});
	}

	[Fact]
	public void WorldMapOpensWithThanks()
	{
		Open();
		Assert.Contains("analytics: screen world map", Out);
		Assert.False(ChangeSceneEffect.Instance.cloud.activeSelf);
		Assert.True(UI.thank.IsShow);
	}

	[Fact]
	public void ThankOkGivesGemsOnce()
	{
		Open("click thankOk");
		Assert.Equal(1000, UserData.Instance.gem);
		Assert.False(UI.thank.gameObject.activeSelf);
		Open();
		Assert.False(UI.thank.IsShow);
	}

	[Fact]
	public void MissionButtonsShowLockUnlockStarsBossAndFlag()
	{
		Prefs("mission_0=3 mission_1=1 mission_2=1 mission_3=1 mission_4=2 mission_9=0");
		Open();
		// The prefs give mission 0 three stars, mission 4 two and mission 9 none. Mission 5 has no
		// pref, so its star image is off and its button ignores the click.
		Assert.Equal(new[] { "star3", "star2", "star0" }, new[] { "star0", "star4", "star9" }.Select(n => Get<Image>(n).sprite.name));
		Assert.True(Get<Image>("victory0").enabled && !Get<Image>("victory4").enabled);
		Assert.True(Find("boss4") && !Find("boss9"));
		Assert.Equal(Find("mission9").transform.position, Find("flag").transform.position);
		Assert.False(Get<Image>("star5").enabled);
		Run("click mission5");
		Assert.Contains("mission5 is not interactable", Out);
	}

	[Fact]
	public void MissionLoadsGameplayAfterTwoSeconds()
	{
		Prefs("mission_3=0");
		Open("click mission3");
		Assert.False(Get<Button>("mission0").interactable);
		Assert.Equal(3, Gameplay.GameData.Instance.MapId);
		Assert.True(ChangeSceneEffect.Instance.cloud.activeSelf);
		// The two waits add up to 2 seconds. The scene must not load at 1.9 s and must be loaded
		// by 2.0 s.
		Run("wait 1.9");
		Assert.DoesNotContain("scene: Gameplay", Out);
		Run("wait 0.1");
		Assert.NotNull(Find("thunderTower"));
	}

	[Fact]
	public void LaterMissionsAreComingSoon()
	{
		Prefs("mission_15=0");
		Open("click mission15");
		Assert.True(UI.comingsoon.IsShow && UI.comingsoon.transform.position.y == 0);
		Assert.True(Get<Button>("mission0").interactable);
		Run("click comingSoonOk");
		Assert.True(!UI.comingsoon.IsShow && UI.comingsoon.transform.position.y == 2000);
	}

	[Fact]
	public void SettingsCloseOnATapOutsideOnlyAndGoHome()
	{
		// The first tap falls inside the settings panel and must leave it open. The tap at 560 300
		// lies outside it.
		Open("click settingButton", "tap 540 390");
		Assert.True(UI.setting.IsShow);
		Run("tap 560 300");
		Assert.False(UI.setting.gameObject.activeSelf);
		Run("click settingButton", "click home", "wait 2");
		Assert.Contains("scene: MainMenu", Out);
	}

	[Fact]
	public void EncyclopediaOpensAndGoesBack()
	{
		Open("click encyclopediaButton");
		Assert.True(UI.encyclopedia.gameObject.activeSelf);
		Run("click encyclopediaBack");
		Assert.False(UI.encyclopedia.gameObject.activeSelf);
	}

	[Fact]
	public void ShopOpensOnItemsOrGemsAndGemsAreShown()
	{
		Prefs("gem=250");
		Open();
		Assert.Equal("250", Get<Text>("gems").text);
		Run("click shopButton");
		Assert.True(UI.shop.itemShop.activeSelf && !UI.shop.gemShop.activeSelf);
		Run("click shopBack");
		Assert.False(UI.shop.IsShow);
		Run("click gemButton");
		Assert.True(UI.shop.IsShow && UI.shop.gemShop.activeSelf && !UI.shop.itemShop.activeSelf);
	}

	[Fact]
	public void UpgradeShowsBoughtLevelsAndSelectsAnItem()
	{
		Prefs("upgrade_0=1");
		Open("click upgradeButton", "wait 0.1");
		Assert.Null(Get<Text>("upgradeDescription").text);
		Run("click item0_1");
		Assert.Equal("itemDone", Get<Image>("item0_0").sprite.name);
		Assert.Equal("itemUnlock", Get<Image>("item0_1").sprite.name);
		Assert.Equal("200", Get<Text>("cost0_1").text);
		Assert.Null(Get<Image>("item0_2").sprite);
		Assert.Equal(Find("item0_1").transform.position, Find("selector").transform.position);
		Assert.Equal("range +10%", Get<Text>("upgradeDescription").text);
		Run("click upgradeBack");
		Assert.False(UI.upgrade.IsShow);
	}

	[Fact]
	public void PackageOpensIsNotBoughtAndGoesBack()
	{
		Open("click packageButton", "click packageBuy");
		Assert.Contains("store: package not bought", Out);
		Run("click packageBack");
		Assert.False(UI.package.IsShow);
	}

	[Fact]
	public void LimitedOfferOpensOnceByItselfInTheUS()
	{
		Prefs("mission_0=1 mission_1=1 mission_2=1 mission_3=1");
		Serve("US");
		Open("wait 0");
		Assert.True(UI.limited.IsShow);
		Run("click limitedBuy", "click limitedBack");
		Assert.Contains("store: limited not bought", Out);
		Assert.False(UI.limited.IsShow);
		Serve("US");
		// The offer that showed itself in the first Open must not show again after the scene is
		// rebuilt, but its button still opens it.
		Open("wait 0");
		Assert.False(UI.limited.IsShow);
		Run("click limitedButton");
		Assert.True(UI.limited.IsShow);
	}

	[Theory]
	[InlineData(null)]
	[InlineData("FR")]
	public void LimitedOfferHidesOnALookupErrorOrOutsideTheUS(string country)
	{
		if (country != null)
		{
			Serve(country);
		}
		Open("wait 0");
		Assert.Null(Find("limitedButton"));
	}

	[Fact]
	public void NoAdsIsNotBoughtAndHidesOnSuccessOrWhenOwned()
	{
		Open("click noAdsButton");
		Assert.Contains("noads not bought", Out);
		ApplicationEvent.IAPProcess.NoAdsSuccess.Invoke();
		Assert.Null(Find("noAdsButton"));
		Prefs("noads=1");
		Open();
		Assert.Null(Find("noAdsButton"));
	}

	[Fact]
	public void AchievementsAndLeaderboardGoToGameServices()
	{
		Open("click achievementButton", "click leaderboardButton");
		Assert.Contains("game services: achievements\ngame services: leaderboard", Out);
	}

	[Fact]
	public void BackKeyClosesTheTopPopupThenGoesToMainMenu()
	{
		// The thank-you popup is turned off so that only the four opened popups are in play.
		// Escape is expected to close setting, encyclopedia, video and shop in that order, which
		// isn't the order they opened. Only with none left does Escape go to MainMenu.
		Prefs("need_show_thank=0");
		Open("click shopButton", "click encyclopediaButton", "click settingButton");
		UI.video.Show();
		Run("key Escape");
		Assert.True(!UI.setting.IsShow && UI.encyclopedia.IsShow);
		Run("key Escape");
		Assert.True(!UI.encyclopedia.IsShow && UI.video.IsShow);
		Run("key Escape");
		Assert.True(!UI.video.IsShow && UI.shop.IsShow);
		Run("key Escape");
		Assert.False(UI.shop.IsShow);
		Run("key Escape", "wait 2");
		Assert.Contains("scene: MainMenu", Out);
	}

	[Fact]
	public void ReadUpgradeAppliesBoughtLevelsOnce()
	{
		Prefs("upgrade_0=3 upgrade_1=1 upgrade_2=3");
		Open();
		var manager = UnitParameterManager.Instance;
		// A second ReadUpgrade plus one frame must leave the arrays as a single read left them.
		// For example, upgrade_0=3 gives damage 30 and range 10 for the first unit.
		new GameObject("again").AddComponent<ReadUpgrade>();
		Run("wait 0");
		Assert.Equal(new float[] { 30, 0, 10, 0 }, manager.damage);
		Assert.Equal(new float[] { 10, 0, 0, 0 }, manager.range);
		Assert.Equal(new float[] { 0, 10, 0, 0 }, manager.attackSpeed);
		Assert.Equal(new float[] { 0, 0, 10, 0 }, manager.stunTime);
		Assert.Equal(new float[] { 0, 0, 15, 0 }, manager.aoe);
	}

	[Fact]
	public void LimitedGlowTurns()
	{
		Serve("US");
		Open("wait 1");
		Assert.InRange(Find("limitedGlow").transform.eulerAngles.z, 29, 32);
	}

	[Fact]
	public void DirectorFollowsItsPathAndClearsItsTrail()
	{
		Open();
		var trail = Get<TrailRenderer>("director");
		Run("wait 2");
		// Over 2 seconds the trail should gain many points. By 4.1 s the director has reached
		// (400, 0, 0) and its trail is cleared down to one point.
		Assert.True(trail.points.Count > 50);
		Run("wait 2.1");
		Assert.Equal(new Vector3(400, 0, 0), trail.transform.position);
		Assert.Single(trail.points);
	}

	[Fact]
	public void ThunderTowerBoltsTheNearestEnemyAndReloads()
	{
		Program.Load("Gameplay");
		Assert.NotNull(Find("thunderFire1"));
		Run("wait 0.1");
		Assert.Null(Find("thunderFire1"));
		Assert.Equal(new Vector3(3, 0, 0), Find("explosion0").transform.position);
		// enemy3 stays at 100 while enemy0 is hit, which shows the bolts pick the nearest enemy.
		Assert.Equal(30, Get<EnemyController>("enemy0").hp);
		Run("wait 1");
		Assert.Null(Find("enemy0"));
		Assert.NotNull(Find("explosion1"));
		Assert.Equal(100, Get<EnemyController>("enemy3").hp);
	}

	[Theory]
	[InlineData(-2, -3, 0)]
	[InlineData(3, -1, 1)]
	[InlineData(0, 3, 2)]
	[InlineData(-3, 1, 0)]
	public void ThunderBoltLeavesFromTheFirePointFacingItsTarget(float x, float y, int firePoint)
	{
		Program.Load("Gameplay");
		var thunder = UnityEngine.Object.FindObjectOfType<ThunderTower>();
		var enemy = Get<EnemyController>("enemy0");
		// The high hp keeps enemy0 alive, and with enemy1 off it is the only target. So the 1.2 s
		// wait must give a bolt whose first point sits at the fire point listed for that position,
		// for example (3, -1) uses fire point 1.
		enemy.hp = 1000;
		enemy.transform.position = new Vector3(x, y, 0);
		Find("enemy1").SetActive(false);
		Run("wait 1.2");
		Assert.Equal(thunder.firePoints[firePoint].position, thunder.myLighting.points[0]);
	}

	[Fact]
	public void ThunderTowerDischargesOnItsCooldown()
	{
		Program.Load("Gameplay");
		// With bolt damage at 0, only the discharge can lower hp. It takes 30 at some time between
		// 4.9 s and 5.1 s.
		UnityEngine.Object.FindObjectOfType<ThunderTower>().damage = 0;
		var enemy = Get<EnemyController>("enemy1");
		Assert.Equal(70, enemy.hp);
		Run("wait 4.9");
		Assert.Equal(70, enemy.hp);
		Run("wait 0.2");
		Assert.Equal(40, enemy.hp);
	}

	[Fact]
	public void TowerMenuTogglesAutoDischarge()
	{
		Program.Load("Gameplay");
		Run("click thunderTower");
		Assert.Equal(CameraController.CAMERA_STATE.LOCK, CameraController.Instance.cameraState);
		Assert.Null(Find("function0"));
		Assert.Equal("stopDischarge", Get<Image>("function5").sprite.name);
		// The first click on function5 only shows its title. The second click switches discharging
		// off, closes the menu and frees the camera, and the icon then shows startDischarge.
		Run("click function5");
		Assert.Equal("Deactive auto-discharging", Get<Text>("title").text);
		Run("click function5");
		Assert.Null(Find("towerOption"));
		Assert.Null(Find("range"));
		Assert.Equal(CameraController.CAMERA_STATE.FREE, CameraController.Instance.cameraState);
		Run("click thunderTower");
		Assert.Equal("startDischarge", Get<Image>("function5").sprite.name);
	}

	[Fact]
	public void ZapTowerBeamHurtsWhileItsTargetLivesThenStops()
	{
		Program.Load("Gameplay");
		var zap = UnityEngine.Object.FindObjectOfType<ZapTower>();
		Run("wait 1");
		Assert.True(zap.myLighting.enabled);
		// The beam hurts over time, so the check allows a range after 1 s. By 2.2 s enemy2 is
		// dead, and the beam and spark are gone.
		Assert.InRange(Get<EnemyController>("enemy2").hp, 40, 60);
		Run("wait 1.2");
		Assert.Null(Find("enemy2"));
		Assert.False(zap.myLighting.enabled);
		Assert.Null(Find("zapSpark"));
	}
}
