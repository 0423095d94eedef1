/*
 * Checks saved progress, a run's fall, the score and its cap, the camera fit and death, all in a
 * run built by Juego.CrearPartida. Caer yields a run that is already falling. Morir drops a tagged
 * hazard one unit under the player and waits until the player object is destroyed, so death checks
 * start right after the hit. Cerca lets float arrays be compared within 0.001.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Progress kept, a run, death and game over.
/// </summary>
public class PartidaTests
{
	/// <summary>
	/// Start, a new run, a short pause, then a touch: the state every falling test begins from.
	/// </summary>
	static Partida Caer()
	{
		Juego.PrimerInicio();
		Partida partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Juego.Tocar();
		return partida;
	}

	static void Morir(Partida partida, string tag)
	{
		Juego.Crear(Juego.Cosa("Peligro", tag), partida.personaje.transform.position + new Vector3(0, -1, 0));
		Juego.EsperarHasta(() => partida.personaje == null);
	}

	[Fact]
	public void ProgressStartsAtTenOfEachAndIsLoadedAgainAtANewStart()
	{
		Juego.PrimerInicio();
		EstadoJuego estado = new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
		Juego.Esperar(0.02f);
		Assert.Equal(new[] { 10, 10, 10, 1, 0 }, new[] { estado.inmortalidades, estado.reducciones, estado.cohetes, estado.sonidos, (int)estado.puntuacionMaxima });

		Application.LoadLevel("Config");
		EstadoJuego otro = new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
		Juego.Esperar(0.02f);
		// A second EstadoJuego in another scene is expected to be destroyed, leaving the first as
		// the static instance.
		Assert.True(otro == null);
		Assert.Same(estado, EstadoJuego.estadoJuego);

		estado.inmortalidades = 0;
		estado.cohetes = 4;
		estado.puntuacionMaxima = 4321;
		estado.checkPoints = 5000;
		estado.Guardar();
		Juego.NuevoInicio();
		estado = new GameObject("EstadoJuego").AddComponent<EstadoJuego>();
		Juego.Esperar(0.02f);
		// reducciones was never changed, so it comes back at its default 10.
		Assert.Equal(new[] { 0, 10, 4, 4321, 5000 }, new[] { estado.inmortalidades, estado.reducciones, estado.cohetes, (int)estado.puntuacionMaxima, (int)estado.checkPoints });
	}

	[Fact]
	public void ATouchStartsTheFallThatTheCameraScoreAndTiltFollow()
	{
		Juego.PrimerInicio();
		Partida partida = Juego.CrearPartida();
		GeneraOvnis generaOvnis = new GameObject("GeneraOvnis").AddComponent<GeneraOvnis>();
		generaOvnis.ovni = Player.Prefab("Ovni");
		GameObject final = new GameObject("FondoFinal");
		final.AddComponent<MeshRenderer>();
		final.AddComponent<ScrollFINAL>().velocidad = 0.1f;
		Juego.Esperar(1);
		Assert.NotEqual(0, final.GetComponent<MeshRenderer>().material.mainTextureOffset.y);
		// Before the touch only the FondoFinal scroller moves; the run's own background stays
		// still.
		Assert.Equal(0, partida.fondo.material.mainTextureOffset.y);
		Assert.Equal("0", partida.puntuacion.text);
		Assert.Equal("Touch to start", partida.empezar.GetComponent<TextMesh>().text);

		Juego.Tocar();
		Assert.True(partida.empezar == null);
		Assert.Equal(-1.2f, partida.personaje.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal(-2.2f, partida.camara.GetComponent<Rigidbody2D>().velocity.y);
		Juego.Esperar(3);
		Assert.InRange(partida.personaje.distanciaRecorrida, 170, 180);
		// The score text is the distance rounded to a whole number by the "0" format.
		Assert.Equal(partida.personaje.distanciaRecorrida.ToString("0"), partida.puntuacion.text);
		Assert.NotEqual(0, partida.fondo.material.mainTextureOffset.y);
		Assert.Equal(partida.camara.transform.position.y, partida.fondo.transform.position.y, 3);
		Assert.True(partida.camara.transform.position.y < -6);
		Assert.NotNull(GameObject.Find("Ovni(Clone)"));

		Player.Tilt(new Vector3(1, 0, 0));
		Juego.Esperar(0.5f);
		// A full tilt to the right puts the player at the world x of the viewport's right edge;
		// the z of 10 gives ViewportToWorldPoint a depth in front of the camera.
		Assert.Equal(partida.camara.ViewportToWorldPoint(new Vector3(1, 0, 10)).x, partida.personaje.transform.position.x, 3);

		// Holding the touch turns the collider off and speeds the fall past -4; releasing restores
		// both and the -1.2 fall.
		Juego.Pulsar(Juego.Centro);
		Juego.Mantener(0.5f, Juego.Centro);
		Assert.False(partida.personaje.GetComponent<Collider2D>().enabled);
		Assert.True(partida.personaje.GetComponent<Rigidbody2D>().velocity.y < -4);
		Juego.Soltar(Juego.Centro);
		Assert.True(partida.personaje.GetComponent<Collider2D>().enabled);
		Assert.Equal(-1.2f, partida.personaje.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void TheScoreStopsAtTheCapOf120000()
	{
		Juego.PrimerInicio();
		// Half a unit below the cap, so one second of fall reaches it; distance and text are then
		// expected to stop at exactly 120000.
		PlayerPrefs.SetFloat("checkPoints", 119999.5f);
		Partida partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Juego.Tocar();
		Juego.Esperar(1);
		Assert.Equal(120000, partida.personaje.distanciaRecorrida);
		Assert.Equal("120000", partida.puntuacion.text);
		Assert.Equal(-2.2f, partida.personaje.velocidad);
	}

	[Fact]
	public void TheViewKeeps9By16OnTallAndWideScreens()
	{
		Juego.PrimerInicio();
		Screen.SetResolution(1080, 2340, true);
		Camera alta = new GameObject("Alta").AddComponent<Camera>();
		alta.gameObject.AddComponent<PantallaPillarScren>();
		Juego.Esperar(0.02f);
		Screen.SetResolution(1440, 1920, true);
		Camera ancha = new GameObject("Ancha").AddComponent<Camera>();
		ancha.gameObject.AddComponent<PantallaPillarScren>();
		Juego.Esperar(0.02f);

		// The expected values follow from a 9:16 frame: on 1080x2340 the full width needs 1080 *
		// 16 / 9 = 1920 rows, so height is 1920 / 2340 ≈ 0.8205 and y is (1 - 0.8205) / 2 ≈
		// 0.0897; on 1440x1920 the full height allows 1920 * 9 / 16 = 1080 columns, so width is
		// 0.75 and x is 0.125.
		Assert.Equal(new[] { 0, 1, 0.0897f, 0.8205f }, new[] { alta.rect.x, alta.rect.width, alta.rect.y, alta.rect.height }, new Cerca());
		Assert.Equal(new[] { 0.125f, 0.75f, 0, 1 }, new[] { ancha.rect.x, ancha.rect.width, ancha.rect.y, ancha.rect.height }, new Cerca());
	}

	[Fact]
	public void AnUnshieldedHitKillsKeepsTheBestAndShowsTheGameOverPanelLater()
	{
		Partida partida = Caer();
		GenerarInmortal generarInmortal = new GameObject("GenerarInmortal").AddComponent<GenerarInmortal>();
		Juego.Esperar(2);
		Morir(partida, "ovni");
		float distancia = partida.personaje.distanciaRecorrida;
		Assert.Equal(distancia, EstadoJuego.estadoJuego.puntuacionMaxima);
		Assert.Equal(distancia, PlayerPrefs.GetFloat("puntuacionMaxima", 0));
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.NotNull(GameObject.Find("explosionMeteorito(Clone)"));
		Assert.True(generarInmortal == null);

		// 1.7 then 0.2 brackets the moment the game-over panel appears.
		Juego.Esperar(1.7f);
		Assert.False(partida.gameOver.activeSelf);
		Juego.Esperar(0.2f);
		Assert.True(partida.gameOver.activeSelf);
		Assert.Equal(distancia.ToString("0"), partida.total.text);
		Assert.Equal(distancia.ToString("0"), partida.record.text);
		Assert.True(partida.nuevoRecord.activeSelf);
		Juego.Esperar(1);
		Assert.False(partida.nuevoRecord.GetComponent<SpriteRenderer>().enabled);

		Juego.NuevoInicio();
		partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Juego.Tocar();
		// This run dies right after the touch, shorter than the first, so the record text keeps
		// the first distance and nuevoRecord stays hidden.
		Morir(partida, "basura");
		Juego.Esperar(2);
		Assert.True(partida.gameOver.activeSelf);
		Assert.Equal(distancia.ToString("0"), partida.record.text);
		Assert.False(partida.nuevoRecord.activeSelf);
	}

	[Fact]
	public void OnlyHazardsKillBefore20000AndTheLimitsToo()
	{
		Partida partida = Caer();
		Juego.Crear(Juego.Cosa("Limite", "LimiteDerecho"), partida.personaje.transform.position);
		Juego.Crear(Juego.Cosa("Globo", "bonus"), partida.personaje.transform.position);
		Juego.Esperar(0.5f);
		Assert.True(partida.personaje != null);

		// At distance 20000 a LimiteDerecho contact is expected to kill, where the same limit and
		// a bonus were harmless earlier.
		partida.personaje.distanciaRecorrida = 20000;
		Juego.Esperar(0.1f);
		Juego.Crear(Juego.Cosa("Limite", "LimiteDerecho"), partida.personaje.transform.position);
		Juego.Esperar(0.1f);
		Assert.True(partida.personaje == null);
	}
}

/// <summary>
/// Float comparer with an absolute tolerance of 0.001; the constant hash keeps any two values that
/// Equals may join in one bucket.
/// </summary>
class Cerca : System.Collections.Generic.IEqualityComparer<float>
{
	public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 1e-3f; }

	public int GetHashCode(float f) { return 0; }
}
