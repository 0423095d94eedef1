/*
 * Checks the leaderboard reporting, the rewarded-ad button and its cooldown, the ad controller
 * singleton, and the shop UI by watching log output captured by Escena.Salida and the state of the
 * scene objects. Each test starts from Juego.PrimerInicio. Buttons are built by Boton<T> and
 * pressed with Player.Click. The ad cooldown is an absolute UtcNow time stored in PlayerPrefs, so
 * it outlives Juego.NuevoInicio and ends in real time rather than in simulated frames.
 */
using System.Threading;
using GooglePlayGames;
using SIS;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The leaderboard, the rewarded ad and the shop, through the service stand-ins.
/// </summary>
public class ServiciosTests
{
	public ServiciosTests()
	{
		Juego.PrimerInicio();
	}

	/// <summary>
	/// The AudioSource and SpriteRenderer are added before T. The ad tests read
	/// SpriteRenderer.enabled to tell whether a button is shown.
	/// </summary>
	static GameObject Boton<T>() where T : MonoBehaviour, new()
	{
		GameObject boton = new GameObject(typeof(T).Name);
		boton.AddComponent<AudioSource>();
		boton.AddComponent<SpriteRenderer>();
		boton.AddComponent<T>();
		return boton;
	}

	/// <summary>
	/// Plays one run until a mine under the player ends it, and returns the distance travelled.
	/// </summary>
	static float Partida()
	{
		Partida partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Juego.Tocar();
		Juego.Esperar(1);
		Juego.Crear(Juego.Cosa("Mina", "mina"), partida.personaje.transform.position);
		Juego.EsperarHasta(() => partida.personaje == null);
		return partida.personaje.distanciaRecorrida;
	}

	[Fact]
	public void ANewBestIsReportedAndTheRankingButtonOpensItsBoard()
	{
		float distancia = 0;
		// A run that beats the stored best reports its distance as an int. The ranking button then
		// shows that best.
		string salida = Escena.Salida(() => distancia = Partida());
		Assert.Contains("Play Games: " + (int)distancia + " reported to LEADERBOARD_ID_PLACEHOLDER", salida);
		Assert.Contains("Leaderboard LEADERBOARD_ID_PLACEHOLDER: best " + (int)distancia, Escena.Salida(() => Player.Click(Boton<BotonRanking>())));

		// With the best at 100000 a short run beats nothing, so nothing is reported.
		EstadoJuego.estadoJuego.puntuacionMaxima = 100000;
		Assert.DoesNotContain("reported", Escena.Salida(() => Partida()));
	}

	[Fact]
	public void SignedOutTheRankingButtonSignsInAndOpensTheBoardOnTheNextTap()
	{
		PlayGamesPlatform.Activate();
		GameObject ranking = Boton<BotonRanking>();
		// The first tap while signed out prints nothing but signs in. The second tap opens the
		// empty board.
		Assert.Equal("", Escena.Salida(() => Player.Click(ranking)));
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("Leaderboard LEADERBOARD_ID_PLACEHOLDER: no scores", Escena.Salida(() => Player.Click(ranking)));
	}

	/// <summary>
	/// The reward button with its timer and its "no ad" sign, as the scene sets them.
	/// </summary>
	static botonVerAnuncios Anuncio(float espera)
	{
		botonVerAnuncios boton = Boton<botonVerAnuncios>().GetComponent<botonVerAnuncios>();
		boton.zoneID = "rewardedVideo";
		boton.rewardCooldown = espera;
		boton.timer = new GameObject("Timer");
		boton.timer.AddComponent<TextMesh>();
		boton.noAnuncio = new GameObject("NoAnuncio");
		// The wait lets the button's start-up code read the cooldown and set its sprite, timer and
		// sign.
		Juego.Esperar(0.02f);
		return boton;
	}

