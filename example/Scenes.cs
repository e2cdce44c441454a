using System;
using DG.Tweening;
using Gameplay;
using Unit.Enemy;
using Unit.Explosion;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using WorldMap;

public static class Scenes
{
	public static void Build(string scene)
	{
		if (scene == "WorldMap")
		{
			BuildWorldMap();
		}
		else if (scene == "Gameplay")
		{
			BuildGameplay();
		}
		else
		{
			Console.WriteLine("this example has no scene " + scene);
		}
	}

	static GameObject Make(string name, Component parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static T Add<T>(string name, Component parent = null, float x = 0, float y = 0) where T : Component => Make(name, parent, x, y).AddComponent<T>();

	static T Button<T>(string name, Component parent, float x = 0, float y = 0) where T : Component
	{
		var go = Make(name, parent, x, y);
		go.AddComponent<Image>();
		go.AddComponent<Button>();
		return go.AddComponent<T>();
	}

	static void Ok(string name, BasePopup popup, UnityAction onClick) => Add<Button>(name, popup).onClick.AddListener(onClick);

	static T Popup<T>(string name, Component parent) where T : BasePopup
	{
		var popup = Add<T>(name, parent);
		popup.gameObject.SetActive(false);
		return popup;
	}

	static Sprite Art(string name) => new Sprite { name = name };

	static AudioClip Sound(string name) => new AudioClip { name = name };

	static void BuildWorldMap()
	{
		var map = Make("worldMap");
		map.AddComponent<WorldMapManager>();
		map.AddComponent<ChangeSceneEffect>().cloud = Make("cloud");
		var sound = Add<UISoundManager>("ui");
		sound.gameObject.AddComponent<AudioSource>();
		sound.click = Sound("click");
		sound.confirm = Sound("confirm");
		sound.popupOpen = Sound("popupOpen");
		sound.popupClose = Sound("popupClose");
		var ui = sound.gameObject.AddComponent<UIManager>();
		Add<ReadUpgrade>("readUpgrade");

		var director = Add<Director>("director");
		director.t = director.gameObject.AddComponent<TrailRenderer>();
		director.myPath = director.gameObject.AddComponent<DOTweenPath>();
		director.myPath.waypoints.AddRange(new[] { Vector3.zero, new Vector3(200, 100, 0), new Vector3(400, 0, 0) });
		director.myPath.duration = 4;
		director.myPath.onComplete.AddListener(director.OnComplete);

		Button<ButtonShopController>("shopButton", ui);
		var gemButton = Button<ButtonGemController>("gemButton", ui);
		gemButton.gem = Add<Text>("gems", gemButton);
		Button<ButtonUpgradeController>("upgradeButton", ui);
		Button<ButtonPackageController>("packageButton", ui);
		Button<ButtonEncyclopediaController>("encyclopediaButton", ui);
		Button<ButtonSettingController>("settingButton", ui);
		Button<ButtonAchievementController>("achievementButton", ui);
		Button<ButtonLeaderboardController>("leaderboardButton", ui);
		Button<ButtonNoAdsController>("noAdsButton", ui);
		var limitedButton = Button<ButtonLimitedController>("limitedButton", ui);
		limitedButton.button = limitedButton.gameObject;
		Add<ButtonEffect>("limitedGlow", limitedButton, 0, 20);

		ui.setting = Popup<SettingController>("setting", ui);
		var rect = ui.setting.gameObject.AddComponent<RectTransform>();
		rect.parent = ui.transform;
		rect.position = new Vector3(400, 300, 0);
		rect.sizeDelta = new Vector3(300, 200, 0);
		Button<WorldMap.Setting.ButtonHomeController>("home", ui.setting);

		ui.encyclopedia = Popup<EncyclopediaController>("encyclopedia", ui);
		Button<WorldMap.Encyclopedia.ButtonBackController>("encyclopediaBack", ui.encyclopedia);

		var shop = ui.shop = Popup<ShopPopupController>("shop", ui);
		shop.itemShop = Make("itemShop", shop);
		shop.gemShop = Make("gemShop", shop);
		Button<WorldMap.Shop.ButtonBackController>("shopBack", shop);

		var upgrade = ui.upgrade = Popup<UpgradeController>("upgrade", ui);
		Button<WorldMap.Upgrade.ButtonBackController>("upgradeBack", upgrade);
		upgrade.selector = Make("selector", upgrade).transform;
		upgrade.description = Add<Text>("upgradeDescription", upgrade);
		upgrade.items = new ButtonItem[12];
		for (int i = 0; i < 12; i++)
		{
			var item = upgrade.items[i] = Button<ButtonItem>($"item{i / 3}_{i % 3}", upgrade, 100 * (i % 3), 100 * (i / 3));
			item.spriteUnlock = Art("itemUnlock");
			item.spriteDone = Art("itemDone");
			item.textCost = Add<Text>($"cost{i / 3}_{i % 3}", item);
		}

		var package = ui.package = Popup<PackageController>("package", ui);
		Button<WorldMap.Package.ButtonBackController>("packageBack", package);
		Button<WorldMap.Package.ButtonBuy>("packageBuy", package).productId = "package";

		ui.thank = Popup<ThankPopup>("thank", ui);
		Ok("thankOk", ui.thank, ui.thank.OnOK);
		ui.video = Popup<VideoAdsPopup>("video", ui);
		Ok("videoOk", ui.video, ui.video.OnClickOK);
		ui.comingsoon = Add<ComingSoonPopup>("comingSoon", ui, 0, 2000);
		Ok("comingSoonOk", ui.comingsoon, ui.comingsoon.OnClickOK);

		var limited = ui.limited = Popup<LimitedOfferController>("limited", ui);
		Button<WorldMap.LimitedOffer.ButtonBackController>("limitedBack", limited);
		Button<WorldMap.LimitedOffer.ButtonBuyController>("limitedBuy", limited).productId = "limited";

		var missions = Add<Mission>("missions");
		missions.flag = Make("flag", missions);
		missions.flag.SetActive(false);
		var stars = new[] { Art("star0"), Art("star1"), Art("star2"), Art("star3") };
		for (int i = 0; i < 20; i++)
		{
			var mission = Button<ButtonMissionController>("mission" + i, missions, 50 * i, 100);
			mission.missionId = i;
			mission.spriteStar = stars;
			mission.star = Add<Image>("star" + i, mission);
			mission.victory = Add<Image>("victory" + i, mission);
			mission.victory.sprite = Art("victory");
			mission.victory.enabled = false;
			if (i % 5 == 4)
			{
				mission.boss = Make("boss" + i, mission);
			}
			missions.listMissionButton.Add(mission);
		}
	}

	static void BuildGameplay()
	{
		Add<CameraController>("camera").gameObject.AddComponent<Camera>();

		var spawner = Add<ExplosionSpawner>("explosions");
		for (int i = 0; i < 2; i++)
		{
			var explosion = Add<BaseExplosion>("explosion" + i, spawner);
			explosion.myAnimator = explosion.gameObject.AddComponent<Animator>();
			explosion.gameObject.SetActive(false);
			spawner.explosions.Add(explosion);
		}

		var thunder = Add<ThunderTower>("thunderTower");
		thunder.damage = 40;
		thunder.range = 6;
		thunder.reloadTime = 1;
		thunder.numOfStep = 5;
		thunder.skillDamage = 30;
		thunder.skillCooldown = 5;
		thunder.myLighting = thunder.gameObject.AddComponent<LineRenderer>();
		thunder.myExplode = spawner.explosions[0];
		thunder.firePoints = new[] { Make("thunderFire0", thunder, -1, 0).transform, Make("thunderFire1", thunder, 1, 0).transform, Make("thunderFire2", thunder, 0, 1).transform };
		thunder.myBullet = Add<ElipseBullet>("discharge", thunder);
		thunder.myBullet.width = 12;
		thunder.myBullet.height = 10;
		thunder.optionSprite = new[] { Art("stopDischarge") };
		thunder.activeOptionSprite = new[] { Art("startDischarge") };

		var zap = Add<ZapTower>("zapTower", null, 10, 0);
		zap.damage = 50;
		zap.range = 6;
		zap.numOfVertex = 5;
		zap.lightingSpeed = 0.1f;
		zap.myLighting = zap.gameObject.AddComponent<LineRenderer>();
		zap.firePoint = Make("zapFire", zap, 10, 1).transform;
		zap.explode1 = Make("zapSpark", zap, 10, 1);
		zap.explode1.SetActive(false);
		zap.explode2 = Make("zapHit", zap);
		zap.explode2.SetActive(false);
		zap.myAnimator = zap.gameObject.AddComponent<Animator>();
		zap.myAnimator.events["attack"] = "OnAttack";
		zap.myAnimator.events["stop"] = "StopAttack";
		zap.audioSource = zap.gameObject.AddComponent<AudioSource>();
		zap.audioSource.clip = Sound("zap");

		var positions = new[] { 3, 0, 0, 4, 13, 0, 30, 0 };
		for (int i = 0; i < 4; i++)
		{
			var enemy = Add<EnemyController>("enemy" + i, null, positions[2 * i], positions[2 * i + 1]);
			enemy.hp = 100;
			enemy.effectPoint = enemy.transform;
		}

		var option = Add<TowerOption>("towerOption");
		var description = option.actDes = Add<ActionDescription>("description", option);
		description.title = Add<Text>("title", description);
		description.body = Add<Text>("body", description);
		description.towerStat = Make("towerStat", description);
		for (int i = 0; i < 6; i++)
		{
			var function = option.mainTowerFunction[i] = Button<TowerFunction>("function" + i, option);
			function.id = i;
			function.icon = function.GetComponent<Image>();
		}
		option.tpc = option.gameObject.AddComponent<TowerPlaceController>();
		option.tpc.range = Make("range");
		option.tpc.range.SetActive(false);
	}
}
