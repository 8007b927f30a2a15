// The game's scenes, built in code as the scene files would hold them: objects, components, the
// fields the Inspector sets and the button listeners. Art is left out: images and renderers are
// blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates its scene's objects from nothing when the engine loads that scene by name,
/// then wires their fields and listeners directly.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The scene command and Commands.Open take these four names; "LevelSelection" is served by the
	/// 3D builder.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("LevelSelection", LevelSelection3D);
		Engine.RegisterScene("LoadScene", Loading);
		Engine.RegisterScene("Game_Theme_1", Game);
	}

	static GameObject Go(string name, Transform parent, params Type[] types)
	{
		// The types given to the constructor are added as components; a null parent leaves the
		// object at the root.
		GameObject g = new GameObject(name, types);
		g.transform.parent = parent;
		return g;
	}

	static T Add<T>(string name, Transform parent, params Type[] types) where T : Component
	{
		// Only the added T is returned; the components passed in types are reached through
		// GetComponent.
		return Go(name, parent, types).AddComponent<T>();
	}

	/// <summary>A UI element: a RectTransform and a blank Image.</summary>
	static Image Ui(string name, Transform parent, float x = 0, float y = 0)
	{
		// Passing RectTransform to the constructor makes g.transform a RectTransform, so the cast
		// on the next line succeeds; with a plain Transform it would throw InvalidCastException.
		GameObject g = Go(name, parent, typeof(RectTransform));
		((RectTransform)g.transform).anchoredPosition = new Vector2(x, y);
		return g.AddComponent<Image>();
	}

	static SlideUI Slide(string name, Transform parent, float x, float y)
	{
		// The slide starts at the anchored position given.
		SlideUI slide = Ui(name, parent, x, y).gameObject.AddComponent<SlideUI>();
		slide.easeTypeSlide = iTween.EaseType.easeOutBack;
		return slide;
	}

	/// <summary>A button with its click animation; the overlay follows it when it is pressed.</summary>
	static GameObject Btn(string name, Transform parent, Action onClick, Image overlay = null)
	{
		GameObject g = Ui(name, parent).gameObject;
		Button button = g.AddComponent<Button>();
		// A null onClick leaves the button without a listener, so the caller can first add the
		// component whose method it needs and then attach it, as CarSelection does.
		if (onClick != null) {
			button.onClick.AddListener(onClick);
		}
		// The overlay defaults to null, so the pause screen's buttons have none.
		g.AddComponent<ButtonClickAnimation>().mImg_overlay = overlay;
		return g;
	}

	static GameObject Hidden(GameObject g)
	{
		// Returning the same object lets Hidden wrap a Go call inline.
		g.SetActive(false);
		return g;
	}

	/// <summary>A pop-up with one button whose Animator the pop-up turns on.</summary>
	static MenuPopUpEffects PopUp(string name, Transform parent)
	{
		MenuPopUpEffects popUp = Add<MenuPopUpEffects>(name, parent, typeof(RectTransform));
		GameObject button = Ui(name + "Button", popUp.transform).gameObject;
		// The Animator starts off; the pop-up turns it on.
		button.AddComponent<Animator>().enabled = false;
		// The one button serves as both the menu button and the pop-up object. The other arrays
		// are empty rather than null.
		popUp.MenuButtons = new[] { button };
		popUp.PopUpObjects = new[] { button };
		popUp.title = new Image[0];
		popUp.stars = new Image[0];
		popUp.stars2 = new Image[0];
		return popUp;
	}

	static void Sounds()
	{
		SoundManager sound = Add<SoundManager>("SoundManager", null);
		// The local function puts each AudioSource on its own child of the SoundManager object.
		AudioSource Source(string name) => Add<AudioSource>(name, sound.transform);
		sound.audio_menu = Source("audio_menu");
		sound.audio_btn = Source("audio_btn");
		sound.audio_levelSelection = Source("audio_levelSelection");
		sound.audio_carSelection = Source("audio_carSelection");
		sound.audio_levelFail = Source("audio_levelFail");
		sound.audio_levelWin = Source("audio_levelWin");
		sound.audio_inGame = Source("audio_inGame");
		sound.audio_nextCarClick = Source("audio_nextCarClick");
		sound.audio_pregameFail = Source("audio_pregameFail");
	}

	static void Menu()
	{
		// The menu builds its own SoundManager, as Game does.
		Sounds();
		Transform canvas = Go("Canvas", null, typeof(RectTransform)).transform;
		Image overlay = Ui("Overlay", canvas);
		// The shared overlay is white with alpha 0, so it starts invisible; every menu button gets
		// it.
		overlay.color = new Color(1, 1, 1, 0);

		MenuManager menu = Add<MenuManager>("MenuManager", null);

		TitleAnimationHandler title = Add<TitleAnimationHandler>("Title", canvas, typeof(RectTransform));
		Image Word(string name)
		{
			Image word = Ui(name, title.transform);
			// The words start with fillAmount 0, empty until the title fills them.
			word.fillAmount = 0;
			return word;
		}
		title.mg_reverse = Word("Reverse").gameObject;
		title.mg_RP = Word("RP").gameObject;
		title.mg_parking = Word("Parking").gameObject;
		title.mg_carGame = Go("CarGame", title.transform);

		// The bars start at y 500 and -500, and the vectors set below are their targets, 320 and
		// -320.
		menu.script_topBar = Slide("TopBar", canvas, 0, 500);
		menu.script_btmBar = Slide("BottomBar", canvas, 0, -500);
		menu.mv_topBarSlide = new Vector3(0, 320, 0);
		menu.mv_btmBarSlide = new Vector3(0, -320, 0);

		// The menu panel shows once the title has filled.
		MenuPopUpEffects menuUI = Add<MenuPopUpEffects>("MenuPanel", canvas, typeof(RectTransform));
		menuUI.BG_Panel = Ui("MenuBG", menuUI.transform).gameObject;
		// Play calls BarOut and then BarIn, in that order.
		GameObject play = Btn("Btn_Play", menuUI.transform, () => { menu.BarOut(); menu.BarIn(); }, overlay);
		play.AddComponent<Animator>().enabled = false;
		play.AddComponent<SlideUI>();
		GameObject logo = Ui("MenuLogo", menuUI.transform).gameObject;
		// The logo is in both arrays, while MenuCar is only among the pop-up objects.
		menuUI.MenuButtons = new[] { play, logo };
		menuUI.PopUpObjects = new[] { play, logo, Ui("MenuCar", menuUI.transform).gameObject };
		menuUI.title = new Image[0];
		menuUI.stars = new[] { Ui("Star_1", menuUI.transform), Ui("Star_2", menuUI.transform) };
		menuUI.stars2 = new[] { Ui("Star_3", menuUI.transform), Ui("Star_4", menuUI.transform) };
		// The panel starts inactive and is shown later.
		menuUI.gameObject.SetActive(false);
		menu.script_menuUI = menuUI;

		SettingPage settings = Add<SettingPage>("SettingPage", canvas, typeof(RectTransform));
		SettingsButtonHandler settingsButtons = settings.gameObject.AddComponent<SettingsButtonHandler>();
		settingsButtons.settingsPanel = Ui("SettingsPanel", settings.transform).gameObject;
		// The settings panel waits 1000 units above its place.
		settingsButtons.settingsPanel.transform.localPosition = new Vector3(0, 1000, 0);
		settingsButtons.settingsButtons = new[] {
			Btn("Btn_SettingsBack", settings.transform, settingsButtons.SettingsPanelOut, overlay),
			Btn("Btn_SettingsClose", settings.transform, settings.close, overlay)
		};
		// Both pop-ups are built active and then hidden, so the first Open shows them.
		menu.script_settingsUI = PopUp("SettingsPopUp", settings.transform);
		Hidden(menu.script_settingsUI.gameObject);
		menu.script_settingsPanel = Slide("SettingsSlide", settings.transform, 0, 1000);

		StorePage store = Add<StorePage>("StorePage", canvas, typeof(RectTransform));
		store.TotalCoins = Ui("StoreCoins", store.transform).gameObject.AddComponent<Text>();
		Btn("Btn_StoreClose", store.transform, store.close, overlay);
		menu.script_storeUI = PopUp("StorePopUp", store.transform);
		Hidden(menu.script_storeUI.gameObject);
		menu.script_store = Slide("StoreSlide", store.transform, 0, 1000);
		menu.script_storeItems = Slide("StoreItems", store.transform, 0, -1000);
		menu.script_dailyBonus = Slide("DailyBonus", canvas, 0, 1000);
		menu.mImg_alpha = Ui("Alpha", canvas);
		menu.mImg_aboutInfo = Ui("AboutInfo", canvas);
		menu.mImg_integerInfo = Ui("IntegerInfo", canvas);

		SalePage sale = Add<SalePage>("SalePage", canvas, typeof(RectTransform));
		// Both sale buttons call InputReceived; the string passed tells them apart.
		Btn("Btn_SaleBack", sale.transform, () => sale.InputReceived("Back"), overlay);
		Btn("Btn_SaleBuy", sale.transform, () => sale.InputReceived("Buy"), overlay);
		menu.salePage = sale.gameObject;

		// The three menu buttons wait off the left side until the menu panel shows.
		MenuButtonSlideHandler slides = Add<MenuButtonSlideHandler>("MenuButtons", canvas, typeof(RectTransform));
		SlideUI MenuButton(string name, Action onClick)
		{
			GameObject g = Btn(name, slides.transform, onClick, overlay);
			((RectTransform)g.transform).anchoredPosition = new Vector2(-2000, 121);
			SlideUI slide = g.AddComponent<SlideUI>();
			slide.easeTypeSlide = iTween.EaseType.easeOutBack;
			return slide;
		}
		// Play reuses the SlideUI added to it above, so the slide handler moves the panel's own
		// button.
		slides.script_play = play.GetComponent<SlideUI>();
		slides.script_moreGames = MenuButton("Btn_MoreGames", settings.MoreGames);
		slides.script_store = MenuButton("Btn_Store", store.Open);
		// The settings page opens before its panel slides in.
		slides.script_settings = MenuButton("Btn_Settings", () => { settings.Open(); settingsButtons.SettingsPanelIn(); });
		slides.mv_mgPosi = new Vector2(-400, 121);
		slides.mv_storePosi = new Vector2(0, 121);
		slides.mv_stsPosi = new Vector2(400, 121);
		slides.mf_animationTime = 0.5f;

		LevelSelection levels = Add<LevelSelection>("LevelPanel", canvas, typeof(RectTransform));
		levels.TotalCoins = Ui("LevelCoins", levels.transform).gameObject.AddComponent<Text>();
		levels._storepage = store;
		levels.StarImg = new Sprite { name = "Star" };
		levels.AllLevels = new GameObject[24];
		for (int i = 0; i < 24; i++) {
			// Each iteration copies level, so each listener keeps its own number: LevelBtn_5 calls
			// ChooseLevel(5). A lambda that captured i would see its last value, 24, in every
			// button.
			int level = i + 1;
			GameObject button = Btn("LevelBtn_" + level, levels.transform, () => levels.ChooseLevel(level), overlay);
			Text number = Add<Text>("Number_" + level, button.transform, typeof(RectTransform));
			number.text = level.ToString();
			// The lock image sits under the number text of its button.
			Ui("Lock_" + level, number.transform).sprite = new Sprite { name = "Lock" };
			levels.AllLevels[i] = button;
		}
		Btn("Btn_LevelStore", levels.transform, levels.OpenStorePage, overlay);

		GameObject scaled = Go("ScaleText", null);
		scaled.AddComponent<GUIText>().text = "Reverse Parking";
		scaled.AddComponent<ScaleFonts>().offset = new Vector2(0.1f, 0.05f);
		Add<RotateUI>("RotateElement", canvas, typeof(RectTransform)).easeTypeRotate = iTween.EaseType.linear;

		// The intro camera, the menu car and where it drives to.
		GameObject mainCamera = Go("Main Camera", null);
		// Motion blur starts off on the main camera.
		mainCamera.AddComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
		MenuCameraHandler menuCamera = Add<MenuCameraHandler>("MenuCamera", null);
		menuCamera.mainCam = mainCamera;
		// The camera values are the position (0, 3, -8), a 10-degree x rotation and a one-second
		// move.
		menuCamera.camXPos = 0;
		menuCamera.camYPos = 3;
		menuCamera.camZPos = -8;
		menuCamera.camXRot = 10;
		menuCamera.time = 1;
		menuCamera.easetype = iTween.EaseType.easeInOutSine;
		menuCamera.easetype2 = iTween.EaseType.linear;
		// Both effects start hidden.
		menuCamera.effects = new[] { Hidden(Go("Effect_Smoke", null)), Hidden(Go("Effect_Lights", null)) };
		menuCamera.playerCar = Go("MenuPlayerCar", null);
		menuCamera.dummyCube = Go("DummyCube", null);
		menuCamera.dummyCube.transform.position = new Vector3(5, 0, 3);

		// The car selection is part of the Menu scene and shares its canvas and overlay.
		CarSelection(canvas, overlay);
	}

	/// <summary>
	/// Ten display cars stand 10 apart on x, from 0 to 90, at z 10. CameraHandler moves the
	/// camera's x to the car on show, and each car has a body and four children tagged "Wheel".
	/// </summary>
	static void CarSelection(Transform canvas, Image overlay)
	{
		CameraHandler cars = Add<CameraHandler>("CarSelectCamera", null);
		cars.script_carDisplay = new CarDisplayHandler[10];
		for (int i = 0; i < 10; i++) {
			CarDisplayHandler car = Add<CarDisplayHandler>("Car_" + (i + 1), null);
			car.transform.position = new Vector3(i * 10, 0, 10);
			car.wheelTransform = new List<Transform>();
			Go("Body_" + (i + 1), car.transform);
			for (int w = 1; w <= 4; w++) {
				Go("Wheel_" + (i + 1) + "_" + w, car.transform).tag = "Wheel";
			}
			cars.script_carDisplay[i] = car;
		}
		GameObject changeGroup = Go("ChangeGroup", canvas, typeof(RectTransform));
		Btn("Btn_NextCar", changeGroup.transform, cars.NextCar, overlay);
		Btn("Btn_PreviousCar", changeGroup.transform, cars.PreviousCar, overlay);
		cars.mg_changeGroup = changeGroup;

		CarSelectionUIHandler ui = Add<CarSelectionUIHandler>("CarSelectionUI", canvas, typeof(RectTransform));
		// Index 0 is car 1, the free one, matching the 0-based index BuyVehicle takes.
		ui.mi_vehiclePrices = new[] { 0, 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 5000 };
		var buttons = new GameObject[9];
		var labels = new TextMesh[9];
		for (int i = 0; i < 9; i++) {
			// Car 1 is owned from the start: button N stands on car N+1, with a 3D label with its count.
			GameObject button = Go("watchvideotounlock" + (i + 1), cars.script_carDisplay[i + 1].transform, typeof(BoxCollider), typeof(VehicleVideoManager));
			// Every label starts at "3"; CarSelectionUIHandler.Start then writes the saved counts
			// over it.
			labels[i] = Add<TextMesh>("VideoCount_" + (i + 1), button.transform);
			labels[i].text = "3";
			buttons[i] = button;
		}
		// The two arrays are spread over nine separate fields in order: button 1 and countText
		// belong to car 2.
		ui.watchVideoBtn1 = buttons[0]; ui.watchVideoBtn2 = buttons[1]; ui.watchVideoBtn3 = buttons[2];
		ui.watchVideoBtn4 = buttons[3]; ui.watchVideoBtn5 = buttons[4]; ui.watchVideoBtn6 = buttons[5];
		ui.watchVideoBtn7 = buttons[6]; ui.watchVideoBtn8 = buttons[7]; ui.watchVideoBtn9 = buttons[8];
		ui.countText = labels[0]; ui.countText1 = labels[1]; ui.countText2 = labels[2];
		ui.countText3 = labels[3]; ui.countText4 = labels[4]; ui.countText5 = labels[5];
		ui.countText6 = labels[6]; ui.countText7 = labels[7]; ui.countText8 = labels[8];

		// The share buttons stand with cars 4 and 6, whose video counters hide them.
		GameObject fb = Btn("Btn_FBShare", cars.script_carDisplay[3].transform, null, overlay);
		FBShare fbShare = fb.AddComponent<FBShare>();
		// The share listener is attached only after FBShare exists, which is why Btn got null.
		fb.GetComponent<Button>().onClick.AddListener(fbShare.FBShareToUnlock);
		GameObject whatsapp = Btn("Btn_WhatsappShare", cars.script_carDisplay[5].transform, null, overlay);
		FBShare whatsappShare = whatsapp.AddComponent<FBShare>();
		whatsapp.GetComponent<Button>().onClick.AddListener(whatsappShare.WhatsappShareToUnlock);
		cars.shareBtn1 = fb;
		cars.shareBtn2 = whatsapp;

		GameObject unlockCars = Btn("Btn_UnlockAllCars", ui.transform, null, overlay);
		// The same pattern: the BuyUnlockAnimation is created inside the argument and its method
		// becomes the listener.
		unlockCars.GetComponent<Button>().onClick.AddListener(unlockCars.AddComponent<BuyUnlockAnimation>().UnlockCarBtn);
		GameObject unlockLevels = Btn("Btn_UnlockAllLevels", ui.transform, null, overlay);
		unlockLevels.GetComponent<Button>().onClick.AddListener(unlockLevels.AddComponent<BuyUnlockAnimation>().UnlockLevelBtn);
		// CarSelected is 1-based and BuyVehicle is 0-based: with car 3 on show the index is 2,
		// priced 1000.
		Btn("Btn_BuyCar", ui.transform, () => ui.BuyVehicle(cars.CarSelected() - 1), overlay);
		Btn("Btn_SelectCar", ui.transform, ui.SelectVehicle, overlay);
	}

	static void LevelSelection3D()
	{
		LevelSelectionManager manager = Add<LevelSelectionManager>("LevelSelectionManager", null);
		// All three medals start hidden.
		manager.mg_medals = new[] { Hidden(Go("Medal_Bronze", null)), Hidden(Go("Medal_Silver", null)), Hidden(Go("Medal_Gold", null)) };

		Example3DObjectCharacter tiles = Add<Example3DObjectCharacter>("Levels", null);
		tiles.swipeCtrl = tiles.gameObject.AddComponent<SwipeControl>();
		tiles.obj = new Transform[24];
		WatchVideoLSHandlerNew videos = Add<WatchVideoLSHandlerNew>("WatchVideoLSHandler", null);
		videos.WatchVideoButtons = new WatchVideoLS[4];
		for (int i = 0; i < 24; i++) {
			int level = i + 1;
			// Each tile has a collider and a SelectedLevel, with a sprite child that carries the
			// number label.
			GameObject tile = Go("Level_" + level, tiles.transform, typeof(BoxCollider), typeof(SpriteRenderer));
			SelectedLevel selected = tile.AddComponent<SelectedLevel>();
			GameObject sprite = Go("Sprite_" + level, tile.transform, typeof(SpriteRenderer));
			Add<TextMesh>("Label_" + level, sprite.transform).text = level.ToString();
			// Only levels 2, 4, 6 and 8 get a video button, and level / 2 - 1 gives them indexes 0
			// to 3, filling the four slots. For example, level 6 takes index 2.
			if (level % 2 == 0 && level <= 8) {
				WatchVideoLS button = Add<WatchVideoLS>("lvl_" + level, tile.transform, typeof(BoxCollider));
				button.Index = level / 2 - 1;
				button.VideoText = Add<TextMesh>("lvl_" + level + "_Text", button.transform);
				button.selectedLevelRef = selected;
				videos.WatchVideoButtons[button.Index] = button;
				selected.VideoButton = button.gameObject;
			} else {
				// Levels without a video button hold an empty one.
				selected.VideoButton = Go("NoVideo_" + level, tile.transform);
			}
			// obj keeps the tiles in level order, level 1 at index 0.
			tiles.obj[i] = tile.transform;
		}
	}

	static void Loading()
	{
		LoadingPage page = Add<LoadingPage>("LoadingPage", null, typeof(RectTransform));
		page._progressBar = Ui("ProgressBar", page.transform);
		page._LoadingText = Ui("LoadingText", page.transform).gameObject.AddComponent<Text>();
		page.car = Go("LoadingCar", page.transform);
		// The foot array is empty, and the loading time is 2.
		page._FootArray = new Image[0];
		page.loadingTime = 2;
	}

	static void Game()
	{
		// The prefab the explosive copies, kept under an inactive holder as an asset would be.
		GameObject prefabs = Hidden(Go("Prefabs", null));
		GameObject explosionEffect = Go("ExplosionEffect", prefabs.transform);

		GameObject[] playerCars = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Every car carries the controller, the trigger handler, a 1000-mass Rigidbody, a
			// collider and a PlayerManager, and is tagged Player so Commands.Player can find it.
			GameObject car = Go("PlayerCar_" + (i + 1), null, typeof(RCC_CarControllerV3), typeof(CollisionTriggerHandler), typeof(Rigidbody), typeof(BoxCollider), typeof(PlayerManager));
			car.tag = "Player";
			car.GetComponent<Rigidbody>().mass = 1000;
			// Every car has its char_anim; only the selected one is active.
			Go("char_anim", car.transform, typeof(BoxCollider));
			// All ten start hidden; GameManager shows the selected one.
			playerCars[i] = Hidden(car);
		}
		GameManager game = Add<GameManager>("GameManager", null);
		game.mg_playerCarArray = playerCars;
		// A level complete adds 100 to the money.
		game.mi_levelReward = 100;

		LevelManager levels = Add<LevelManager>("LevelManager", null);
		levels.mg_levelDataArray = new GameObject[24];
		// Only level 1 is built in full; all 24 level roots start hidden.
		levels.mg_levelDataArray[0] = Hidden(Level1(explosionEffect));
		for (int i = 1; i < 24; i++) {
			levels.mg_levelDataArray[i] = Hidden(Level(i + 1));
		}

		Sounds();
		Transform canvas = Go("Canvas", null, typeof(RectTransform)).transform;

		LevelWinTween win = Add<LevelWinTween>("WinPanel", canvas, typeof(RectTransform), typeof(Image));
		// The win panel's image is transparent black until LevelWinTween.Fade raises it.
		win.GetComponent<Image>().color = new Color(0, 0, 0, 0);
		GameObject Badge(string name)
		{
			GameObject badge = Ui(name, win.transform).gameObject;
			// The badges and Facebook buttons start at zero scale, invisible until the win tween
			// grows them.
			badge.transform.localScale = Vector3.zero;
			return badge;
		}
		win.mg_bronze = Badge("Badge_Bronze");
		win.mg_silver = Badge("Badge_Silver");
		win.mg_gold = Badge("Badge_Gold");
		win.mg_fbLike = Badge("Btn_FBLike");
		win.mg_fbShare = Badge("Btn_FBShareWin");
		// Each slide starts off screen, and the mv vector next to it is its target: the panel goes
		// from y 1000 to 0 and Next from (300, -1000) to (300, -300).
		win.script_Panel = Slide("WinPanelBody", win.transform, 0, 1000);
		win.script_next = Slide("Btn_NextLevel", win.transform, 300, -1000);
		win.script_home = Slide("Btn_Home", win.transform, -300, -1000);
		win.script_retry = Slide("Btn_RetryLevel", win.transform, 0, -1000);
		win.mv_Panel = new Vector2(0, 0);
		win.mv_next = new Vector2(300, -300);
		win.mv_home = new Vector2(-300, -300);
		win.mv_retry = new Vector2(0, -300);

		PauseUITween pause = Add<PauseUITween>("PausePanel", canvas, typeof(RectTransform), typeof(Image));
		pause.GetComponent<Image>().color = new Color(0, 0, 0, 0);
		GameObject PauseButton(string name, Action onClick)
		{
			// The pause buttons get no overlay and start at zero scale.
			GameObject button = Btn(name, pause.transform, onClick);
			button.transform.localScale = Vector3.zero;
			return button;
		}
		pause.mg_resume = PauseButton("Btn_Resume", game.ResumeGame);
		// Retry and Sound have no listener.
		pause.mg_retry = PauseButton("Btn_Retry", null);
		pause.mg_sound = PauseButton("Btn_Sound", null);
		// The pause parts slide in from above, the right and the left to the mv positions, and
		// slide out to the Out positions.
		pause.script_Panel = Slide("PausePanelBody", pause.transform, 0, 1000);
		pause.script_more = Slide("PauseMore", pause.transform, 1000, 0);
		pause.script_home = Slide("PauseHome", pause.transform, -1000, 0);
		pause.mv_Panel = new Vector2(0, 0);
		pause.mv_more = new Vector2(300, 0);
		pause.mv_home = new Vector2(-300, 0);
		pause.mv_PanelOut = new Vector2(0, 1000);
		pause.mv_moreOut = new Vector2(1000, 0);
		pause.mv_homeOut = new Vector2(-1000, 0);
		// Pause sits on the canvas itself, so it stays visible while the panel is hidden.
		Btn("Btn_Pause", canvas, game.PauseGame);
	}

	/// <summary>Level 1 holds one of each piece.</summary>
	static GameObject Level1(GameObject explosionEffect)
	{
		GameObject level = Go("Level1", null);
		// SetLevelData puts the car at the root's position, so level 1 starts at (0, 0, -20).
		level.transform.position = new Vector3(0, 0, -20);
		Transform l = level.transform;

		BarrelController barrels = Add<BarrelController>("Barrels", l, typeof(BoxCollider));
		barrels.allBarrels = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			Rigidbody barrel = Add<Rigidbody>("Barrel_" + (i + 1), l);
			// The barrels start kinematic and without gravity.
			barrel.useGravity = false;
			barrel.isKinematic = true;
			barrels.allBarrels[i] = barrel.gameObject;
		}

		CraneOperator crane = Add<CraneOperator>("Crane", l);
		crane.axis = RevAxis.Y;
		crane.RotObj = Go("CraneArm", crane.transform);
		crane.Rope = Go("Rope", crane.transform);
		// The break zone knows its crane and both body parts, and the crane holds it back as
		// breaktrigger.
		BreakTrigger breaker = Add<BreakTrigger>("BreakZone", crane.transform, typeof(BoxCollider));
		breaker.Body = new[] { Go("CraneBody_1", crane.transform), Go("CraneBody_2", crane.transform) };
		breaker.crane = crane;
		breaker.Mass = 5;
		crane.breaktrigger = breaker.gameObject;

		ColidBridge bridge = Add<ColidBridge>("Bridge", l, typeof(Rigidbody), typeof(ConstantForce), typeof(BoxCollider));
		// The bridge has no gravity and goes down to -3.
		bridge.GetComponent<Rigidbody>().useGravity = false;
		bridge.max_down = -3;

		Explosive explosive = Add<Explosive>("Explosive", l, typeof(MeshRenderer), typeof(BoxCollider));
		explosive.transform.localPosition = new Vector3(2, 0, 0);
		// The effect copied is the one kept under the hidden Prefabs holder.
		explosive.ExpEff = explosionEffect;

		PlaneController plane = Add<PlaneController>("Plane", l, typeof(BoxCollider));
		// The AI car's sound starts off.
		Go("AiCar", plane.transform, typeof(BezierController), typeof(AudioSource)).GetComponent<AudioSource>().enabled = false;

		MaterialOffsetChange road = Add<MaterialOffsetChange>("Road", l, typeof(MeshRenderer));
		road.Yaxis = true;
		road.DownToTop = true;

		// Each checkpoint's name is the index of the one it lights.
		PathIndicator route = Add<PathIndicator>("Route", l);
		route.script_pathArray = new PathIndicatorTrigger[3];
		for (int i = 0; i < 3; i++) {
			// The checkpoints are named "1", "2" and "3".
			route.script_pathArray[i] = Add<PathIndicatorTrigger>((i + 1).ToString(), route.transform, typeof(BoxCollider), typeof(MeshRenderer));
		}

		SavePointHandler savePoints = Add<SavePointHandler>("SavePointHandler", l);
		string[] names = { "SavePoint", "SavePoint1", "SavePoint2" };
		savePoints.SavePointArray = new SavePoint_GTA[3];
		for (int i = 0; i < 3; i++) {
			savePoints.SavePointArray[i] = Add<SavePoint_GTA>(names[i], savePoints.transform, typeof(BoxCollider));
			// The save points stand 10, 20 and 30 units ahead on local z.
			savePoints.SavePointArray[i].transform.localPosition = new Vector3(0, 0, 10 * (i + 1));
		}

		GameObject platform = Go("circleround", l);
		// The circleround platform's collider carries the "RotateCollider" tag.
		Go("RotateCollider", platform.transform, typeof(BoxCollider)).tag = "RotateCollider";

		LevelComplete spot = Add<LevelComplete>("ParkingSpot", l, typeof(BoxCollider));
		// The parking effect starts hidden.
		spot.effect = new[] { Hidden(Go("ParkEffect", spot.transform)) };
		return level;
	}

	/// <summary>The other levels: a start and a parking spot.</summary>
	static GameObject Level(int number)
	{
		GameObject level = Go("Level" + number, null);
		// The levels stand 50 apart on x: level 2 at 50 and level 24 at 1150, all at z -20.
		level.transform.position = new Vector3(50 * (number - 1), 0, -20);
		LevelComplete spot = Add<LevelComplete>("ParkingSpot" + number, level.transform, typeof(BoxCollider));
		spot.effect = new[] { Hidden(Go("ParkEffect" + number, spot.transform)) };
		return level;
	}
}