	[Fact]
	public void AWatchedAdStartsASavedCooldownThatHidesTheButtonUntilItEnds()
	{
		botonVerAnuncios boton = Anuncio(120);
		Assert.True(boton.GetComponent<SpriteRenderer>().enabled);
		Assert.False(boton.timer.activeSelf || boton.noAnuncio.activeSelf);
		Assert.Contains("Ad shown in zone 'rewardedVideo'", Escena.Salida(() => Player.Click(boton.gameObject)));
		Juego.Esperar(0.02f);
		Assert.False(boton.GetComponent<SpriteRenderer>().enabled);
		Assert.True(boton.timer.activeSelf && boton.noAnuncio.activeSelf);
		// With a 120 s cooldown the timer reads 1:59 right after the ad and 1:58 a second later. A
		// tap during the cooldown shows no ad.
		Assert.Equal("1:59", boton.timer.GetComponent<TextMesh>().text);
		Juego.Esperar(1);
		Assert.Equal("1:58", boton.timer.GetComponent<TextMesh>().text);
		Assert.Equal("", Escena.Salida(() => Player.Click(boton.gameObject)));
		Assert.True(PlayerPrefs.HasKey("RewardCooldownTime"));

		// After a restart the saved cooldown still hides the button. A time set 30 s ahead shows
		// as "0:2x".
		Juego.NuevoInicio();
		boton = Anuncio(120);
		Assert.False(boton.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal("", Escena.Salida(() => Player.Click(boton.gameObject)));

		botonVerAnuncios.SetRewardCooldownTime(System.DateTime.UtcNow.AddSeconds(30));
		Juego.NuevoInicio();
		Assert.StartsWith("0:2", Anuncio(120).timer.GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TheButtonIsBackWhenTheCooldownEndsAndOnlyAnAdWatchedToTheEndStartsOne()
	{
		botonVerAnuncios boton = Anuncio(1);
		// A skipped ad starts no cooldown. A finished one hides the button for 1 s, and
		// Thread.Sleep lets that second pass in real time.
		Advertisement.viewerResult = ShowResult.Skipped;
		Player.Click(boton.gameObject);
		Juego.Esperar(0.02f);
		Assert.True(boton.GetComponent<SpriteRenderer>().enabled);

		Advertisement.viewerResult = ShowResult.Finished;
		Player.Click(boton.gameObject);
		Juego.Esperar(0.02f);
		Assert.False(boton.GetComponent<SpriteRenderer>().enabled);
		Thread.Sleep(1100);
		Juego.Esperar(0.02f);
		Assert.True(boton.GetComponent<SpriteRenderer>().enabled);
		Assert.False(boton.timer.activeSelf);
	}

	[Fact]
	public void OneAdControllerLivesAcrossScenesAndClearsTheCooldownInADevelopmentBuild()
	{
		// A cooldown 120 s ahead is cleared as soon as the controller is created. After a scene
		// load the first controller survives and a second one is destroyed.
		botonVerAnuncios.SetRewardCooldownTime(System.DateTime.UtcNow.AddSeconds(120));
		ControlarAnuncios controlar = ControlarAnuncios.Instance;
		Juego.Esperar(0.02f);
		Assert.True(System.DateTime.UtcNow >= botonVerAnuncios.GetRewardCooldownTime());
		Application.LoadLevel("Horizontal");
		ControlarAnuncios otro = new GameObject("Otro").AddComponent<ControlarAnuncios>();
		Juego.Esperar(0.02f);
		Assert.True(controlar != null);
		Assert.True(otro == null);
		Assert.Same(controlar, ControlarAnuncios.GetInstance());

		Juego.NuevoInicio();
		// Builds a scene prefab whose child carries the controller, so PideAnuncios asks for
		// Instance before that controller's Awake has run. It must still get the single instance.
		GameObject escena = Player.Prefab("Escena");
		escena.AddComponent<PideAnuncios>();
		GameObject hijo = Player.Prefab("ControlarAnuncios");
		hijo.transform.SetParent(escena.transform);
		hijo.AddComponent<ControlarAnuncios>();
		PideAnuncios pide = Juego.Crear(escena, Vector3.zero).GetComponent<PideAnuncios>();
		Juego.Esperar(0.02f);
		Assert.True(pide.controlar != null);
		Assert.Same(pide.controlar, ControlarAnuncios.GetInstance());
	}

	/// <summary>
	/// A script of the scene that asks for the ad controller in its Awake, before the controller's
	/// own Awake has run.
	/// </summary>
	public class PideAnuncios : MonoBehaviour
	{
		public ControlarAnuncios controlar;

		void Awake()
		{
			controlar = ControlarAnuncios.Instance;
		}
	}

	/// <summary>
	/// The shop's funds label for coins, with the stored funds given.
	/// </summary>
	static Text Fondos(int guardados, bool conDBManager)
	{
		// The funds are stored first, and the label is kept inactive while UpdateFunds is
		// configured. Its start-up code then runs only once label and currency are set.
		PlayerPrefs.SetInt("funds_coins", guardados);
		if (conDBManager)
		{
			new GameObject("DBManager").AddComponent<DBManager>();
		}
		GameObject etiqueta = new GameObject("Fondos");
		etiqueta.SetActive(false);
		Text texto = etiqueta.AddComponent<Text>();
		texto.text = "-";
		UpdateFunds fondos = etiqueta.AddComponent<UpdateFunds>();
		fondos.label = texto;
		fondos.currency = "coins";
		etiqueta.SetActive(true);
		return texto;
	}

	[Fact]
	public void TheFundsLabelCountsToTheNewValueAfterADataChangeAndAPurchase()
	{
		Text texto = Fondos(250, true);
		Assert.Equal("250", texto.text);
		// Adding 100 to 250 makes the label count up over about 2 s: it reads 295–300 after 1 s
		// and 350 after 2.1 s. A purchase of 500 then counts on to 850.
		DBManager.IncreaseFunds("coins", 100);
		Juego.Esperar(1);
		Assert.InRange(int.Parse(texto.text), 295, 300);
		Juego.Esperar(1.1f);
		Assert.Equal("350", texto.text);

		IAPManager.CompletePurchase("coins_pack", "coins", 500);
		Juego.Esperar(1);
		Assert.InRange(int.Parse(texto.text), 595, 600);
		Juego.Esperar(1.1f);
		Assert.Equal("850", texto.text);
	}

	[Fact]
	public void WithoutADBManagerTheFundsLabelIsLeftAsItIs()
	{
		Text texto = Fondos(250, false);
		Juego.Esperar(0.1f);
		Assert.Equal("-", texto.text);
	}

	[Fact]
	public void TheShopPanelFitsItsChildrenScrollsWithinItsRangeAndTheSpinnerTurns()
	{
		GameObject panel = new GameObject("Panel");
		panel.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 100);
		GridLayoutGroup grid = panel.AddComponent<GridLayoutGroup>();
		grid.enabled = false;
		grid.startAxis = GridLayoutGroup.Axis.Vertical;
		grid.spacing = new Vector2(0, 10);
		grid.padding.top = grid.padding.bottom = 5;
		// Three 280x50 items stacked with 10 spacing and 5 padding top and bottom give a height of
		// 3·50 + 2·10 + 5 + 5 = 180. The cells stretch to the panel's 300 width.
		for (int i = 0; i < 3; i++)
		{
			Juego.Hijo(panel, "Item" + i).AddComponent<RectTransform>().sizeDelta = new Vector2(280, 50);
		}
		panel.AddComponent<UIPanelStretch>();
		panel.AddComponent<scrollTienda>();
		SIS.Spin spin = new GameObject("Spin").AddComponent<SIS.Spin>();
		Juego.Esperar(0.02f);
		Assert.Equal(new Vector2(300, 50), grid.cellSize);
		Assert.Equal(new Vector2(300, 180), panel.GetComponent<RectTransform>().sizeDelta);
		Assert.True(grid.enabled);

		// One drag moves the panel to y = -15. Three more stop at -40, and a large drag the other
		// way stops at 0, so the position stays within -40..0.
		Player.Frame(Juego.Frame, Juego.Toque(TouchPhase.Moved, Juego.Centro, new Vector2(0, 1500)));
		Assert.Equal(-15, panel.transform.position.y, 3);
		for (int i = 0; i < 3; i++)
		{
			Player.Frame(Juego.Frame, Juego.Toque(TouchPhase.Moved, Juego.Centro, new Vector2(0, 1500)));
		}
		Assert.Equal(-40, panel.transform.position.y);
		Player.Frame(Juego.Frame, Juego.Toque(TouchPhase.Moved, Juego.Centro, new Vector2(0, -9000)));
		Assert.Equal(0, panel.transform.position.y);
		Assert.Equal(-36 * 6 * Juego.Frame, spin.transform.localEulerAngles.z, 2);
	}
}
