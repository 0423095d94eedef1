using System;
using System.Reflection;
using StandIn;
using UnityEngine;

/// <summary>
/// What the main scene holds for a run, with the references the scene sets.
/// </summary>
public class Partida
{
	public ControladorPersonaje personaje;
	public Camera camara;
	public TextMesh puntuacion;
	public GameObject empezar;
	public Renderer fondo;
	public GeneradorCheckPoint generadorCheckPoint;
	public GameObject gameOver;
	public TextMesh total;
	public TextMesh record;
	public GameObject nuevoRecord;
}

/// <summary>
/// The Unity player's part: starts the program, builds the main scene from the game's scripts and
/// wires them as the scene does, and gives the touches a player would.
/// </summary>
public static class Juego
{
	public const float Frame = 0.02f;
	public static readonly Vector2 Centro = new Vector2(540, 960);

	/// <summary>
	/// A new start of the program: the engine starts empty with PlayerPrefs read back from their
	/// file, and the game's static fields are back at their defaults, as in a new process.
	/// </summary>
	public static void NuevoInicio()
	{
		Player.Restart();
		foreach (Type type in typeof(EstadoJuego).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters)
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!field.IsLiteral && !field.IsInitOnly)
				{
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				}
			}
		}
	}

	/// <summary>
	/// The first start after installing: nothing saved yet.
	/// </summary>
	public static void PrimerInicio()
	{
		NuevoInicio();
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Loads MainScene and builds what it holds for a run: the kept EstadoJuego, the main camera,
	/// the player "Prota", the background, the start prompt, the checkpoints and the game-over panel.
	/// </summary>
	public static Partida CrearPartida()
	{
		Partida partida = new Partida();
		Application.LoadLevel("MainScene");
		new GameObject("EstadoJuego").AddComponent<EstadoJuego>();

		GameObject camara = new GameObject("Main Camera");
		camara.tag = "MainCamera";
		camara.transform.position = new Vector3(0, 0, -10);
		partida.camara = camara.AddComponent<Camera>();
		camara.AddComponent<Rigidbody2D>();
		camara.AddComponent<ControladorCamara>();
		camara.AddComponent<PantallaPillarScren>();

		GameObject prota = new GameObject("Prota");
		prota.tag = "Player";
		prota.transform.localScale = new Vector3(0.64f, 0.64f, 1);
		prota.AddComponent<Rigidbody2D>();
		prota.AddComponent<BoxCollider2D>();
		prota.AddComponent<AudioSource>();
		prota.AddComponent<Animator>();
		ControladorPersonaje personaje = partida.personaje = prota.AddComponent<ControladorPersonaje>();
		personaje.estelaPropulsion = Hijo(prota, "Estela").AddComponent<ParticleSystem>();
		personaje.puntuacion = partida.puntuacion = Hijo(prota, "Puntuacion").AddComponent<TextMesh>();
		personaje.sonidoEscudo = Hijo(prota, "SonidoEscudo");
		personaje.sonidoEscudo.AddComponent<AudioSource>();
		personaje.sonidoMini = Hijo(prota, "SonidoMini");
		personaje.sonidoMini.AddComponent<AudioSource>();
		Explosiones(personaje);
		GameObject proteccion = personaje.proteccion = Hijo(prota, "Proteccion");
		proteccion.SetActive(false);
		proteccion.tag = "proteccion";
		proteccion.AddComponent<BoxCollider2D>().isTrigger = true;
		proteccion.transform.localScale = new Vector3(2, 2, 1);
		Explosiones(proteccion.AddComponent<Proteccion>());
		camara.AddComponent<BarraDistancia>().personaje = personaje;

		GameObject fondo = new GameObject("Fondo");
		partida.fondo = fondo.AddComponent<MeshRenderer>();
		fondo.AddComponent<Scroll>().velocidad = 0.1f;
		fondo.AddComponent<SeguirObjetoCamara>().camara = camara.transform;
		partida.empezar = new GameObject("Empezar");
		partida.empezar.AddComponent<TextMesh>();
		partida.empezar.AddComponent<Empezar>();

		GameObject checkPoints = new GameObject("GeneradorCheckPoint");
		partida.generadorCheckPoint = checkPoints.AddComponent<GeneradorCheckPoint>();
		partida.generadorCheckPoint.personaje = personaje;
		partida.generadorCheckPoint.checkpoint = Player.Prefab("CheckPoint");
		partida.generadorCheckPoint.checkpoint.AddComponent<MeshRenderer>();
		partida.generadorCheckPoint.checkpoint.AddComponent<ParpadeoCheckPoint>();
		GameObject aviso = partida.generadorCheckPoint.AvisoPeligro = new GameObject("AvisoPeligro");
		aviso.SetActive(false);
		AvisoWarning avisoWarning = aviso.AddComponent<AvisoWarning>();
		avisoWarning.W1 = Hijo(aviso, "W1");
		avisoWarning.W2 = Hijo(aviso, "W2");
		avisoWarning.W3 = Hijo(aviso, "W3");
		avisoWarning.W4 = Hijo(aviso, "W4");
		avisoWarning.WText = Hijo(aviso, "WText");
		foreach (GameObject senal in new[] { avisoWarning.W1, avisoWarning.W2, avisoWarning.W3, avisoWarning.W4, avisoWarning.WText })
		{
			senal.SetActive(false);
		}

		GameObject gameOver = partida.gameOver = new GameObject("CamaraGameOver");
		gameOver.SetActive(false);
		ActualizarValoresGameOver valores = gameOver.AddComponent<ActualizarValoresGameOver>();
		valores.distanciaRecorrida = personaje;
		valores.total = partida.total = Hijo(gameOver, "Total").AddComponent<TextMesh>();
		valores.record = partida.record = Hijo(gameOver, "Record").AddComponent<TextMesh>();
		valores.newRecord = partida.nuevoRecord = Hijo(gameOver, "NuevoRecord");
		partida.nuevoRecord.AddComponent<SpriteRenderer>();
		partida.nuevoRecord.AddComponent<NuevoRecord>();
		new GameObject("ActivarGameOver").AddComponent<ActivarGameOver>().camaraGameOver = gameOver;
		return partida;
	}

	public static GameObject Hijo(GameObject padre, string nombre)
	{
		GameObject hijo = new GameObject(nombre);
		hijo.transform.SetParent(padre.transform);
		return hijo;
	}

	/// <summary>
	/// Gives each explosion field of the script a prefab named after the field, so the explosion
	/// spawned shows which one was chosen.
	/// </summary>
	public static void Explosiones(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.Name.StartsWith("explosion") && field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, Player.Prefab(field.Name));
			}
		}
	}

	/// <summary>
	/// A prefab of a moving thing that meets others by contact: tagged, with a body and a trigger box.
	/// </summary>
	public static GameObject Cosa(string nombre, string tag)
	{
		GameObject cosa = Player.Prefab(nombre);
		cosa.tag = tag;
		cosa.AddComponent<Rigidbody2D>();
		cosa.AddComponent<BoxCollider2D>().isTrigger = true;
		return cosa;
	}

	public static GameObject Crear(GameObject prefab, Vector3 posicion)
	{
		return (GameObject)UnityEngine.Object.Instantiate(prefab, posicion, Quaternion.identity);
	}

	public static void Esperar(float segundos)
	{
		for (int i = (int)Math.Round(segundos / Frame); i > 0; i--)
		{
			Player.Frame(Frame);
		}
	}

	/// <summary>
	/// Runs frames until the condition holds, for at most 200 s of game time.
	/// </summary>
	public static void EsperarHasta(Func<bool> condicion)
	{
		for (int i = 0; i < 10000 && !condicion(); i++)
		{
			Player.Frame(Frame);
		}
	}

	public static void Pulsar(Vector2 donde)
	{
		Player.Frame(Frame, Toque(TouchPhase.Began, donde, Vector2.zero));
	}

	/// <summary>
	/// Keeps the finger still on the screen for the time given.
	/// </summary>
	public static void Mantener(float segundos, Vector2 donde)
	{
		for (int i = (int)Math.Round(segundos / Frame); i > 0; i--)
		{
			Player.Frame(Frame, Toque(TouchPhase.Stationary, donde, Vector2.zero));
		}
	}

	public static void Soltar(Vector2 donde)
	{
		Player.Frame(Frame, Toque(TouchPhase.Ended, donde, Vector2.zero));
	}

	public static void Tocar()
	{
		Pulsar(Centro);
		Soltar(Centro);
	}

	/// <summary>
	/// Press, four frames of moving in equal steps, and release at the end point.
	/// </summary>
	public static void Deslizar(Vector2 desde, Vector2 hasta)
	{
		Pulsar(desde);
		Vector2 paso = (hasta - desde) * 0.25f;
		for (int i = 1; i <= 4; i++)
		{
			Player.Frame(Frame, Toque(TouchPhase.Moved, desde + paso * i, paso));
		}
		Soltar(hasta);
	}

	public static Touch Toque(TouchPhase fase, Vector2 donde, Vector2 movimiento)
	{
		return new Touch { phase = fase, position = donde, deltaPosition = movimiento };
	}
}
