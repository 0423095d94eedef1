/*
 * Exercises the menu, sound, language and reset scripts as a player would: a script is added to a
 * bare GameObject, clicked through Player.Click, and the result is read back from the loaded scene
 * name, PlayerPrefs, AudioListener.pause or TextMesh text. Inicio stands for a launch; it loads
 * the title scene, adds EstadoJuego and keeps the static instance it exposes. Calling Inicio again
 * after Juego.NuevoInicio shows what survives a restart. Abre reloads the Menu scene before each
 * click, so every button starts from the same scene.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Menus, sound, languages and reset, used as a player clicks them.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// Points at the instance Inicio read from the static; after NuevoInicio it is stale until
	/// Inicio runs again.
	/// </summary>
	EstadoJuego estado;

	public MenuTests()
	{
		Juego.PrimerInicio();
		Inicio();
	}

	/// <summary>
	/// The title scene of a start: EstadoJuego comes in with it and loads what was saved.
	/// </summary>
	void Inicio()
	{
		Application.LoadLevel("TitleScene");
		new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
		Juego.Esperar(0.02f);
		estado = EstadoJuego.estadoJuego;
	}

	/// <summary>
	/// The AudioSource is added before the script, so it is already on the object when the script
	/// starts.
	/// </summary>
	static GameObject Boton<T>() where T : MonoBehaviour, new()
	{
		GameObject boton = new GameObject(typeof(T).Name);
		boton.AddComponent<AudioSource>();
		boton.AddComponent<T>();
		return boton;
	}

	/// <summary>
	/// Clicks a new button of the kind given and tells the scene that opens.
	/// </summary>
	static string Abre<T>() where T : MonoBehaviour, new()
	{
		Application.LoadLevel("Menu");
		Player.Click(Boton<T>());
		Juego.Esperar(0.02f);
		// The name is read after a short wait, giving a scene switch requested by the click time
		// to happen.
		return Application.loadedLevelName;
	}

	static TextMesh Etiqueta(string nombre)
	{
		return new GameObject(nombre).AddComponent<TextMesh>();
	}

	[Fact]
	public void EachMenuButtonOpensItsScene()
	{
		Assert.Equal("Config", Abre<BotonConfi>());
		Assert.Equal("info", Abre<BotonInfo>());
		Assert.Equal("Horizontal", Abre<BotonTienda>());
		Assert.Equal("TitleScene", Abre<BotonAtrasConfi>());
		Assert.Equal("Config", Abre<BotonAtrasInfo>());
		Assert.Equal("Config", Abre<botonAtrasIdiomas>());
		Assert.Equal("Idiomas", Abre<botonIrIdiomas>());
		Assert.Equal("TitleScene", Abre<BotonInicio>());
		Assert.Equal("ayuda1", Abre<BotonComoJugar>());
		Assert.Equal("ayuda1", Abre<botonIRAyuda1>());
		Assert.Equal("ayuda2", Abre<botonAyuda1>());
		Assert.Equal("ayuda3", Abre<botonAyuda2>());
		Assert.Equal("ayuda4", Abre<botonAyuda3>());
		Assert.Equal("ayuda5", Abre<botonAyuda4>());
		Assert.Equal("MainScene", Abre<botonAyuda5>());
		// Escena.Salida captures console output; these two buttons are expected to print an
		// OpenURL line instead of switching scene.
		Assert.Contains("OpenURL: http://www.studio-games.example/", Escena.Salida(() => Abre<BotonIraWEB>()));
		Assert.Contains("OpenURL: http://www.studio-games.example/", Escena.Salida(() => Abre<BotonPoliticasPrivacidad>()));

		// Calling LoadScene with "Horizontal" directly is expected to land on TitleScene, not on
		// the scene named.
		Application.LoadLevel("Menu");
		new GameObject("UIButtonScene").AddComponent<UIButtonScene>().LoadScene("Horizontal");
		Assert.Equal("TitleScene", Application.loadedLevelName);
	}

	[Fact]
	public void JugarOpensTheTutorialTheFirstTimeAndMainSceneAfter()
	{
		Assert.Equal("ayuda1", Abre<BotonJugar>());
		// The first click stores jugarPrimeraVez as 1, which is why the second click, and a click
		// after a restart, skip the tutorial.
		Assert.Equal(1, PlayerPrefs.GetInt("jugarPrimeraVez", 0));
		Assert.Equal("MainScene", Abre<BotonJugar>());
		Juego.NuevoInicio();
		Inicio();
		Assert.Equal("MainScene", Abre<BotonJugar>());

		Application.LoadLevel("TitleScene");
		new GameObject("Jugar").AddComponent<Jugar>();
		// In Unity screen coordinates y runs up from the bottom, so y 1920 - 85 is 85 pixels below
		// the top of a 1920-high screen; a press and release at x 100 is expected to do nothing,
		// while the same at x 30 opens MainScene.
		Juego.Pulsar(new Vector2(100, 1920 - 85));
		Juego.Soltar(new Vector2(100, 1920 - 85));
		Assert.Equal("TitleScene", Application.loadedLevelName);
		Juego.Pulsar(new Vector2(30, 1920 - 85));
		Juego.Soltar(new Vector2(30, 1920 - 85));
		Assert.Equal("MainScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheSplashOpensTheTitleAfterFiveSeconds()
	{
		Application.LoadLevel("Splash");
		new GameObject("SplashScreen").AddComponent<SplashScreen>();
		// 4.9 then 0.2 brackets the five-second mark.
		Juego.Esperar(4.9f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Juego.Esperar(0.2f);
		Assert.Equal("TitleScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheSpeakerTogglesTheSoundItsIconAndTheSavedSetting()
	{
		GameObject altavoz = Boton<SilenciarSonidos>();
		GameObject apagado = altavoz.GetComponent<SilenciarSonidos>().altavozOFF = new GameObject("AltavozOFF");
		Player.Click(altavoz);
		Assert.True(AudioListener.pause);
		Assert.True(apagado.activeSelf);
		// The default 1 is the opposite of the expected 0, so this fails if the key was never
		// written; the later check uses the reverse pair.
		Assert.Equal(0, PlayerPrefs.GetInt("sonidos", 1));

		// NuevoInicio clears the pause; it returns only when Inicio's EstadoJuego reads the saved
		// setting, after which ControlIconoSonidos turns the hidden icon on.
		Juego.NuevoInicio();
		Assert.False(AudioListener.pause);
		Inicio();
		Assert.True(AudioListener.pause);
		GameObject icono = new GameObject("AltavozOFF");
		icono.SetActive(false);
		new GameObject("ControlIconoSonidos").AddComponent<ControlIconoSonidos>().altavozOFF = icono;
		Juego.Esperar(0.02f);
		Assert.True(icono.activeSelf);

		altavoz = Boton<SilenciarSonidos>();
		altavoz.GetComponent<SilenciarSonidos>().altavozOFF = icono;
		Player.Click(altavoz);
		Juego.Esperar(0.02f);
		Assert.False(AudioListener.pause);
		Assert.False(icono.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("sonidos", 0));
	}

	[Fact]
	public void ALanguageButtonSwitchesEveryLabelAndReloadsConfig()
	{
		TextMesh empezar = new GameObject("Empezar").AddComponent<TextMesh>();
		empezar.gameObject.AddComponent<Empezar>();
		Juego.Esperar(0.02f);
		// Before any language button is clicked, the label shows the English text.
		Assert.Equal("Touch to start", empezar.text);

		string[][] esperado =
		{
			new[] { "ES", "Sonido", "Sí", "Puntos", "Récord", "Desliza hacia arriba: cohete" },
			new[] { "FR", "Son", "Oui", "Points", "Meilleur", "Glissez vers le haut : fusée" },
			new[] { "PT", "Som", "Sim", "Pontos", "Recorde", "Deslize para cima: foguete" },
			new[] { "EN", "Sound", "Yes", "Score", "Best", "Swipe up: rocket" },
		};
		foreach (string[] idioma in esperado)
		{
			GameObject boton = idioma[0] == "ES" ? Boton<CambiarIdiomaESPANOL>() : idioma[0] == "FR" ? Boton<CambiarIdiomaFRANCES>()
				: idioma[0] == "PT" ? Boton<CambiarIdiomaPORTUGUES>() : Boton<CambiarIdiomaINGLES>();
			Player.Click(boton);
			Juego.Esperar(0.02f);
			Assert.Equal("Config", Application.loadedLevelName);
			// The button object is expected to be destroyed by its own click, which Unity's
			// overloaded == reports as null.
			Assert.True(boton == null);

			// The label holders are rebuilt after every switch, so each pass checks that the
			// translator scripts read the language just chosen.
			TraducirEscenaConfig config = new GameObject("Config").AddComponent<TraducirEscenaConfig>();
			config.Mute = new GameObject("Mute");
			config.HowPlay = new GameObject("HowPlay");
			config.Restore = new GameObject("Restore");
			config.Credits = new GameObject("Credits");
			config.Idiomas = new GameObject("Idiomas");
			foreach (GameObject etiqueta in new[] { config.Mute, config.HowPlay, config.Restore, config.Credits, config.Idiomas })
			{
				etiqueta.AddComponent<TextMesh>();
			}
			TraducirEscenaRestore restore = new GameObject("Restore").AddComponent<TraducirEscenaRestore>();
			restore.Si = Etiqueta("Si").gameObject;
			restore.No = Etiqueta("No").gameObject;
			restore.Restore = Etiqueta("Restore").gameObject;
			TraducirPuntos puntos = new GameObject("Puntos").AddComponent<TraducirPuntos>();
			puntos.Score = Etiqueta("Score").gameObject;
			puntos.Best = Etiqueta("Best").gameObject;
			TraducirAyuda5 ayuda = new GameObject("Ayuda5").AddComponent<TraducirAyuda5>();
			ayuda.SwypeUp = Etiqueta("SwypeUp").gameObject;
			Juego.Esperar(0.02f);
			Assert.Equal(idioma[1], config.Mute.GetComponent<TextMesh>().text);
			Assert.Equal(idioma[2], restore.Si.GetComponent<TextMesh>().text);
			Assert.Equal(idioma[3], puntos.Score.GetComponent<TextMesh>().text);
			Assert.Equal(idioma[4], puntos.Best.GetComponent<TextMesh>().text);
			Assert.Equal(idioma[5], ayuda.SwypeUp.GetComponent<TextMesh>().text);
		}

		// French is picked last and still answers after NuevoInicio, so the choice is saved and
		// not only held in memory.
		Player.Click(Boton<CambiarIdiomaFRANCES>());
		Juego.NuevoInicio();
		Assert.Equal("Touchez pour commencer", Language.Get("GAME_BEGIN"));
	}

	[Fact]
	public void EveryLanguageFileHoldsEveryKeyTheLabelsAskFor()
	{
		string[] claves = { "GAME_BEGIN", "AYUDA_1I", "AYUDA_1D", "AYUDA_2", "AYUDA_3", "AYUDA_4", "AYUDA_5", "GAME_MUTE", "GAME_HOW",
			"GAME_RESTORE", "GAME_CREDITS", "GAME_IDIOMA", "GAME_SI", "GAME_NO", "SCORE", "BEST" };
		foreach (string idioma in new[] { "ES", "EN", "FR", "PT" })
		{
			Language.SwitchLanguage(idioma);
			foreach (string clave in claves)
			{
				// A lookup that returns its own key counts as a missing entry.
				Assert.NotEqual(clave, Language.Get(clave));
			}
		}
	}

	[Fact]
	public void YesResetsProgressButKeepsTheBestAndNoChangesNothing()
	{
		estado.puntuacionMaxima = 5000;
		estado.checkPoints = 5000;
		estado.cohetes = 2;
		estado.inmortalidades = 0;
		estado.jugarPrimeraVez = 1;
		estado.crearEnemigos = 0;
		// Saved first, so the restart below reads these values unless the reset overwrote them.
		estado.Guardar();
		GameObject camaraReset = new GameObject("CamaraRESET");
		camaraReset.SetActive(false);
		GameObject activar = Boton<BotonActivarReset>();
		activar.GetComponent<BotonActivarReset>().camaraRESET = camaraReset;
		Player.Click(activar);
		Assert.True(camaraReset.activeSelf);

		// NO goes back to Config and leaves every field as set above.
		Assert.Equal("Config", Abre<BotonNOReset>());
		Assert.Equal(new[] { 5000, 5000, 2, 0, 1 }, new[] { (int)estado.puntuacionMaxima, (int)estado.checkPoints, estado.cohetes, estado.inmortalidades, estado.jugarPrimeraVez });

		Assert.Equal("Config", Abre<BotonReset>());
		Juego.NuevoInicio();
		Inicio();
		// After yes and a restart, only the best of 5000 is kept: checkPoints goes to 0, cohetes,
		// inmortalidades and reducciones to 10, jugarPrimeraVez to 0, crearEnemigos and
		// siguienteObstaculo to 1, and crearCheckPoint to 0.
		Assert.Equal(new[] { 5000, 0, 10, 10, 10, 0, 1, 1, 0 }, new[] { (int)estado.puntuacionMaxima, (int)estado.checkPoints, estado.cohetes,
			estado.inmortalidades, estado.reducciones, estado.jugarPrimeraVez, estado.crearEnemigos, estado.siguienteObstaculo, estado.crearCheckPoint });
	}
}
