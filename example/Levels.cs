// The four levels, built as their scenes would be: the objects that the scripts need, with the
// names and tags that they look up, wired as the inspector would, blank where art would be.
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Each builder goes into Host.levels under the name that Host.Load and Application.LoadLevel
	/// use. Host.Load looks the name up with the dictionary's indexer, so a name not registered
	/// here throws KeyNotFoundException.
	/// </summary>
	public static void Register()
	{
		Host.levels["Menu"] = MenuLevel;
		Host.levels["Select"] = SelectLevel;
		Host.levels["Fase"] = FaseLevel;
		Host.levels["GameOver"] = GameOverLevel;
	}

	/// <summary>
	/// Every object here uses GameObject's default, so it joins Host.scene at once and gets its
	/// Awake and Start on the next Host.Frame.
	/// </summary>
	static void MenuLevel()
	{
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.Play = Button("Play", 0.5f, 0.5f, 0.2f);
		menu.fechar = Button("fechar", 0.9f, 0.9f, 0.1f);
		MenuPontos pontos = new GameObject("MenuPontos").AddComponent<MenuPontos>();
		// Menu's score displays are TextMesh, while GameOver and the game use GUIText.
		// Program.Show reads the text of either.
		pontos.DisplayPontos = new GameObject("DisplayPontos").AddComponent<TextMesh>();
		pontos.HighDisplayPontos = new GameObject("HighDisplayPontos").AddComponent<TextMesh>();
		Social();
	}

	static void SelectLevel()
	{
		SelectScreen select = new GameObject("SelectScreen").AddComponent<SelectScreen>();
		select.Play = Button("Play", 0.85f, 0.1f, 0.1f);
		select.Menu = Button("Menu", 0.15f, 0.1f, 0.1f);
		select.selectRobo = Button("selectRobo", 0.25f, 0.7f, 0.3f);
		select.selectHiraku = Button("selectHiraku", 0.75f, 0.7f, 0.3f);
		select.selectNormalMode = Button("selectNormalMode", 0.25f, 0.35f, 0.2f);
		select.selectHardMode = Button("selectHardMode", 0.75f, 0.35f, 0.2f);
	}

	static void GameOverLevel()
	{
		GameOver gameOver = new GameObject("GameOver").AddComponent<GameOver>();
		gameOver.DisplayPontos = new GameObject("DisplayPontos").AddComponent<GUIText>();
		gameOver.HighDisplayPontos = new GameObject("HighDisplayPontos").AddComponent<GUIText>();
		Gameoverbuttons buttons = new GameObject("Gameoverbuttons").AddComponent<Gameoverbuttons>();
		buttons.Play = Button("Play", 0.3f, 0.3f, 0.1f);
		buttons.Menu = Button("Menu", 0.7f, 0.3f, 0.1f);
	}

	static void FaseLevel()
	{
		// Above the sky, looking down: its height is the depth that Hiraku's wrap is taken at.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 200, 0);
		// Euler(90, 0, 0) turns the forward axis (0, 0, 1) to (0, -1, 0), so
		// Camera.ScreenToWorldPoint at a depth of 200 lands on y = 0. For example, the screen's
		// centre (400, 240, 200) on 800 by 480 gives (0, 0, 0).
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<Skybox>();
		camera.AddComponent<CamerZoomeffect>();
		ChangeDayNight sky = camera.AddComponent<ChangeDayNight>();
		// Object.ToString gives the name, so a printed field of ChangeDayNight reads Day or Night.
		sky.daymaterial = new Material { name = "Day" };
		sky.nightmaterial = new Material { name = "Night" };

		// These three are stored in no field. The click command and the tests find them by name,
		// so the names must stay as they are.
		Button("()SwordGUIUpDw", 0.1f, 0.9f, 0.1f);
		Button("()SwordGUIatk", 0.9f, 0.1f, 0.1f);
		Button("()SwordGUIskill", 0.9f, 0.3f, 0.1f);
		Social();
		GameObject metros = new GameObject("Metros");
		metros.AddComponent<Metros>().displayMetros = metros.AddComponent<GUIText>();
		Divingg diving = new GameObject("Diving").AddComponent<Divingg>();
		diving.came = camera;
		diving.mdisplay = metros;
		// playerfly gets this object as go. The loadGameOver on it loads GameOver once its parar
		// is set.
		GameObject loader = new GameObject("loadGameOver");
		loader.AddComponent<loadGameOver>();

		// Body's prefab argument defaults to true, so both players stay out of the scene and only
		// a copy stands in it. Object.Instantiate points a clone's fields that held the original,
		// such as fly.bird here and hiraku.target below, at the clone.
		GameObject robo = Body("Robo", "Player", false);
		robo.AddComponent<Animation>();
		playerfly fly = robo.AddComponent<playerfly>();
		fly.bird = robo;
		fly.forcavoo = 300;
		fly.cooldownanimation = 0.5f;
		fly.vivo = true;
		fly.fumaca = Effect("fumaca");
		fly.asassound = Sound("asassound");
		fly.colisionsound = Sound("colisionsound");
		fly.go = loader;
		PlayerPontos pontos = robo.AddComponent<PlayerPontos>();
		pontos.DisplayPontos = new GameObject("Pontos").AddComponent<GUIText>();
		pontos.pointgetsound = Sound("pointgetsound");

		GameObject player2 = Body("Hiraku", "Player", false);
		player2.AddComponent<Animation>();
		Hiraku hiraku = player2.AddComponent<Hiraku>();
		hiraku.target = player2;
		hiraku.sword = new GameObject("sword");
		hiraku.swordeffect = new GameObject("swordeffect");
		hiraku.aireffect1 = new GameObject("aireffect1");
		hiraku.aireffect2 = new GameObject("aireffect2");
		hiraku.aireffect3 = new GameObject("aireffect3");
		hiraku.aireffect4 = new GameObject("aireffect4");
		// These are prefabs tagged SwordAtk. The tests find their copies as swordcolisor1(Clone)
		// and swordcolisor2(Clone).
		hiraku.swordcolisor = Body("swordcolisor", "SwordAtk", false);
		hiraku.swordcolisor1 = Body("swordcolisor1", "SwordAtk", false);
		hiraku.swordcolisor2 = Body("swordcolisor2", "SwordAtk", false);
		// One explosion and one sound are shared by both fireballs.
		GameObject explosion = Effect("boxExplode");
		AudioSource spike = Sound("hitSpike");
		hiraku.BigHandcolisor = Fireball("BigHandcolisor", explosion, spike);
		hiraku.TrowSwordcolisor = Fireball("TrowSwordcolisor", explosion, spike);
		hiraku.StarEffect = Effect("StarEffect");
		hiraku.ShadowScreen = Effect("ShadowScreen");
		hiraku.sworderotffect = Effect("sworderotffect");
		hiraku.hit = Sound("hit");
		hiraku.Slash = Sound("Slash");
		hiraku.aa = 1;
		hiraku.aaa = 1;
		hiraku.aaaa = 1;
		hiraku.aaaaa = 0.5f;
		hiraku.swordRecharge = 10;

		SpawnPlayerSelkecionado spawner = new GameObject("SpawnPlayer").AddComponent<SpawnPlayerSelkecionado>();
		spawner.Player1 = robo;
		spawner.Player2 = player2;
		GameObject shadow = new GameObject("Shadow");
		shadow.transform.position = new Vector3(0, -100, 0);
		shadow.AddComponent<ParentiadorSemY>();

		spanwPointTime waves = new GameObject("spanwPointTime").AddComponent<spanwPointTime>();
		// There are three spawn points at y = -200: i = 0, 1 and 2 give x = -100, 0 and 100.
		waves.spawnPoints = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			waves.spawnPoints[i] = new GameObject("SpawnPoint").transform;
			waves.spawnPoints[i].position = new Vector3(100 * i - 100, -200, 0);
		}
		waves.Mira = new GameObject("Mira").transform;
		waves.spawn2 = true;
		GameObject points = Effect("points");
		Cube cube = Body("Cube", "Enemy", false).AddComponent<Cube>();
		cube.points = points;
		CubeMetal metal = Body("CubeMetal", "CubeMetal", false).AddComponent<CubeMetal>();
		metal.metal = true;
		metal.points = points;
		GameObject cloud = Body("Cloud", "Cloud", false);
		cloud.AddComponent<Cloud>();
		GameObject blade = Pickup("NovaLaminaC");
		// The three lists share the same Cube and blade prefabs, and each ends with its own star.
		// Only the first two hold the Cloud, only the last two CubeMetal, and only the third a
		// SpikeBall.
		waves.enemyPrefabs = new GameObject[] { cube.gameObject, cloud, blade, Pickup("StarRed") };
		waves.enemyPrefabs2 = new GameObject[] { cube.gameObject, metal.gameObject, cloud, blade, Pickup("StarBlue") };
		waves.enemyPrefabs3 = new GameObject[] { cube.gameObject, metal.gameObject, Body("SpikeBall", "SpikeBall", false), blade, Pickup("StarYellow") };

		// ENGINECano sits at (300, 50, 0) with cooldown 2. Its one Cano prefab carries canomove.
		ENGINECano canos = new GameObject("ENGINECano").AddComponent<ENGINECano>();
		canos.transform.position = new Vector3(300, 50, 0);
		canos.cooldown = 2;
		canos.Canos = new GameObject[] { Body("Cano", "Untagged", false) };
		canos.Canos[0].AddComponent<canomove>();
		// These two pass false for prefab, so they stand in the scene from the start.
		// PontosColisor is the only trigger among the bodies built outside Pickup.
		Body("PontosColisor", "PontosColisor", true, false);
		Body("Destructor", "Untagged", false, false).AddComponent<Destructor>();
	}

	// The three link buttons, in the menu and in the game, where a pause stops the time.
	static void Social()
	{
		Button("botaoyou", 0.1f, 0.1f, 0.08f);
		Button("botaoFace", 0.2f, 0.1f, 0.08f);
		Button("botaoTwit", 0.3f, 0.1f, 0.08f);
		new GameObject("Socialbutoes").AddComponent<Socialbutoes>();
	}

	// position and localScale are fractions of the screen.
	static GUITexture Button(string name, float x, float y, float size)
	{
		// On the 800 by 480 screen, Button("Play", 0.5f, 0.5f, 0.2f) is centred at (400, 240), and
		// GUITexture.HitTest accepts x from 320 to 480 and y from 192 to 288.
		GameObject button = new GameObject(name);
		button.transform.position = new Vector3(x, y, 0);
		button.transform.localScale = new Vector3(size, size, 1);
		return button.AddComponent<GUITexture>();
	}

	static AudioSource Sound(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	// What touches others, a prefab unless it stands in the scene.
	static GameObject Body(string name, string tag, bool trigger, bool prefab = true)
	{
		GameObject body = new GameObject(name, prefab);
		body.tag = tag;
		// Host.Frame moves a body with a Rigidbody by its velocity each frame. Host.Contact reads
		// the Collider's isTrigger to choose between OnTriggerEnter and OnCollisionEnter.
		body.AddComponent<Rigidbody>();
		body.AddComponent<Collider>().isTrigger = trigger;
		return body;
	}

	static GameObject Pickup(string name)
	{
		// Pickups are triggers, so a contact with one sends OnTriggerEnter to both sides.
		GameObject pickup = Body(name, "Untagged", true);
		pickup.AddComponent<NovaLamina>();
		return pickup;
	}

	static GameObject Effect(string name)
	{
		GameObject effect = new GameObject(name, true);
		effect.AddComponent<DESTROYobjectsTime>().tempopradestruir = 1;
		return effect;
	}

	static GameObject Fireball(string name, GameObject explosion, AudioSource spike)
	{
		// A fireball is not a trigger, so a contact with a non-trigger body sends
		// OnCollisionEnter.
		GameObject fireball = Body(name, "Untagged", false);
		FireBallcollider script = fireball.AddComponent<FireBallcollider>();
		script.boxExplode = explosion;
		script.hitSpike = spike;
		return fireball;
	}
}
