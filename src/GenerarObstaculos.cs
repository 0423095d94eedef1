/*
 * Runs the obstacle sequence for the fall. Each frame while the character is falling, Update
 * compares its travelled distance with a fixed ladder of distance windows. A matching window
 * usually cancels this component's pending spawns and schedules a new Create method with Invoke or
 * InvokeRepeating. The private siguiente flag alternates between 0 and 1 from stage to stage, so a
 * window does not fire again on later frames while the distance stays inside it. Some stages also
 * set the character's permitirInmortal and permitirCohete flags, or store a value in
 * EstadoJuego.estadoJuego.siguienteObstaculo, which Start reads back when a run begins at 2950 or
 * beyond.
 */
using UnityEngine;

public class GenerarObstaculos : MonoBehaviour {
	/// <summary>
	/// Prefabs instantiated by the Create methods below. Every spawn takes its y and z from this
	/// spawner's transform; only some methods override x.
	/// </summary>
	public GameObject obstaculos;
	public GameObject obstaculoDerecha;
	public GameObject laberinto;
	public GameObject obstaculoPasoMedio;
	public GameObject obstaculoPasoEstrecho;
	public GameObject obstaculoPasoMini;
    public GameObject obstaculoAbrirCerrarCentro;
    public GameObject obstaculoAbrirCerrarMedio;
    public GameObject obstaculoAbrirCerrarMini;
    public GameObject obstaculoCentro;
    public GameObject obstaculoAbrirCerrar;
	public GameObject obstaculoGirando;
	public GameObject meteoritos;
	public GameObject reducir;
	public GameObject inmortalidad;
	/// <summary>
	/// Update reads cayendo and distanciaRecorrida from this every frame, and some stages write its
	/// permitirInmortal and permitirCohete flags.
	/// </summary>
	public ControladorPersonaje personaje;
	
	/// <summary>
	/// A window runs only when siguiente equals the value it expects, and it then flips siguiente.
	/// Starting at 1 lets the opening stage fire on the first falling frame.
	/// </summary>
	private int siguiente = 1;
	
	// Use this for initialization
	void Start () {
		// A run starting short of 2950 begins at the opening stage. From 2950 on, the flag comes
		// from the stored siguienteObstaculo, so the first window to open is whichever expects
		// that value.
		if(personaje.distanciaRecorrida < 2950)
            siguiente = 1;
		else
			siguiente = EstadoJuego.estadoJuego.siguienteObstaculo;
	}
	
