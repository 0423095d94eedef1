/*
 * Drives the laser saucer scripts inside a started run and checks them only through positions,
 * velocities, tags and spawned clones. Each test builds its own scene: Platillo makes tagged
 * prefabs, Generador places spawner components, Escena.Fijo adds tagged boxes, and Escenario lays
 * out a shared stage and returns two live instances in a fixed order. Waits are often paired
 * around an expected moment, one just before and one just after, so a change is caught at the
 * right time and not merely eventually.
 */
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The laser saucers chained through their notifications, and LaserStop and LaserAdios.
/// </summary>
public class LaserTests
{
	Partida partida;

	public LaserTests()
	{
		Juego.PrimerInicio();
		partida = Juego.CrearPartida();
	}

	/// <summary>
	/// The tag is passed as both arguments of Juego.Cosa, so the saucer can later be found with
	/// FindWithTag under the same string.
	/// </summary>
	static GameObject Platillo(string tag)
	{
		return Juego.Cosa(tag, tag);
	}

	static T Generador<T>(float x, float y) where T : MonoBehaviour, new()
	{
		T generador = new GameObject(typeof(T).Name).AddComponent<T>();
		generador.transform.position = new Vector3(x, y, 0);
		return generador;
	}

	static Vector2 Velocidad(string tag)
	{
		return GameObject.FindWithTag(tag).GetComponent<Rigidbody2D>().velocity;
	}

	[Fact]
	public void TheFourSaucersComeOneAfterAnotherAndTheControllerMovesThem()
	{
		// The shared limit starts inactive; once the upper saucer appears it is expected to have
		// been switched on.
		GameObject limite = Escena.Fijo("limitesuperiorLaser", 0, -5, 30, 1);
		limite.SetActive(false);
		GeneradorOvnisLaserSuperior superior = Generador<GeneradorOvnisLaserSuperior>(0, 5);
		superior.personaje = partida.personaje;
		superior.limiteSuperiorOvniLaser = limite;
		superior.ovni = Platillo("OvniLaserSuperior");
		superior.ovni.AddComponent<OvniLaserSuperior>();
		GeneradorOvnisLaserIzquierdo izquierdo = Generador<GeneradorOvnisLaserIzquierdo>(-6, 5);
		izquierdo.limite = limite;
		izquierdo.ovni = Platillo("OvniLaserIzquierda");
		izquierdo.ovni.AddComponent<OvniLaserIzquierda>();
		GenerarOvniLaserInferior inferior = Generador<GenerarOvniLaserInferior>(3, -2);
		inferior.limite = limite;
		inferior.ovni = Platillo("OvniLaserInferior");
		inferior.ovni.AddComponent<OvniLaserInferior>();
		GenerarOvniLaserDerecha derecha = Generador<GenerarOvniLaserDerecha>(8, 5);
		derecha.limite = limite;
		derecha.ovni = Platillo("OvniLaserDerecha");
		derecha.ovni.AddComponent<OvniLaserDerecha>();
		derecha.ControladorOvnisLaser = Player.Prefab("ControladorOvnisLaser");
		derecha.ControladorOvnisLaser.AddComponent<ControlarOvnisLaser>();
		Juego.Esperar(0.1f);
		Juego.Tocar();

		Juego.EsperarHasta(() => GameObject.FindWithTag("OvniLaserSuperior") != null);
		Assert.True(limite.activeSelf);
		// The upper saucer is expected to appear while the player's distance lies between 134 and
		// 135.
		Assert.InRange(partida.personaje.distanciaRecorrida, 134, 135);
		Juego.EsperarHasta(() => GameObject.FindWithTag("OvniLaserIzquierda") != null);
		Assert.Equal(new Vector2(0, -2.2f), Velocidad("OvniLaserSuperior"));
		Juego.EsperarHasta(() => GameObject.FindWithTag("OvniLaserInferior") != null);
		Assert.Equal(new Vector2(0, -2.2f), Velocidad("OvniLaserIzquierda"));
		Juego.EsperarHasta(() => GameObject.FindWithTag("OvniLaserDerecha") != null);
		Assert.Equal(new Vector2(0, -2.2f), Velocidad("OvniLaserInferior"));
		// The right saucer halting sideways is when the chain changes pace: 0.02 later the upper
		// and lower saucers drop at -3.8, and 1.6 after that the upper one is back at -2.2 while
		// the left and right ones move at x speed 1.
		Juego.EsperarHasta(() => Velocidad("OvniLaserDerecha").x == 0);
		// Recorded so that, twelve seconds on, the left saucer is expected to be back within 0.1
		// of this x after its sideways movement.
		float x = GameObject.FindWithTag("OvniLaserIzquierda").transform.position.x;
		Juego.Esperar(0.02f);
		Assert.Equal(new Vector2(0, -3.8f), Velocidad("OvniLaserSuperior"));
		Assert.Equal(new Vector2(0, -3.8f), Velocidad("OvniLaserInferior"));
		Juego.Esperar(1.6f);
		Assert.Equal(new Vector2(0, -2.2f), Velocidad("OvniLaserSuperior"));
		Assert.Equal(new Vector2(1, -2.2f), Velocidad("OvniLaserIzquierda"));
		Assert.Equal(new Vector2(1, -2.2f), Velocidad("OvniLaserDerecha"));
		Assert.NotNull(GameObject.Find("ControladorOvnisLaser(Clone)"));
		Juego.Esperar(12);
		Assert.InRange(GameObject.FindWithTag("OvniLaserIzquierda").transform.position.x, x - 0.1f, x + 0.1f);
	}

