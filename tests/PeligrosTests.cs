/*
 * Spawns each hazard script on its own untagged prefab inside a run's scene and checks velocities,
 * rotations, positions and how many clones appear. Prefabs made by Contado.Prefab count their
 * instances by name in the static Contado.veces, which the constructor clears so each test counts
 * from zero. Walls to bounce between and limits for the spawners come from Escena.Fijo. Waits are
 * often paired around the moment a change is expected.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The hazards in motion, their spawners and the clean-up, in the scene of a run.
/// </summary>
public class PeligrosTests
{
	Partida partida;
	ControladorPersonaje personaje;

	public PeligrosTests()
	{
		Juego.PrimerInicio();
		partida = Juego.CrearPartida();
		personaje = partida.personaje;
		// Contado.veces is static and shared by every test; without this clear, counts from
		// earlier tests would add up.
		Contado.veces.Clear();
	}

	/// <summary>
	/// The prefab is named after the script type and left untagged; the placed instance is
	/// returned.
	/// </summary>
	static GameObject Poner<T>(float x, float y) where T : MonoBehaviour, new()
	{
		GameObject prefab = Juego.Cosa(typeof(T).Name, "Untagged");
		prefab.AddComponent<T>();
		return Juego.Crear(prefab, new Vector3(x, y, 0));
	}

	static Vector2 Velocidad(GameObject go)
	{
		return go.GetComponent<Rigidbody2D>().velocity;
	}

	[Fact]
	public void FlyersAndMovingObstaclesMoveAsTheirScriptsSay()
	{
		GameObject meteorito = Poner<Meteorito>(100, 0), globo = Poner<Globo>(100, 20), superman = Poner<Superman>(100, 40);
		GameObject pajaros = Poner<Pajaros>(100, 60), et = Poner<ET>(100, 80), humo = Poner<OvniHumo>(100, 100);
		GameObject bala = Poner<BalaOvni>(120, 0), balaAbajo = Poner<BalaOvniAbajo>(120, 20), ovni = Poner<Ovni>(130, 40);
		GameObject girando = Poner<ObstaculoMovimiento>(120, 60), derecha = Poner<ObstaculoMovimientoDerecha>(120, 80);
		GameObject obstaculo = Poner<Obstaculo>(140, 0), derIzq = Poner<OsbtaculosDerIzq>(140, 20), abertura = Poner<GEnerarObstaculosAbertura>(140, 40);
		GameObject abrir = Poner<AbrirObstaculo>(160, 0), cerrar = Poner<CerrarObstaculo>(160, 20), basura = Poner<BasuraMovimiento>(160, 40), centro = Poner<MoverObstaculoCentro>(160, 60);
		// The objects stand 20 units apart from x 100 onward; most checks below read the velocity
		// each script set in its first frames.
		Juego.Esperar(0.02f);

		Assert.Equal(new Vector2(0, 5), Velocidad(meteorito));
		// Meteorito and Globo are expected to have shifted sideways already, by up to 5 and 7
		// units.
		Assert.InRange(meteorito.transform.position.x, 95, 100);
		Assert.Equal(new Vector2(0, 4), Velocidad(globo));
		Assert.InRange(globo.transform.position.x, 93, 100);
		Assert.Equal(new Vector2(0, -5), Velocidad(superman));
		Assert.Equal(new Vector2(-3, 0), Velocidad(pajaros));
		Assert.Equal(new Vector2(3, 1), Velocidad(et));
		Assert.Equal(new Vector2(0, -1.5f), Velocidad(humo));
		Assert.Equal(new Vector2(0, 2), Velocidad(bala));
		Assert.Equal(new Vector2(0, -5), Velocidad(balaAbajo));
		Assert.Equal(new Vector2(0, -1.8f), Velocidad(girando));
		// The sign of the saucer's x picks the expected horizontal speed: at x 130 it is +1,
		// giving (2, -2.5).
		float lado = Math.Sign(ovni.transform.position.x);
		Assert.Equal(new Vector2(2 * lado, -2.5f), Velocidad(ovni));
		Assert.InRange(obstaculo.transform.position.x, 136, 140);
		// OsbtaculosDerIzq is expected to sit 3 units to either side of 140.
		Assert.Equal(3, Math.Abs(derIzq.transform.position.x - 140), 3);
		Assert.InRange(abertura.transform.position.x, 132, 133);

		Juego.Esperar(1.48f);
		// After 1.5 s in all, the rotations match rates of 35 and 30 degrees per second: 52.5 on z
		// and 45 on y.
		Assert.Equal(35 * 1.5f, girando.transform.localEulerAngles.z, 1);
		Assert.Equal(30 * 1.5f, derecha.transform.localEulerAngles.y, 1);
		Assert.Equal(159.5f, centro.transform.position.x, 1);
		Assert.Equal(158.5f, abrir.transform.position.x, 1);
		Assert.Equal(161.5f, cerrar.transform.position.x, 1);
		Assert.Equal(161.5f, basura.transform.position.x, 1);
		// At 3 s in all, AbrirObstaculo and CerrarObstaculo are back at 160 and
		// MoverObstaculoCentro has reached 161.
		Juego.Esperar(1.5f);
		Assert.Equal(160, abrir.transform.position.x, 1);
		Assert.Equal(160, cerrar.transform.position.x, 1);
		Assert.Equal(161, centro.transform.position.x, 1);
	}

	[Fact]
	public void ShootersFireAndZigzagAndTheSideSaucerBouncesThreeTimes()
	{
		GameObject disparador = Juego.Cosa("OvniDisparador", "ovni");
		disparador.AddComponent<OvniDisparador>().bullet = Contado.Prefab("BalaArriba");
		GameObject arriba = Juego.Cosa("OvniDisparadorArriba", "ovni");
		arriba.AddComponent<OvniDisparadorArriba>().bullet = Contado.Prefab("BalaAbajo");
		disparador = Juego.Crear(disparador, new Vector3(100, 0, 0));
		arriba = Juego.Crear(arriba, new Vector3(100, 50, 0));
		// Within 1.6 s each shooter is expected to fire exactly one bullet, above or below itself,
		// and to move at (1, -2.2), turning to (-1, -2.2) by 3.8 s.
		Juego.Esperar(1.6f);
		Assert.Equal(1, Contado.Veces("BalaArriba"));
		Assert.Equal(1, Contado.Veces("BalaAbajo"));
		Assert.True(GameObject.Find("BalaArriba(Clone)").transform.position.y > disparador.transform.position.y);
		Assert.True(GameObject.Find("BalaAbajo(Clone)").transform.position.y < arriba.transform.position.y);
		Assert.Equal(new Vector2(1, -2.2f), Velocidad(disparador));
		Juego.Esperar(2.2f);
		Assert.Equal(new Vector2(-1, -2.2f), Velocidad(disparador));
		Assert.Equal(new Vector2(-1, -2.2f), Velocidad(arriba));

		// Limits 2 units above and below the side saucer give it walls to bounce between.
		Escena.Fijo("LimiteSuperior", -100, 2, 10, 1);
		Escena.Fijo("limiteinferior", -100, -2, 10, 1);
		GameObject lateral = Juego.Cosa("OvniLateral", "ovni");
		lateral.AddComponent<OvniLateralIZquierdo>().bullet = Contado.Prefab("BalaLateral");
		lateral = Juego.Crear(lateral, new Vector3(-100, 0, 0));
		int rebotes = 0;
		// Stepping one frame at a time lets the velocity be read before and after each step; a
		// bounce is a frame where the y speed goes from positive to negative. Exactly 3 are
		// expected, after which the saucer falls below -50, having fired more than 10 bullets.
		for (int i = 0; i < 1000; i++)
		{
			float antes = Velocidad(lateral).y;
			Player.Frame(Juego.Frame);
			if (antes > 0 && Velocidad(lateral).y < 0)
			{
				rebotes++;
			}
		}
		Assert.Equal(3, rebotes);
		Assert.True(lateral.transform.position.y < -50);
		Assert.True(Contado.Veces("BalaLateral") > 10);
	}

	[Fact]
	public void TheMineLayerBouncesBetweenTheSidesAndDropsMines()
	{
		// One-unit limits at 97 and 103; the saucer is expected to turn within 0.1 of 102 and of
		// 98, dropping one mine turned on y along the way.
		Escena.Fijo("LimiteIzquierdo", 97, 0, 1, 100);
		Escena.Fijo("LimiteDerecho", 103, 0, 1, 100);
		GameObject minas = Juego.Cosa("OvniMinas", "ovni");
		minas.AddComponent<OvniMinas>().mina = Contado.Prefab("Mina");
		minas.GetComponent<OvniMinas>().mina.AddComponent<Rigidbody2D>();
		minas.GetComponent<OvniMinas>().mina.AddComponent<Mina>();
		minas = Juego.Crear(minas, new Vector3(100, 0, 0));
		Juego.Esperar(0.02f);
		Assert.Equal(1, Velocidad(minas).x);
		Juego.EsperarHasta(() => Velocidad(minas).x < 0);
		Assert.InRange(minas.transform.position.x, 101.9f, 102.1f);
		Juego.EsperarHasta(() => Velocidad(minas).x > 0);
		Assert.InRange(minas.transform.position.x, 97.9f, 98.1f);
		Assert.Equal(1, Contado.Veces("Mina"));
		Assert.NotEqual(0, GameObject.Find("Mina(Clone)").transform.localEulerAngles.y);
	}

	[Fact]
	public void TheMagnetPullsThePlayerAndTheKamikazeHomesInUntilThePlayerIsGone()
	{
		Juego.Esperar(0.1f);
		Vector2 antes = Velocidad(personaje.gameObject);
		GameObject iman = Poner<OvniIman>(3, 3);
		GameObject kamikaze = Poner<ETKamikaze>(-6, 0);
		Juego.Esperar(1);
		Vector2 tirado = Velocidad(personaje.gameObject) - antes;
		Vector2 haciaIman = (Vector2)iman.transform.position - (Vector2)personaje.transform.position;
		// A positive dot product means the change in the player's velocity points toward the
		// magnet; the kamikaze check does the same for its heading toward the player.
		Assert.True(tirado.x * haciaIman.x + tirado.y * haciaIman.y > 0);
		Vector2 haciaProta = (Vector2)personaje.transform.position - (Vector2)kamikaze.transform.position;
		Vector2 rumbo = Velocidad(kamikaze);
		Assert.True(rumbo.x * haciaProta.x + rumbo.y * haciaProta.y > 0);
		Assert.NotEqual(0, kamikaze.transform.localEulerAngles.z);

		// Once the player is gone both scripts are expected to remove themselves but leave their
		// objects, which the implicit bool of UnityEngine.Object shows are still alive.
		UnityEngine.Object.Destroy(personaje.gameObject);
		Juego.Esperar(0.1f);
		Assert.Null(kamikaze.GetComponent<ETKamikaze>());
		Assert.Null(iman.GetComponent<OvniIman>());
		Assert.True(kamikaze && iman);
	}

	[Fact]
	public void GiantsComeOnceAtTheirDistanceAndSlowNearTheirLimit()
	{
		GameObject inferior = Escena.Fijo("limiteinferior", 50, 0, 10, 1);
		// Both limits start inactive; each is expected to be switched on when its giant appears.
		inferior.SetActive(false);
		GameObject superior = Escena.Fijo("LimiteSuperior", -50, 0, 10, 1);
		superior.SetActive(false);
		GenerarOvniGigante generar = new GameObject("GenerarOvniGigante").AddComponent<GenerarOvniGigante>();
		generar.transform.position = new Vector3(50, 10, 0);
		generar.personaje = personaje;
		generar.limiteInferior = inferior;
		GameObject gigante = generar.ovni = Contado.Prefab("OvniGigante");
		gigante.AddComponent<Rigidbody2D>();
		gigante.AddComponent<OvniGigante>().personaje = personaje;
		ControlarOvniGigante controlar = gigante.AddComponent<ControlarOvniGigante>();
		controlar.ovniGigante = gigante;
		controlar.limiteInferior = inferior;
		GenerarOvniGiganteInferior generarInferior = new GameObject("GenerarOvniGiganteInferior").AddComponent<GenerarOvniGiganteInferior>();
		generarInferior.transform.position = new Vector3(-50, 10, 0);
		generarInferior.personaje = personaje;
		generarInferior.limiteSuperior = superior;
		generarInferior.ovni = Contado.Prefab("OvniGiganteInferior");
		generarInferior.ovni.AddComponent<Rigidbody2D>();
		generarInferior.ovni.AddComponent<OvniGiganteInferior>();
		Juego.Esperar(0.1f);
		Juego.Tocar();

		Juego.EsperarHasta(() => Contado.Veces("OvniGigante") > 0);
		Assert.True(inferior.activeSelf);
		Juego.Esperar(0.1f);
		GameObject uno = GameObject.Find("OvniGigante(Clone)");
		// The first giant falls at -2.7 and the lower one at -1.5; 3.5 s later they have swapped
		// to -1.5 and -2.8.
		Assert.Equal(-2.7f, Velocidad(uno).y, 3);
		Juego.EsperarHasta(() => Contado.Veces("OvniGiganteInferior") > 0);
		Assert.True(superior.activeSelf);
		Juego.Esperar(0.1f);
		Assert.Equal(-1.5f, Velocidad(GameObject.Find("OvniGiganteInferior(Clone)")).y);
		Juego.Esperar(3.5f);
		Assert.Equal(-1.5f, Velocidad(uno).y);
		Assert.Equal(-2.8f, Velocidad(GameObject.Find("OvniGiganteInferior(Clone)")).y);
		// Raising the lower limit to y 40 is expected to bring the first giant to a stop.
		inferior.transform.position = new Vector3(50, 40, 0);
		Juego.Esperar(0.1f);
		Assert.Equal(Vector2.zero, Velocidad(uno));
		// One of each giant over the whole test, even though both spawners stay in the scene
		// throughout.
		Assert.Equal(1, Contado.Veces("OvniGigante"));
		Assert.Equal(1, Contado.Veces("OvniGiganteInferior"));
	}

	[Fact]
	public void TimedSpawnersStartWithTheFall()
	{
		new GameObject("GeneraPajaros").AddComponent<GeneraPajaros>().obstaculos = Contado.Prefab("Pajaros");
		new GameObject("GenerarGlobos").AddComponent<GenerarGlobos>().globo = Contado.Prefab("Globo");
		new GameObject("GenerarSuperman").AddComponent<GenerarSuperman>().superman = Contado.Prefab("Superman");
		new GameObject("GenerateET").AddComponent<GenerateET>().ET = Contado.Prefab("ET");
		GenerarKamikaze kamikaze = new GameObject("GenerarKamikaze").AddComponent<GenerarKamikaze>();
		kamikaze.ovni = Contado.Prefab("Kamikaze");
		kamikaze.personaje = personaje;
		GeneraOvniDisparador disparador = new GameObject("GeneraOvniDisparador").AddComponent<GeneraOvniDisparador>();
		disparador.ovni = Contado.Prefab("OvniDisparador");
		disparador.personaje = personaje;
		Juego.Esperar(5);
		// Five seconds before the touch, no spawner has made anything.
		Assert.Empty(Contado.veces);

		Juego.Tocar();
		Juego.Esperar(1.1f);
		// 1.1 s after the touch: Globo 1, ET 1, Pajaros 0, Superman 0, OvniDisparador 1; 9 s
		// later: 1, 7, 3, 1, 1, with three Kamikaze.
		Assert.Equal(new[] { 1, 1, 0, 0, 1 }, new[] { Contado.Veces("Globo"), Contado.Veces("ET"), Contado.Veces("Pajaros"), Contado.Veces("Superman"), Contado.Veces("OvniDisparador") });
		Juego.Esperar(9);
		Assert.Equal(new[] { 1, 7, 3, 1, 1 }, new[] { Contado.Veces("Globo"), Contado.Veces("ET"), Contado.Veces("Pajaros"), Contado.Veces("Superman"), Contado.Veces("OvniDisparador") });
		Assert.Equal(3, Contado.Veces("Kamikaze"));
	}

	[Fact]
	public void TheDestructorRemovesWhatEntersAndStillThingsGoAfterSixSeconds()
	{
		GameObject destructor = Escena.Fijo("destructor", 100, 0, 20, 1);
		destructor.AddComponent<Destructor>();
		// The balloon starts 3 below the destructor box, whose lower face is at -0.5; rising at 4
		// per second it reaches that face in about 0.625 s, inside the one-second wait.
		GameObject globo = Poner<Globo>(100, -3);
		GameObject quieto = new GameObject("Quieto");
		quieto.AddComponent<DestruirObjetosSinRigibody>();
		Juego.Esperar(1);
		Assert.True(globo == null);
		// 5.9 then 0.2 brackets the six-second mark for an object without a Rigidbody2D.
		Juego.Esperar(4.9f);
		Assert.True(quieto != null);
		Juego.Esperar(0.2f);
		Assert.True(quieto == null);
	}
}
