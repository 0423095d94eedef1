/*
 * Drives the power-ups of a running game through simulated touches, swipes and contacts, and
 * checks both the player's state and the HUD counters. The constructor builds one started run for
 * each test: it attaches the swipe control with its rocket prefab to the player and wires three
 * HUD widgets, each with a "Total" text and a "No" sign. Tests then spend charges from the shared
 * EstadoJuego counters, which start at 10 each. They time the effects with Juego.Esperar, so the
 * asserts bracket each effect's end between two waits.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Shield, shrink, rocket, grow and pickups, played by touch and contact.
/// </summary>
public class PoderesTests
{
	/// <summary>
	/// Screen points 300 pixels above and below the centre, used as swipe ends long enough to
	/// trigger a rocket or a shrink.
	/// </summary>
	static readonly Vector2 Arriba = Juego.Centro + new Vector2(0, 300);
	static readonly Vector2 Abajo = Juego.Centro - new Vector2(0, 300);

	Partida partida;
	ControladorPersonaje personaje;
	/// <summary>
	/// Each of these texts mirrors one EstadoJuego counter. The tests compare them with the counter
	/// after an effect ends.
	/// </summary>
	TextMesh totalInmortal, totalReducciones, totalCohetes;
	GameObject noInmortal, noReducir, noCohetes, botonInmortal;

	/// <summary>
	/// The run with the swipe control on the player, its rocket, and the power counters of the HUD.
	/// </summary>
	public PoderesTests()
	{
		// The waits and the tap after the wiring start the run, so every test begins with a live
		// player and full charges.
		Juego.PrimerInicio();
		partida = Juego.CrearPartida();
		personaje = partida.personaje;
		SwipeNAveTouch swipe = personaje.gameObject.AddComponent<SwipeNAveTouch>();
		swipe.personaje = personaje;
		swipe.cohete = Cohete();
		UsarInmortalidad usar = new GameObject("UsarInmortalidad").AddComponent<UsarInmortalidad>();
		usar.personaje = personaje;
		totalInmortal = usar.total = Juego.Hijo(usar.gameObject, "Total").AddComponent<TextMesh>();
		noInmortal = usar.noInmortal = Juego.Hijo(usar.gameObject, "No");
		// The same object is kept as botonInmortal so a test can see it hidden once no shield
		// charges remain.
		new GameObject("ActivarBotonInmortal").AddComponent<ActivarBotonInmortal>().usarInmortalidad = botonInmortal = usar.gameObject;
		VisualizarReducciones reducciones = new GameObject("VisualizarReducciones").AddComponent<VisualizarReducciones>();
		reducciones.personaje = personaje;
		totalReducciones = reducciones.total = Juego.Hijo(reducciones.gameObject, "Total").AddComponent<TextMesh>();
		noReducir = reducciones.noReducir = Juego.Hijo(reducciones.gameObject, "No");
		VisualizarCohetes cohetes = new GameObject("VisualizarCohetes").AddComponent<VisualizarCohetes>();
		cohetes.personaje = personaje;
		totalCohetes = cohetes.total = Juego.Hijo(cohetes.gameObject, "Total").AddComponent<TextMesh>();
		noCohetes = cohetes.noCohetes = Juego.Hijo(cohetes.gameObject, "No");
		Juego.Esperar(0.1f);
		Juego.Tocar();
		Juego.Esperar(1);
	}

	/// <summary>
	/// Returns a rocket prefab whose explosion prefabs are registered by Juego.Explosiones. The
	/// name is passed in so that each launcher's clones can be found apart as
	/// "&lt;name&gt;(Clone)".
	/// </summary>
	static GameObject Cohete(string nombre = "Cohete")
	{
		GameObject cohete = Juego.Cosa(nombre, "cohete");
		Juego.Explosiones(cohete.AddComponent<Cohete>());
		return cohete;
	}

	/// <summary>
	/// Spawns an object whose name and tag are the given tag, the given number of world units above
	/// the player. A negative value places it below.
	/// </summary>
	GameObject Junto(string tag, float arriba)
	{
		return Juego.Crear(Juego.Cosa(tag, tag), personaje.transform.position + new Vector3(0, arriba, 0));
	}

	/// <summary>
	/// Shortens the wait by 0.04 s, so DobleToque(0.3f) waits 0.26 s between the two taps.
	/// </summary>
	void DobleToque(float entre)
	{
		Juego.Tocar();
		Juego.Esperar(entre - 0.04f);
		Juego.Tocar();
	}

	[Fact]
	public void ADoubleTapSpendsAChargeAndShieldsFor17Seconds()
	{
		Assert.Equal("10", totalInmortal.text);
		// Spending one shield charge takes the counter from 10 to 9. The "No" sign appears a
		// moment later.
		DobleToque(0.3f);
		Assert.True(personaje.protegido);
		Assert.True(personaje.proteccion.activeSelf);
		Assert.Equal(9, EstadoJuego.estadoJuego.inmortalidades);
		Juego.Esperar(0.1f);
		Assert.True(noInmortal.activeSelf);

		// While shielded, a meteor one unit below is destroyed and leaves its explosion. A side
		// limit, a bonus, a boss and the player itself all survive.
		GameObject meteorito = Junto("meteorito", -1);
		GameObject limite = Junto("LimiteIzquierdo", 0);
		GameObject bonus = Junto("bonus", 0);
		GameObject jefe = Junto("enemigosJefes", 0);
		Juego.Esperar(0.2f);
		Assert.True(meteorito == null);
		Assert.NotNull(GameObject.Find("explosionMeteorito(Clone)"));
		Assert.True(limite && bonus && jefe && personaje);

		// Counting from the end of the double tap, 0.1 + 0.2 + 16.6 = 16.9 s is still shielded and
		// 17.1 s is not. This brackets the shield's end at 17 s.
		Juego.Esperar(16.6f);
		Assert.True(personaje.protegido);
		Juego.Esperar(0.2f);
		Assert.False(personaje.protegido);
		Assert.False(personaje.proteccion.activeSelf);
		Assert.False(noInmortal.activeSelf);
		Assert.Equal(EstadoJuego.estadoJuego.inmortalidades.ToString(), totalInmortal.text);
	}

	[Fact]
	public void TheShieldNeedsTwoReleasesWithin04SecondsAChargeAndPermission()
	{
		// A 0.5 s gap is too slow to count as a double tap.
		DobleToque(0.5f);
		Assert.False(personaje.protegido);

		personaje.permitirInmortal = false;
		Juego.Esperar(1);
		DobleToque(0.2f);
		Assert.False(personaje.protegido);
		personaje.permitirInmortal = true;
		// Even with permission back, a 0.14 s gap (0.1 s of waiting between taps) does not shield
		// the player.
		DobleToque(0.14f);
		Assert.False(personaje.protegido);
		Juego.Esperar(1);

		// With no charges left the shield button hides, and a valid double tap neither shields nor
		// drives the counter below zero.
		EstadoJuego.estadoJuego.inmortalidades = 0;
		Juego.Esperar(0.1f);
		Assert.False(botonInmortal.activeSelf);
		DobleToque(0.2f);
		Assert.False(personaje.protegido);
		Assert.Equal(0, EstadoJuego.estadoJuego.inmortalidades);

		// A plain press, hold and release leaves the collider on and the player falling at -1.2.
		Juego.Pulsar(Juego.Centro);
		Juego.Mantener(0.1f, Juego.Centro);
		Juego.Soltar(Juego.Centro);
		Assert.True(personaje.GetComponent<Collider2D>().enabled);
		Assert.Equal(-1.2f, personaje.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void ALongSwipeDownHalvesThePlayerFor17Seconds()
	{
		// An 80-pixel swipe down is too short to shrink, so the scale stays at the normal 0.64.
		Juego.Deslizar(Juego.Centro, Juego.Centro - new Vector2(0, 80));
		Juego.Esperar(0.5f);
		Assert.Equal(0.64f, personaje.transform.localScale.x);

		Juego.Deslizar(Juego.Centro, Abajo);
		// Shrinking halves the scale, 0.64 to 0.32, costs one charge and clears inmortales until
		// the effect ends between 16.5 and 17 s.
		Assert.Equal(0.32f, personaje.transform.localScale.x);
		Assert.Equal(9, EstadoJuego.estadoJuego.reducciones);
		Assert.True(noReducir.activeSelf);
		Assert.False(personaje.inmortales);
		Juego.Esperar(16.5f);
		Assert.Equal(0.32f, personaje.transform.localScale.x);
		Juego.Esperar(0.5f);
		Assert.Equal(0.64f, personaje.transform.localScale.x);
		Assert.True(personaje.inmortales);
		Assert.Equal(EstadoJuego.estadoJuego.reducciones.ToString(), totalReducciones.text);
	}

	[Fact]
	public void NoShrinkWithoutAChargeOrWhileShielded()
	{
		// A swipe down during the 17 s shield does nothing. After the shield ends, a swipe with
		// zero charges also does nothing.
		DobleToque(0.2f);
		Juego.Esperar(0.5f);
		Juego.Deslizar(Juego.Centro, Abajo);
		Assert.Equal(0.64f, personaje.transform.localScale.x);
		Juego.Esperar(17);

		EstadoJuego.estadoJuego.reducciones = 0;
		Juego.Deslizar(Juego.Centro, Abajo);
		Assert.Equal(0.64f, personaje.transform.localScale.x);
		Assert.Equal(0, EstadoJuego.estadoJuego.reducciones);
	}

	[Fact]
	public void ASwipeUpLaunchesARocketThatDestroysWhatItHitsButPassesTheRest()
	{
		// Objects at 3 and 4.5 units above the player lie in the rocket's path and are destroyed.
		// The limit, bonus and boss placed nearby survive.
		GameObject basura = Junto("basuraVerde", 3);
		GameObject bala = Junto("balaRoja", 4.5f);
		GameObject limite = Junto("LimiteSuperior", 2);
		GameObject bonus = Junto("bonus", 2.5f);
		GameObject jefe = Junto("enemigosJefes", 6);
		Juego.Deslizar(Juego.Centro, Arriba);
		Assert.Equal(9, EstadoJuego.estadoJuego.cohetes);
		Juego.Esperar(2);
		Assert.True(basura == null && bala == null);
		Assert.NotNull(GameObject.Find("explosionBasuraVerde(Clone)"));
		Assert.NotNull(GameObject.Find("explosionBalaRoja(Clone)"));
		Assert.True(limite && bonus && jefe && personaje);
		Assert.NotNull(GameObject.Find("Cohete(Clone)"));
		Assert.Equal("9", totalCohetes.text);

		// With rockets not allowed, a swipe up leaves the count at 9 and the "No" sign shows.
		personaje.permitirCohete = false;
		Juego.Esperar(0.5f);
		Juego.Deslizar(Juego.Centro, Arriba);
		Assert.Equal(9, EstadoJuego.estadoJuego.cohetes);
		Assert.True(noCohetes.activeSelf);
	}

	[Fact]
	public void TheOtherLaunchersFireRocketsToo()
	{
		// Each launcher sits at y = -20 with its own x and its own named rocket, so one swipe up
		// can be checked against each of them.
		Lanzador("LanzarNaveSwipe", -5).AddComponent<LanzarNaveSwipe>().cohete = Cohete("CoheteLanzar");
		Lanzador("SwipeNaveMouse", 5).AddComponent<SwipeNaveMouse>().cohete = Cohete("CoheteMouse");
		GeneraCohete generaCohete = Lanzador("GeneraCohete", 10).AddComponent<GeneraCohete>();
		generaCohete.cohete = Cohete("CoheteGenera");
		Juego.Deslizar(Juego.Centro, Arriba);
		Juego.Esperar(0.1f);
		Assert.NotNull(GameObject.Find("CoheteLanzar(Clone)"));
		Assert.NotNull(GameObject.Find("CoheteMouse(Clone)"));
		// After its clone is destroyed, the mouse launcher fires again on a second swipe shifted
		// 50 pixels sideways.
		Object.Destroy(GameObject.Find("CoheteMouse(Clone)"));
		Juego.Deslizar(Juego.Centro, Arriba + new Vector2(50, 0));
		Assert.NotNull(GameObject.Find("CoheteMouse(Clone)"));

		// GeneraCohete fires between 5.9 and 6.1 s after the player starts falling.
		NotificationCenter.DefaultCenter().PostNotification(personaje, "PersonajeEmpiezaCaer");
		Juego.Esperar(5.9f);
		Assert.Null(GameObject.Find("CoheteGenera(Clone)"));
		Juego.Esperar(0.2f);
		Assert.NotNull(GameObject.Find("CoheteGenera(Clone)"));
	}

	static GameObject Lanzador(string nombre, float x)
	{
		GameObject lanzador = new GameObject(nombre);
		lanzador.transform.position = new Vector3(x, -20, 0);
		return lanzador;
	}

	[Fact]
	public void SideBulletsGrowThePlayerFor8SecondsAndTwoStack()
	{
		GameObject izquierda = Juego.Cosa("BalaIzquierda", "balaLateral");
		izquierda.AddComponent<BalaLAteralIZQ>();
		GameObject derecha = Juego.Cosa("BalaDerecha", "balaLateral");
		derecha.AddComponent<BalaLateralDerecho>();
		// Each side bullet that reaches the player is destroyed and scales it by 1.5: 0.64 becomes
		// 0.96, then 1.44 after the second.
		GameObject bala = Juego.Crear(izquierda, personaje.transform.position - new Vector3(2, 0, 0));
		Juego.Esperar(0.5f);
		Assert.True(bala == null);
		Assert.Equal(0.96f, personaje.transform.localScale.x, 3);
		Juego.Crear(derecha, personaje.transform.position + new Vector3(2, 0, 0));
		Juego.Esperar(0.5f);
		Assert.Equal(1.44f, personaje.transform.localScale.x, 3);
		// Each growth lasts about 8 s. At 8.3 s after the first bullet the scale is still 1.44, at
		// 8.8 s it is 0.96, and once both have ended it is 0.64.
		Juego.Esperar(7.3f);
		Assert.Equal(1.44f, personaje.transform.localScale.x, 3);
		Juego.Esperar(0.5f);
		Assert.Equal(0.96f, personaje.transform.localScale.x, 3);
		Juego.Esperar(8);
		Assert.Equal(0.64f, personaje.transform.localScale.x, 3);

		// The bullet lands 10 s into the 17 s shrink. 7.5 s later the shrink has ended and the
		// scale reads 0.96, one growth above 0.64. By 8.5 s it is back to 0.64.
		Juego.Deslizar(Juego.Centro, Abajo);
		Juego.Esperar(10);
		Juego.Crear(izquierda, personaje.transform.position - new Vector3(2, 0, 0));
		Juego.Esperar(7.5f);
		Assert.Equal(0.96f, personaje.transform.localScale.x, 3);
		Juego.Esperar(1);
		Assert.Equal(0.64f, personaje.transform.localScale.x, 3);
	}

	[Fact]
	public void TouchingAPickupAddsAChargeAndRemovesIt()
	{
		GameObject inmortal = Juego.Cosa("Inmortal", "bonus");
		inmortal.AddComponent<Inmortal>();
		GameObject reducir = Juego.Cosa("Reducir", "bonus");
		reducir.AddComponent<Reducir>();
		// Both pickups are placed on the player. Each is removed on contact and raises its counter
		// from 10 to 11.
		GameObject uno = Juego.Crear(inmortal, personaje.transform.position);
		GameObject otro = Juego.Crear(reducir, personaje.transform.position);
		Juego.Esperar(0.1f);
		Assert.True(uno == null && otro == null);
		Assert.Equal(11, EstadoJuego.estadoJuego.inmortalidades);
		Assert.Equal(11, EstadoJuego.estadoJuego.reducciones);

		GenerarInmortal generar = new GameObject("GenerarInmortal").AddComponent<GenerarInmortal>();
		generar.transform.position = new Vector3(0, 50, 0);
		generar.inmortal = inmortal;
		Juego.Esperar(0.1f);
		// The generator spawns a shield pickup within 5.1 s of the player starting to fall.
		NotificationCenter.DefaultCenter().PostNotification(personaje, "PersonajeEmpiezaCaer");
		Juego.Esperar(5.1f);
		Assert.NotNull(GameObject.Find("Inmortal(Clone)"));
	}
}
