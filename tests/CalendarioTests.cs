/*
 * Runs the game from a chosen distance and checks what the checkpoint, enemy-wave and obstacle
 * schedules do as the character passes set marks. Desde stores the start distance and three
 * latches in PlayerPrefs and builds the run. Caer starts the fall with a touch. Each test then
 * advances time through Juego and reads EstadoJuego, the character's power flags, named clones and
 * Contado's counts. Enemy and obstacle generators are built by hand only where a test counts them.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Checkpoints, enemy waves and the obstacle schedule, played from a start just below
/// a window as a checkpoint start does.
/// </summary>
public class CalendarioTests
{
	/// <summary>
	/// Each call to Desde replaces these, so a test that calls it twice checks only the second run
	/// afterwards.
	/// </summary>
	Partida partida;
	ControladorPersonaje personaje;

	/// <summary>
	/// A run that starts at the distance given, with the latches saved as a checkpoint leaves them.
	/// </summary>
	void Desde(float distancia, int crearEnemigos, int siguienteObstaculo, int crearCheckPoint)
	{
		Juego.PrimerInicio();
		// These are written after PrimerInicio and before CrearPartida, so the new run starts from
		// this saved checkpoint and these latches.
		PlayerPrefs.SetFloat("checkPoints", distancia);
		PlayerPrefs.SetInt("crearEnemigos", crearEnemigos);
		PlayerPrefs.SetInt("siguienteObstaculo", siguienteObstaculo);
		PlayerPrefs.SetInt("crearCheckPoint", crearCheckPoint);
		partida = Juego.CrearPartida();
		personaje = partida.personaje;
	}

	void Caer()
	{
		Juego.Esperar(0.1f);
		Juego.Tocar();
	}

	GenerarEnemigos Enemigos()
	{
		GenerarEnemigos generar = new GameObject("GenerarEnemigos").AddComponent<GenerarEnemigos>();
		// The test places the generator at height 100 and hands it the run's character before its
		// prefabs are set up.
		generar.transform.position = new Vector3(0, 100, 0);
		generar.personaje = personaje;
		Contado.Prefabs(generar);
		return generar;
	}

	GenerarObstaculos Obstaculos()
	{
		GenerarObstaculos generar = new GameObject("GenerarObstaculos").AddComponent<GenerarObstaculos>();
		generar.transform.position = new Vector3(0, 100, 0);
		generar.personaje = personaje;
		Contado.Prefabs(generar);
		return generar;
	}

	[Fact]
	public void ACheckpointAt1000AddsOneOfEachBlinksAndTheNextRunStartsThere()
	{
		// The run starts 10 short of 1000. The checkpoint there raises each power count to 11 and
		// sets the crearCheckPoint latch to 1.
		Desde(990, 1, 1, 0);
		Caer();
		Juego.EsperarHasta(() => GameObject.Find("CheckPoint(Clone)") != null);
		EstadoJuego estado = EstadoJuego.estadoJuego;
		Assert.Equal(1000, estado.checkPoints);
		Assert.Equal(new[] { 11, 11, 11, 1 }, new[] { estado.inmortalidades, estado.reducciones, estado.cohetes, estado.crearCheckPoint });
		GameObject marca = GameObject.Find("CheckPoint(Clone)");
		Juego.Esperar(0.54f);
		Assert.False(marca.GetComponent<MeshRenderer>().enabled);
		Juego.Esperar(0.5f);
		Assert.True(marca.GetComponent<MeshRenderer>().enabled);
		// Renaming the marker already seen keeps it from matching the later Find, so the null
		// check there means that no new checkpoint appeared.
		marca.name = "Visto";
		Juego.Esperar(1.5f);
		Assert.Null(GameObject.Find("CheckPoint(Clone)"));
		Assert.True(personaje.distanciaRecorrida > 1100);

		// A mine is placed on the character, then the game starts again. In the next run the score
		// reads 1000, and cohetes and the latch carry over.
		Juego.Crear(Juego.Cosa("Mina", "mina"), personaje.transform.position);
		Juego.Esperar(0.1f);
		Juego.NuevoInicio();
		partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Assert.Equal("1000", partida.puntuacion.text);
		Assert.Equal(11, EstadoJuego.estadoJuego.cohetes);
		Assert.Equal(1, EstadoJuego.estadoJuego.crearCheckPoint);
	}

	[Fact]
	public void At20000TheWarningBlinksTheCollidersTurnToTriggersAndAt120000TheLastCheckpoint()
	{
		Desde(19990, 0, 1, 0);
		// This child collider with a ColliderExtra script makes the check at 20000 cover an extra
		// collider as well as the character's own.
		GameObject extra = Juego.Hijo(personaje.gameObject, "ColliderExtra");
		BoxCollider2D caja = extra.AddComponent<BoxCollider2D>();
		extra.AddComponent<ColliderExtra>().personaje = personaje;
		Caer();
		GameObject aviso = partida.generadorCheckPoint.AvisoPeligro;
		Juego.EsperarHasta(() => aviso.activeSelf);
		Assert.Equal(20000, EstadoJuego.estadoJuego.checkPoints);
		Juego.Esperar(0.1f);
		Assert.True(caja.isTrigger && personaje.GetComponent<BoxCollider2D>().isTrigger);
		Juego.Esperar(0.46f);
		GameObject w1 = aviso.GetComponent<AvisoWarning>().W1;
		Assert.True(w1.activeSelf);
		Juego.Esperar(0.5f);
		Assert.False(w1.activeSelf);
		Juego.Esperar(9);
		Assert.True(aviso == null);

		// This is a second run in the same test, 10 short of 120000. The checkpoint count reaches
		// 120000 and reducciones is 11, but no marker is placed.
		Desde(119990, 0, 1, 0);
		Caer();
		Juego.Esperar(1);
		Assert.Equal(120000, EstadoJuego.estadoJuego.checkPoints);
		Assert.Equal(11, EstadoJuego.estadoJuego.reducciones);
		Assert.Null(GameObject.Find("CheckPoint(Clone)"));
	}

	[Fact]
	public void EachWaveFiresOnceInOrderAndTurnsPowersOffAndOn()
	{
		Desde(6990, 1, 1, 1);
		Enemigos();
		Caer();
		Juego.Esperar(1);
		Assert.Equal(1, Contado.Veces("ovniIman"));
		Assert.Equal(1, Contado.Veces("ovniGiganteSuperior"));
		Assert.False(personaje.permitirInmortal || personaje.permitirCohete);
		Assert.Equal(1, EstadoJuego.estadoJuego.crearEnemigos);
		Juego.EsperarHasta(() => personaje.distanciaRecorrida > 7910);
		Assert.True(personaje.permitirInmortal && personaje.permitirCohete);
		Assert.Equal(1, Contado.Veces("ovniHumo"));
		Assert.Equal(1, Contado.Veces("ovniGiganteSuperior"));
		Assert.Equal(0, Contado.Veces("ovni"));
	}

	[Fact]
	public void TheFirstWaveRepeatsUntilTheWaveAt1000CancelsItAndSavesTheLatch()
	{
		Desde(0, 1, 1, 0);
		Enemigos();
		Caer();
		Juego.Esperar(4.1f);
		Assert.Equal(1, Contado.Veces("ovni"));

		Desde(990, 1, 1, 0);
		Enemigos();
		Caer();
		// Starting at 990, no ovni comes at all, ovniDispara fires once, and crearEnemigos is
		// saved as 0.
		Juego.Esperar(5);
		Assert.Equal(0, Contado.Veces("ovni"));
		Assert.Equal(1, Contado.Veces("ovniDispara"));
		Assert.Equal(0, EstadoJuego.estadoJuego.crearEnemigos);
	}

	[Fact]
	public void TheLastWaveRestoresThePowersAndSendsTheClosingMessage()
	{
		Desde(119990, 0, 0, 1);
		GenerarEnemigos generar = Enemigos();
		generar.MensajeFinal.AddComponent<Rigidbody2D>();
		generar.MensajeFinal.AddComponent<MensajeFinal>();
		// The powers are switched off first, so seeing them on later shows that the last wave
		// turned them back on.
		personaje.permitirInmortal = personaje.permitirCohete = false;
		Caer();
		Juego.Esperar(1);
		Assert.True(personaje.permitirInmortal && personaje.permitirCohete);
		Assert.Equal(0, Contado.Veces("MensajeFinal"));
		Juego.Esperar(1.5f);
		GameObject mensaje = GameObject.Find("MensajeFinal(Clone)");
		// The closing message's clone moves down at 1.8 at first and at 2.2 twenty seconds later.
		Assert.Equal(-1.8f, mensaje.GetComponent<Rigidbody2D>().velocity.y);
		Juego.Esperar(20);
		Assert.Equal(-2.2f, mensaje.GetComponent<Rigidbody2D>().velocity.y);
	}

	[Fact]
	public void TheObstacleScheduleFiresEachStageOnceAndResumesFromItsSavedLatch()
	{
		Desde(0, 1, 1, 0);
		Obstaculos();
		Caer();
		Juego.Esperar(3.1f);
		Assert.Equal(1, Contado.Veces("obstaculos"));
		Juego.Esperar(3.5f);
		Assert.Equal(2, Contado.Veces("obstaculos"));

		Desde(18940, 1, 0, 1);
		Obstaculos();
		personaje.permitirInmortal = personaje.permitirCohete = false;
		Caer();
		Juego.Esperar(2.5f);
		Assert.True(personaje.permitirInmortal && personaje.permitirCohete);
		Assert.Equal(1, Contado.Veces("obstaculoPasoMedio"));
		// The powers go off again near 20000. From then on obstaculoPasoMedio stops growing and
		// obstaculoPasoEstrecho fires once.
		Juego.EsperarHasta(() => !personaje.permitirInmortal);
		Assert.InRange(personaje.distanciaRecorrida, 19990, 20050);
		Assert.Equal(1, EstadoJuego.estadoJuego.siguienteObstaculo);
		int pasoMedio = Contado.Veces("obstaculoPasoMedio");
		Juego.Esperar(2.1f);
		Assert.Equal(pasoMedio, Contado.Veces("obstaculoPasoMedio"));
		Assert.Equal(1, Contado.Veces("obstaculoPasoEstrecho"));
	}
}