	/// <summary>
	/// Spawns at the spawner's own position. Only the opening stage below 2950 schedules it.
	/// </summary>
	void CreateObstacle () {
		Instantiate(obstaculos, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Pins x to 0. Stages schedule this every 10 seconds, with the first spawn also 10 seconds
	/// after the stage fires.
	/// </summary>
	void CreateObstacleDerecha() {
		Instantiate(obstaculoDerecha, new Vector3(0f,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	/// <summary>
	/// Uses a fixed x of -0.73. All three labyrinth stages repeat it every 4.5 s after a 4.5 s
	/// delay.
	/// </summary>
	void CreateObstacleLaberinto() {
		Instantiate(laberinto, new Vector3(-0.73f,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	void CreateObstaclePasoMedio() {
		Instantiate(obstaculoPasoMedio, transform.position, Quaternion.identity);
	}
	
	void CreateObstaclePasoEstrecho() {
		Instantiate(obstaculoPasoEstrecho, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Places the spawn one unit left of the spawner; for example, a spawner at x=2 gives x=1.
	/// </summary>
	void CreateObstaclePasoMini() {
		Instantiate(obstaculoPasoMini, new Vector3(transform.position.x-1,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	void CreatePowerReduccion() {
		Instantiate(reducir, new Vector3(0,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	void CreatePowerInmortal() {
		Instantiate(inmortalidad, new Vector3(0,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	void CreateObstaculoAbrirCerrarCentro() {
		Instantiate(obstaculoAbrirCerrarCentro, transform.position, Quaternion.identity);
	}
	
	void CreateObstaculoAbrirCerrarMedio() {
		Instantiate(obstaculoAbrirCerrarMedio, transform.position, Quaternion.identity);
	}
	
	void CreateObstaculoAbrirCerrarMini() {
		Instantiate(obstaculoAbrirCerrarMini, transform.position, Quaternion.identity);
	}
	
	void CreateObstaculoAbrirCerrar() {
		Instantiate(obstaculoAbrirCerrar, transform.position, Quaternion.identity);
	}
	
	/// <summary>
	/// Stages call this only through Invoke with zero delay, never on a repeat, so each such stage
	/// places a single obstaculoGirando.
	/// </summary>
	void CreateObstaculoMovimiento() {
		Instantiate(obstaculoGirando, new Vector3(0,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	/// <summary>
	/// Meteors appear at a fixed x of 2.5, whatever the spawner's own x.
	/// </summary>
	void CreateMeteoritos() {
		Instantiate(meteoritos, new Vector3(2.5f,transform.position.y,transform.position.z), Quaternion.identity);
	}
	
	/// <summary>
	/// Does nothing until personaje.cayendo is true. Many windows are only 5 to 15 units wide. If
	/// one frame's distance jumps over a window, that stage is skipped and siguiente keeps its
	/// value. Later windows that expect the other value then stay closed until one expecting the
	/// current value is reached.
	/// </summary>
	void Update() {
		if(personaje.cayendo) {
			// Opening stage: the first falling frame below 2950 schedules the default obstacle for
			// 3 s later, then every 3.5 s.
			if(personaje.distanciaRecorrida < 2950 && siguiente==1) {
				InvokeRepeating ("CreateObstacle", 3f, 3.5F);
				siguiente = 0;
			}
			// CancelInvoke with no arguments stops every pending Invoke and InvokeRepeating on
			// this component. This pause stage therefore clears the opening spawns, and nothing
			// spawns between 3005 and 3050.
			if(personaje.distanciaRecorrida > 3000 && personaje.distanciaRecorrida < 3005 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}
			// Wide window: the first frame anywhere in 3050–4950 with siguiente at 1 starts this
			// pattern. For example, after the pause fires at 3002, a frame at 3051 starts it.
			if(personaje.distanciaRecorrida > 3050 && personaje.distanciaRecorrida < 4950 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrarCentro", 3f, 3.5F);
				siguiente = 0;
			}
			if(personaje.distanciaRecorrida > 4950 && personaje.distanciaRecorrida < 4960 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}
			// Stores 1 in the shared siguienteObstaculo before starting meteors. Start reads this
			// value when a run begins at 2950 or beyond.
			if(personaje.distanciaRecorrida > 4999 && personaje.distanciaRecorrida < 7000 && siguiente==1) {
				CancelInvoke();
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				InvokeRepeating ("CreateMeteoritos", 2.5f, 3f);
				siguiente = 0;
			}
			if(personaje.distanciaRecorrida > 7000 && personaje.distanciaRecorrida < 7005 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}
			// Through the 21990 stage, each stage cancels the previous pattern and schedules its
			// own in the same frame. One pattern therefore ends exactly where the next begins,
			// with no pause stage between them.
			if(personaje.distanciaRecorrida > 9995 && personaje.distanciaRecorrida < 10050 && siguiente==1) {
				CancelInvoke();
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				InvokeRepeating ("CreateObstaculoAbrirCerrar", 3.5f, 4F);
				siguiente = 0;
			}
			if(personaje.distanciaRecorrida > 11950 && personaje.distanciaRecorrida < 11990 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoMedio", 3f, 3.5F);
				siguiente = 1;
			}
			if(personaje.distanciaRecorrida > 14990 && personaje.distanciaRecorrida < 15050 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateMeteoritos", 2.5f, 3f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			// Turns on both of the character's permitirInmortal and permitirCohete flags. Later
			// stages switch them off again.
			if(personaje.distanciaRecorrida > 18950 && personaje.distanciaRecorrida < 19050 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				
				personaje.permitirCohete = true;
				InvokeRepeating ("CreateObstaclePasoMedio", 2f, 2.5F);
				siguiente = 1;
			}
			// Clears only permitirInmortal; permitirCohete stays as the 18950 stage left it.
			if(personaje.distanciaRecorrida > 19990 && personaje.distanciaRecorrida < 20050 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				InvokeRepeating ("CreateObstaclePasoEstrecho", 2f, 2.5F);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			// Same meteor prefab as the earlier stages, but faster: the first comes after 2 s,
			// then one every 2.5 s.
			if(personaje.distanciaRecorrida > 21990 && personaje.distanciaRecorrida < 21995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				InvokeRepeating ("CreateMeteoritos", 2f, 2.5f);
				siguiente = 1;
			}
			
			// Pause stage: cancels the meteors and only flips the flag, so nothing spawns from
			// 24960 to 24990.
			if(personaje.distanciaRecorrida > 24950 && personaje.distanciaRecorrida < 24960 && siguiente==1) {
				CancelInvoke();
				siguiente = 0;
			}
			
			// The pause already cleared everything, so no CancelInvoke is needed. The zero-delay
			// Invoke spawns one PasoMedio at once, and the repeat adds the next at 2.5 s and then
			// every 3 s, so no gap follows the pause.
			if(personaje.distanciaRecorrida > 24990 && personaje.distanciaRecorrida < 25050 && siguiente==0) {
				Invoke("CreateObstaclePasoMedio",0);
				InvokeRepeating ("CreateObstaclePasoMedio", 2.5f, 3f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 26950 && personaje.distanciaRecorrida < 26960 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoMedio", 2f, 2.5f);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 29990 && personaje.distanciaRecorrida < 30050 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrar", 4.5f, 5F);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 31950 && personaje.distanciaRecorrida < 31960 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrarCentro", 2f, 2.5F);
				siguiente = 0;
			}
			
			// Both character flags go false before the PasoMini pattern starts.
			if(personaje.distanciaRecorrida > 33990 && personaje.distanciaRecorrida < 33995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
			
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstaclePasoMini", 2.5f, 3f);
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 34950 && personaje.distanciaRecorrida < 35060 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstacleLaberinto", 4.5f, 4.5F);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 35990 && personaje.distanciaRecorrida < 35995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				InvokeRepeating ("CreateObstaclePasoMedio",2.5f, 3f);
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 37950 && personaje.distanciaRecorrida < 37995 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateMeteoritos",2f, 2.5f);
				siguiente = 0;
			}
			
			// A single obstaculoGirando replaces the meteors. No repeat is scheduled, so nothing
			// else spawns here until the 40990 stage.
			if(personaje.distanciaRecorrida > 39990 && personaje.distanciaRecorrida < 40005 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateObstaculoMovimiento",0);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}

			// An immediate spawn plus a repeat at 2.5 s and then every 3 s, as in the 24990 stage.
			if(personaje.distanciaRecorrida > 40990 && personaje.distanciaRecorrida < 40995 && siguiente==1) {
				CancelInvoke();
				Invoke("CreateObstaclePasoEstrecho",0);
				InvokeRepeating ("CreateObstaclePasoEstrecho",2.5f, 3f);
				siguiente = 0;
			}
			
			// The Derecha pattern's first spawn comes 10 s after this stage, then one every 10 s
			// until the 47290 stage cancels it.
			if(personaje.distanciaRecorrida > 44990 && personaje.distanciaRecorrida < 45005 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstacleDerecha",10, 10);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 47290 && personaje.distanciaRecorrida < 47295 && siguiente==1) {
				CancelInvoke();
				Invoke ("CreateObstaclePasoMedio",0);
				InvokeRepeating ("CreateObstaclePasoMedio",2.5f, 2.5f);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 49990 && personaje.distanciaRecorrida < 50005 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoMedio",2.5f, 2.5f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 51990 && personaje.distanciaRecorrida < 51995 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateMeteoritos",1.5f, 1.5f);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 53990 && personaje.distanciaRecorrida < 53995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstaclePasoMini", 2.5f, 3f);
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 54990 && personaje.distanciaRecorrida < 55005 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				InvokeRepeating ("CreateObstaculoAbrirCerrarCentro",2f, 2f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 56490 && personaje.distanciaRecorrida < 56495 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrar",3.5f, 4F);
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 57990 && personaje.distanciaRecorrida < 57995 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstacleLaberinto",4.5f, 4.5F);
				siguiente = 0;
			}
			
			// Cancels the labyrinth and schedules nothing, so this spawner places no obstacles
			// from 60005 to the 61990 stage.
			if(personaje.distanciaRecorrida > 59990 && personaje.distanciaRecorrida < 60005 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 61990 && personaje.distanciaRecorrida < 61995 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				InvokeRepeating ("CreateObstaclePasoEstrecho",2f, 2.5f);
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 62990 && personaje.distanciaRecorrida < 62995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateObstaculoMovimiento",0);
				siguiente = 1;
			}
			
			// No CancelInvoke here: the 62990 stage already cancelled everything, and its only
			// call was a zero-delay one-shot. This PasoEstrecho repeat is therefore the only
			// pattern added.
			if(personaje.distanciaRecorrida > 63990 && personaje.distanciaRecorrida < 63995 && siguiente==1) {
				InvokeRepeating ("CreateObstaclePasoEstrecho",2f, 2.5f);
				siguiente = 0;
			}

			// Flag-only stage: PasoEstrecho keeps repeating, and flipping siguiente to 1 is what
			// opens the 64990 window.
			if(personaje.distanciaRecorrida > 64100 && personaje.distanciaRecorrida < 64105 && siguiente==0) {
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 64990 && personaje.distanciaRecorrida < 65005 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstacleDerecha",10, 10);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 67190 && personaje.distanciaRecorrida < 67195 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoMini",2.5f, 2.5f);
				siguiente = 1;
			}

			// Cancels PasoMini and schedules nothing, leaving no spawns from this spawner between
			// 70005 and the 74990 stage.
			if(personaje.distanciaRecorrida > 69990 && personaje.distanciaRecorrida < 70005 && siguiente==1) {
				CancelInvoke();
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 74990 && personaje.distanciaRecorrida < 75005 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateMeteoritos",1.5f, 1.5f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}
			
			// Flips the flag without cancelling, so the meteors from the 74990 stage keep running.
			if(personaje.distanciaRecorrida > 75990 && personaje.distanciaRecorrida < 76005 && siguiente==1) {
				siguiente = 0;
			}
			
			// Also without CancelInvoke, this adds a second meteor repeat (first at 1.5 s, then
			// every 2 s) beside the one running every 1.5 s. Both run until the 79990 stage
			// cancels them.
			if(personaje.distanciaRecorrida > 77990 && personaje.distanciaRecorrida < 78005 && siguiente==0) {
				InvokeRepeating ("CreateMeteoritos",1.5f, 2f);
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 79990 && personaje.distanciaRecorrida < 80005 && siguiente==1) {
				CancelInvoke();
				Invoke ("CreateObstaculoAbrirCerrarMedio",0);
				InvokeRepeating ("CreateObstaculoAbrirCerrarMedio",3f, 3f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 81990 && personaje.distanciaRecorrida < 81995 && siguiente==0) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoEstrecho",2f, 2.5f);
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 84990 && personaje.distanciaRecorrida < 85005 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrar",4f, 4.5F);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 87000 && personaje.distanciaRecorrida < 87005 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 87390 && personaje.distanciaRecorrida < 87395 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstacleDerecha",10, 10);
				siguiente = 0;
			}
			
			// Like the 91800 stage, this pause stops the current pattern shortly before the next
			// stage starts another.
			if(personaje.distanciaRecorrida > 89900 && personaje.distanciaRecorrida < 89905 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 89990 && personaje.distanciaRecorrida < 90005 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstacleLaberinto",4.5f, 4.5F);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			if(personaje.distanciaRecorrida > 91800 && personaje.distanciaRecorrida < 91805 && siguiente==0) {
				CancelInvoke();
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 93290 && personaje.distanciaRecorrida < 93295 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaclePasoEstrecho",2f, 2.5f);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 94995 && personaje.distanciaRecorrida < 95005 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateObstaculoMovimiento",0);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;				
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 95990 && personaje.distanciaRecorrida < 95995 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrarMedio",2f, 2.5f);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 98990 && personaje.distanciaRecorrida < 98995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstaclePasoMini", 2.5f, 3f);
				siguiente = 1;
			}

			// permitirCohete becomes true while permitirInmortal stays false. Nothing is scheduled
			// until the 104995 stage.
			if(personaje.distanciaRecorrida > 99990 && personaje.distanciaRecorrida < 100005 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = true;
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 104995 && personaje.distanciaRecorrida < 105005 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				InvokeRepeating ("CreateObstaclePasoMini", 2.5f, 3f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 105990 && personaje.distanciaRecorrida < 105995 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				Invoke ("CreateObstaculoAbrirCerrar",0);
				InvokeRepeating ("CreateObstaculoAbrirCerrar",4f, 4.5F);
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 106990 && personaje.distanciaRecorrida < 106995 && siguiente==0) {
				CancelInvoke();
				// The fastest meteor rate in the ladder: one per second, starting one second after
				// this stage.
				InvokeRepeating ("CreateMeteoritos",1f, 1f);
				siguiente = 1;
			}
			
			if(personaje.distanciaRecorrida > 109995 && personaje.distanciaRecorrida < 110005 && siguiente==1) {
				CancelInvoke();
				InvokeRepeating ("CreateObstaculoAbrirCerrarMini",2f, 2f);
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}
			
			if(personaje.distanciaRecorrida > 111990 && personaje.distanciaRecorrida < 111995 && siguiente==0) {
				CancelInvoke();
				personaje.permitirInmortal = false;
				InvokeRepeating ("CreateObstaclePasoMini", 2f, 2.5f);
				siguiente = 1;
			}

			if(personaje.distanciaRecorrida > 114995 && personaje.distanciaRecorrida < 115005 && siguiente==1) {
				CancelInvoke();
				personaje.permitirInmortal = true;
				EstadoJuego.estadoJuego.siguienteObstaculo = 1;
				siguiente = 0;
			}

			// Last stage: cancels everything and stores 0. No window lies beyond 120005, so this
			// spawner schedules nothing more.
			if(personaje.distanciaRecorrida > 119990 && personaje.distanciaRecorrida < 120005 && siguiente==0) {
				CancelInvoke();
				EstadoJuego.estadoJuego.siguienteObstaculo = 0;
				siguiente = 1;
			}

		}
	}
}