	/// <summary>
	/// The right limit, the upper limit, the mark the laser segment follows, a laser segment and the
	/// saucer that guards the limit.
	/// </summary>
	GameObject[] Escenario()
	{
		Escena.Fijo("LimiteDerecho", 3, 0, 1, 10);
		Escena.Fijo("LimiteSuperior", 0, 30, 10, 1);
		Escena.Fijo("LaserCorto", -30, 0, 1, 1);
		GameObject corto = Platillo("laser");
		Juego.Explosiones(corto.AddComponent<LaserCorto>());
		GameObject guardian = Platillo("OvniLimiteLaser");
		guardian.AddComponent<OvniLimiteLaser>().personaje = partida.personaje;
		// Index 0 is the laser segment instance and index 1 the guardian; both tests read the
		// array in that order.
		return new[] { Juego.Crear(corto, new Vector3(-20, 0, 0)), Juego.Crear(guardian, new Vector3(-40, 0, 0)) };
	}

	[Fact]
	public void TheLaserSaucerStopsNearTheRightLimitAndSaysGoodbyeTwentySecondsLater()
	{
		GameObject[] escenario = Escenario();
		GameObject laser = Platillo("OvniLaser");
		laser.AddComponent<OvniLaser>();
		laser = Juego.Crear(laser, new Vector3(-2, 0, 0));
		Juego.Esperar(0.1f);
		Assert.Equal(new Vector2(0, -2.2f), laser.GetComponent<Rigidbody2D>().velocity);
		Assert.Equal(new Vector2(0, -1.5f), escenario[0].GetComponent<Rigidbody2D>().velocity);
		Assert.Equal(new Vector2(0, -2.7f), escenario[1].GetComponent<Rigidbody2D>().velocity);

		// 19.8 then 0.2 brackets the 20-second mark: the segment must still exist before it and be
		// gone after it, leaving an explosion clone, while the saucer moves off at x -1 and the
		// guardian slows from -2.7 to -1.5.
		Juego.Esperar(19.8f);
		Assert.True(escenario[0] != null);
		Juego.Esperar(0.2f);
		Assert.Equal(new Vector2(-1, -2.2f), laser.GetComponent<Rigidbody2D>().velocity);
		Assert.True(escenario[0] == null);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.Equal(new Vector2(0, -1.5f), escenario[1].GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void TheShortLaserSaucerHoldsAbout31SecondsThenDropsItsLaser()
	{
		GameObject[] escenario = Escenario();
		GameObject.FindWithTag("LimiteDerecho").AddComponent<Rigidbody2D>().velocity = new Vector2(0, -2.2f);
		GameObject corto = Player.Prefab("OvniLaserCorto");
		corto.AddComponent<Rigidbody2D>();
		OvniLaserCorto ovni = corto.AddComponent<OvniLaserCorto>();
		ovni.explosion = Player.Prefab("ExplosionRayo");
		ovni.laser = Player.Prefab("Rayo");
		// Parenting the beam under the saucer prefab makes it a child of each instance, so
		// childCount shows whether the beam is still held.
		ovni.laser.transform.SetParent(corto.transform);
		corto = Juego.Crear(corto, new Vector3(-1, 0, 0));
		Juego.Esperar(0.1f);
		Assert.Equal(new Vector2(0, -2.2f), corto.GetComponent<Rigidbody2D>().velocity);
		Assert.Equal(new Vector2(0, -1.5f), escenario[0].GetComponent<Rigidbody2D>().velocity);

		// 30.8 then 0.2 brackets the 31-second mark: one child before it and none after, with an
		// ExplosionRayo clone spawned and the segment removed.
		Juego.Esperar(30.8f);
		Assert.Equal(1, corto.transform.childCount);
		Juego.Esperar(0.2f);
		Assert.Equal(0, corto.transform.childCount);
		Assert.NotNull(GameObject.Find("ExplosionRayo(Clone)"));
		Assert.True(escenario[0] == null);
		Assert.Equal(new Vector2(-1, -2.2f), corto.GetComponent<Rigidbody2D>().velocity);
	}
}
