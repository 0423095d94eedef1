/*
 * Spawns enemy prefabs on a schedule set by how far the linked ControladorPersonaje has travelled.
 * Update acts only while personaje.cayendo is true and walks a long chain of distance windows.
 * Each window that matches schedules Create methods through Unity's Invoke and InvokeRepeating,
 * often after CancelInvoke clears earlier schedules, and may switch the character's
 * permitirInmortal and permitirCohete flags. The private crearEnemigos flag flips between 1 and 0
 * in every window, so a window acts once and the next window, which expects the other value,
 * becomes reachable. Some windows copy that flag into EstadoJuego.estadoJuego, and Start reads it
 * back when the run begins at distance 999 or more.
 */
using UnityEngine;

public class GenerarEnemigos : MonoBehaviour {

	/// <summary>
	/// Each GameObject field is a prefab that one Create method clones with Instantiate. A null
	/// prefab makes Instantiate throw only when that method runs, not when its window matches.
	/// </summary>
	public GameObject kamikace;
	public GameObject ovni;
	public GameObject ovniDispara;
	public GameObject ovniDisparaArriba;
	public GameObject ovniGiganteSuperior;
	public GameObject ovniGiganteInferior;
	public GameObject ovniHumo;
	public GameObject ovniIman;
	public GameObject ovniLaser;
	public GameObject ovniLaserCorto;
	public GameObject ovniLimiteLaser;
	public GameObject ovniMinas;
	public GameObject ovniLateralIzquierdo;
	public GameObject ovniLateralDerecho;
	public GameObject MensajeFinal;
	/// <summary>
	/// Start and Update both dereference this every time they run, so it must be assigned in the
	/// scene. Some windows also write its permitirInmortal and permitirCohete flags.
	/// </summary>
	public ControladorPersonaje personaje;
	/// <summary>
	/// This is the parity flag for the distance windows. Every window requires one value and leaves
	/// the other, so it stops matching after its first frame. For example, the first window needs 1
	/// and sets 0, the 999 to 1004 window needs 0 and sets 1, and the 2300 to 3000 window needs 1
	/// again.
	/// </summary>
	private int crearEnemigos = 1;


	/// <summary>
	/// Below 999 the run starts at 1 so the opening window can fire. Otherwise it uses the saved
	/// value. Every window that saves it stores the value that same window requires (0 at 999 to
	/// 1004, 1 at 4999 to 6999), so a start that lands inside such a window can match it again.
	/// </summary>
	void Start () {
		if (personaje.distanciaRecorrida < 999f) {
			crearEnemigos = 1;
		} else {
			crearEnemigos = EstadoJuego.estadoJuego.crearEnemigos;
		}
	}
	/// <summary>
	/// Only the last window schedules this, 2 seconds after its CancelInvoke, so that cancel cannot
	/// remove it.
	/// </summary>
	void CreateMensajeFinal(){
		Instantiate (MensajeFinal, new Vector3(0, transform.position.y, transform.position.z), Quaternion.identity);
	}
	/// <summary>
	/// This is the only spawn placed exactly at this transform's position, x included.
	/// </summary>
	void CreateKamikace(){
		Instantiate (kamikace, transform.position, Quaternion.identity);
		
	}
	/// <summary>
	/// Spawns use a fixed x per enemy type and offsets from this object's y and z. With this object
	/// at y 100 and z 0, the ovni appears at (-5, 111, 0). Every clone's root gets
	/// Quaternion.identity.
	/// </summary>
	void CreateOvni(){
		Instantiate (ovni, new Vector3(-5, transform.position.y + 11, transform.position.z), Quaternion.identity);
	}
	void CreateOvniDispara(){
		Instantiate (ovniDispara, new Vector3(-5, transform.position.y + 3.6f, transform.position.z), Quaternion.identity);
	}
	void CreateOvniDisparaArriba(){
		// This is the only spawner that also moves z, 18 units behind this object.
		Instantiate (ovniDisparaArriba, new Vector3(-5, transform.position.y + 12.6f, transform.position.z -18), Quaternion.identity);
	}
	void CreateOvniGiganteSuperior(){
		Instantiate (ovniGiganteSuperior, new Vector3(0, transform.position.y + 13, transform.position.z), Quaternion.identity);
	}
	void CreateOvniGiganteInferior(){
		Instantiate (ovniGiganteInferior, new Vector3(0, transform.position.y, transform.position.z), Quaternion.identity);
	}
	void CreateOvniHumo(){
		Instantiate (ovniHumo, new Vector3(0, transform.position.y, transform.position.z), Quaternion.identity);
	}
	void CreateOvniIman(){
		Instantiate (ovniIman, new Vector3(-2, transform.position.y, transform.position.z), Quaternion.identity);
	}
	void CreateOvniLateralIzquierdo(){
		Instantiate (ovniLateralIzquierdo, new Vector3(-2.8f, transform.position.y, transform.position.z), Quaternion.identity);
	}
	void CreateOvniLateralDerecho(){
		Instantiate (ovniLateralDerecho, new Vector3(2.7f, transform.position.y, transform.position.z), Quaternion.identity);
	}
	/// <summary>
	/// This is the same spot as CreateOvniLaserCorto except for z, which is 5 further.
	/// </summary>
	void CreateOvniLaser(){
		Instantiate (ovniLaser, new Vector3(-5, transform.position.y + 3.6f, transform.position.z + 5), Quaternion.identity);
	}
	void CreateOvniLaserCorto(){
		Instantiate (ovniLaserCorto, new Vector3(-5, transform.position.y + 3.6f, transform.position.z), Quaternion.identity);
	}
	void CreateOvniLimiteLaser(){
		Instantiate (ovniLimiteLaser, new Vector3(0, transform.position.y + 13, transform.position.z), Quaternion.identity);
	}
	void CreateOvniMinas(){
		Instantiate (ovniMinas, new Vector3(-1.5f, transform.position.y + 13, transform.position.z), Quaternion.identity);
	}

	/// <summary>
	/// Every Create method is named by a string in Invoke or InvokeRepeating, so renaming one
	/// without changing these strings leaves its schedule calling nothing. CancelInvoke with no
	/// arguments drops every pending call on this component, including one-shot Invokes queued by
	/// an earlier window.
	/// </summary>
	void Update () {
	// While cayendo is false, no window is checked. Calls already queued still run, because this
	// gate only skips the checks.
	if (personaje.cayendo == true) {
			// Any distance below 998 matches here while the flag is 1. The first falling frame
			// starts an ovni cycle: the first spawn comes after 4 seconds and the next every 4.5
			// seconds.
			if (personaje.distanciaRecorrida < 998 && crearEnemigos == 1) {
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				crearEnemigos = 0;
			}
			// This replaces the opening cycle with one shooting ovni and saves 0, the value this
			// window requires.
			if (personaje.distanciaRecorrida > 999 && personaje.distanciaRecorrida < 1004 && crearEnemigos == 0) {
				CancelInvoke ();
				Invoke ("CreateOvniDispara", 0);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			
			}
		// This window does not call CancelInvoke, and neither does the 3000 window. Such windows
		// add to what is already scheduled instead of replacing it.
		if (personaje.distanciaRecorrida > 2300 && personaje.distanciaRecorrida < 3000 && crearEnemigos == 1) {
				Invoke ("CreateOvniMinas", 0);
				crearEnemigos = 0;	
			}
		if (personaje.distanciaRecorrida > 3000 && personaje.distanciaRecorrida < 4999 && crearEnemigos == 0) {
				InvokeRepeating ("CreateOvni", 6, 6.5f);
				crearEnemigos = 1;
			}
			// This cancels the slower 6 / 6.5 second cycle from 3000 and restarts it at 4 / 4.5
			// seconds, plus two magnet ovnis 20 seconds apart.
			if (personaje.distanciaRecorrida > 4999 && personaje.distanciaRecorrida < 6999 && crearEnemigos == 1) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				Invoke ("CreateOvniIman", 0);
				Invoke ("CreateOvniIman", 20);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			// This window is 5 units wide, so it needs a frame that lands between 7000 and
			// 7005.
			if (personaje.distanciaRecorrida > 7000 && personaje.distanciaRecorrida < 7005 && crearEnemigos == 0) {
				CancelInvoke ();
				// Both character flags stay off through the giant ovni until the 7900 window turns
				// them back on.
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniGiganteSuperior", 0);
				crearEnemigos = 1;
			}
			// This window is 100 units wide, which is easier to hit in one frame than the 5-unit
			// ones.
			if (personaje.distanciaRecorrida > 7900 && personaje.distanciaRecorrida < 8000 && crearEnemigos == 1) {
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				Invoke ("CreateOvniHumo", 0);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 8900 && personaje.distanciaRecorrida < 8950 && crearEnemigos == 0) {
				Invoke ("CreateOvniLateralDerecho", 0);
				// The upward shooter follows the right side ovni by 3 seconds.
				Invoke ("CreateOvniDisparaArriba", 3);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 9999 && personaje.distanciaRecorrida < 10050 && crearEnemigos == 1) {
				// The immediate call plus the repeating one give ovnis at 0, 4, 8.5, 13 seconds
				// and so on.
				Invoke ("CreateOvni", 0);
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 11900 && personaje.distanciaRecorrida < 11950 && crearEnemigos == 0) {
				CancelInvoke ();
				// This replaces the 4 / 4.5 cycle with a faster 3.5 / 4 one.
				InvokeRepeating ("CreateOvni", 3.5f, 4f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 12990 && personaje.distanciaRecorrida < 12995 && crearEnemigos == 1) {
				CancelInvoke ();
				// The CancelInvoke ends the ovni cycle, so only shooting ovnis remain: the first
				// at 8 seconds, then every 8.5.
				InvokeRepeating ("CreateOvniDispara", 8, 8.5f);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 14950 && personaje.distanciaRecorrida < 15050 && crearEnemigos == 0) {
				CancelInvoke ();
				// Both flags go off here. The next window that sets permitirInmortal or
				// permitirCohete to true is 29990 and 41950 respectively.
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniLaser", 0);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 16990 && personaje.distanciaRecorrida < 16995 && crearEnemigos == 1) {
				// Without CancelInvoke, this adds a 4 / 4.5 second ovni cycle to whatever 14950
				// left pending.
				Invoke ("CreateOvniGiganteSuperior", 0);
				Invoke ("CreateOvniLaser", 0);
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 19900 && personaje.distanciaRecorrida < 20050 && crearEnemigos == 0) {
				CancelInvoke ();
				// This is the densest ovni cycle so far: the first at 1.5 seconds, then every 2.
				InvokeRepeating ("CreateOvni", 1.5f, 2f);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 21990 && personaje.distanciaRecorrida < 21995 && crearEnemigos == 1) {
				// This adds a shooting ovni every 10 seconds alongside the 2-second ovni cycle
				// from 19900.
				InvokeRepeating ("CreateOvniDispara", 9.5f, 10);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 24990 && personaje.distanciaRecorrida < 25050 && crearEnemigos == 0) {
				CancelInvoke ();
				// Nine kamikazes come every 3 seconds from 0 to 24. The 26990 window does not
				// cancel, so they can overlap its mines. The CancelInvoke at 29990 drops any not
				// yet spawned.
				Invoke ("CreateKamikace", 0);
				Invoke ("CreateKamikace", 3);
				Invoke ("CreateKamikace", 6);
				Invoke ("CreateKamikace", 9);
				Invoke ("CreateKamikace", 12);
				Invoke ("CreateKamikace", 15);
				Invoke ("CreateKamikace", 18);
				Invoke ("CreateKamikace", 21);
				Invoke ("CreateKamikace", 24);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 26990 && personaje.distanciaRecorrida < 26995 && crearEnemigos == 1) {
				// Only permitirInmortal is switched here. permitirCohete keeps its last value.
				personaje.permitirInmortal = false;
				Invoke ("CreateOvniMinas", 0);
				// One mine layer comes now and then one every 6 seconds, starting at 5.
				InvokeRepeating ("CreateOvniMinas", 5, 6);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 29990 && personaje.distanciaRecorrida < 30050 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				// Five kamikazes 6 seconds apart run beside a 3 / 3.5 second ovni cycle.
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				Invoke ("CreateKamikace", 0);
				Invoke ("CreateKamikace", 6);
				Invoke ("CreateKamikace", 12);
				Invoke ("CreateKamikace", 18);
				Invoke ("CreateKamikace", 24);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 31990 && personaje.distanciaRecorrida < 31995 && crearEnemigos == 1) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				// These are two independent cycles: ovnis every 3.5 seconds, and shooting ovnis at
				// 0, 10, 20.5, 31 seconds.
				Invoke ("CreateOvniDispara", 0);
				InvokeRepeating ("CreateOvniDispara", 10, 10.5f);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 34990 && personaje.distanciaRecorrida < 35050 && crearEnemigos == 0) {
				// This only clears schedules and saves 0, leaving nothing scheduled until 35990.
				CancelInvoke ();
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 35990 && personaje.distanciaRecorrida < 35995 && crearEnemigos == 1) {
				CancelInvoke ();
				// In time order: shooting at 0, left side at 1, upward at 9, shooting at 19,
				// upward at 20.
				Invoke ("CreateOvniLateralIzquierdo", 1);
				Invoke ("CreateOvniDispara", 0);
				Invoke ("CreateOvniDisparaArriba", 9);
				Invoke ("CreateOvniDispara", 19);
				Invoke ("CreateOvniDisparaArriba", 20);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 37950 && personaje.distanciaRecorrida < 37995 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniLaser", 0);
				// The laser and the lower giant spawn together, with an ovni cycle starting 4
				// seconds later.
				Invoke ("CreateOvniGiganteInferior", 0);
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 39990 && personaje.distanciaRecorrida < 40005 && crearEnemigos == 1) {
				CancelInvoke ();
				Invoke ("CreateOvni", 0);
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				Invoke ("CreateOvniMinas", 0);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 41950 && personaje.distanciaRecorrida < 41995 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				// Magnets come at 0 and 10, an upward shooter at 16, and a shooting ovni at 24.
				// All are dropped if 44990 is reached first.
				Invoke ("CreateOvniIman", 0);
				Invoke ("CreateOvniIman", 10);
				Invoke ("CreateOvniDisparaArriba", 16);
				Invoke ("CreateOvniDispara", 24);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 43990 && personaje.distanciaRecorrida < 43995 && crearEnemigos == 1) {
				// There is no CancelInvoke here, so the smoke ovni joins whatever 41950 still has
				// pending.
				Invoke ("CreateOvniHumo", 0);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 44990 && personaje.distanciaRecorrida < 45005 && crearEnemigos == 0) {
				CancelInvoke ();
				Invoke ("CreateOvniLaserCorto", 0);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 47390 && personaje.distanciaRecorrida < 47395 && crearEnemigos == 1) {
				// Both flags go off for the upper giant. 48390 turns them back on and cancels
				// anything left.
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniGiganteSuperior", 0);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 48390 && personaje.distanciaRecorrida < 48395 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				Invoke ("CreateOvniDisparaArriba", 0);
				// Six kamikazes 3 seconds apart come with one upward shooter at the start.
				Invoke ("CreateKamikace", 0);
				Invoke ("CreateKamikace", 3);
				Invoke ("CreateKamikace", 6);
				Invoke ("CreateKamikace", 9);
				Invoke ("CreateKamikace", 12);
				Invoke ("CreateKamikace", 15);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 49990 && personaje.distanciaRecorrida < 50005 && crearEnemigos == 1) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				Invoke ("CreateOvniMinas", 0);
				// Mines come at 0, then every 4.5 seconds from 4.
				InvokeRepeating ("CreateOvniMinas", 4, 4.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 51990 && personaje.distanciaRecorrida < 51995 && crearEnemigos == 0) {
				CancelInvoke ();
				// permitirInmortal is already false from 49990, so only permitirCohete changes
				// here.
				personaje.permitirCohete = false;
				Invoke ("CreateOvniGiganteInferior", 0);
				Invoke ("CreateOvni", 0);
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 53190 && personaje.distanciaRecorrida < 53195 && crearEnemigos == 1) {
				// This spawns nothing. It restores both flags and sets the flag to 0, so 53200 can
				// set it back to 1 for 54990, which requires 1.
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 53200 && personaje.distanciaRecorrida < 53205 && crearEnemigos == 0) {
				// This only re-aligns the parity for 54990.
				crearEnemigos = 1;
			}

			if (personaje.distanciaRecorrida > 54990 && personaje.distanciaRecorrida < 55005 && crearEnemigos == 1) {
				CancelInvoke ();
				// The only schedule is an ovni cycle: the first at 2 seconds, then every 2.5.
				InvokeRepeating ("CreateOvni", 2, 2.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 59990 && personaje.distanciaRecorrida < 60005 && crearEnemigos == 0) {
				CancelInvoke ();
				// Upward shooters and shooting ovnis repeat every 6 and 8 seconds. The one-off
				// left side ovni waits 5 seconds.
				Invoke ("CreateOvniLateralIzquierdo", 5);
				Invoke ("CreateOvniGiganteSuperior", 0);
				Invoke ("CreateOvniLaser", 0);
				Invoke ("CreateOvniDisparaArriba", 0);
				InvokeRepeating ("CreateOvniDisparaArriba", 6, 6f);
				InvokeRepeating ("CreateOvniDispara", 8, 8f);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}

			if (personaje.distanciaRecorrida > 61990 && personaje.distanciaRecorrida < 61995 && crearEnemigos == 1) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 2, 2f);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 61990 && personaje.distanciaRecorrida < 61995 && crearEnemigos == 0) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 2, 2f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 62990 && personaje.distanciaRecorrida < 62995 && crearEnemigos == 1) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				// Two mine layers 10 seconds apart come with a 3 / 3.5 second ovni cycle.
				Invoke ("CreateOvniMinas", 0);
				Invoke ("CreateOvniMinas", 10);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 64990 && personaje.distanciaRecorrida < 65005 && crearEnemigos == 0) {
				CancelInvoke ();
				Invoke ("CreateOvniLaserCorto", 0);
				// Five shooting ovnis come 7 seconds apart, from 5 to 33, after the short laser.
				Invoke ("CreateOvniDispara", 5);
				Invoke ("CreateOvniDispara", 12);
				Invoke ("CreateOvniDispara", 19);
				Invoke ("CreateOvniDispara", 26);
				Invoke ("CreateOvniDispara", 33);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 67390 && personaje.distanciaRecorrida < 67395 && crearEnemigos == 1) {
				CancelInvoke ();
				// This clears everything and queues only a smoke ovni 10 seconds later.
				Invoke ("CreateOvniHumo", 10);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 68990 && personaje.distanciaRecorrida < 68995 && crearEnemigos == 0) {
				// There is no CancelInvoke, so this 2-second ovni cycle lasts until 69990 cancels
				// it.
				InvokeRepeating ("CreateOvni", 2, 2);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 69090 && personaje.distanciaRecorrida < 69095 && crearEnemigos == 1) {
				// This spawns nothing. Setting 0 lets 69990, which requires 0, match.
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 69990 && personaje.distanciaRecorrida < 70005 && crearEnemigos == 0) {
				CancelInvoke ();
				// permitirCohete is switched on while permitirInmortal is switched off.
				personaje.permitirCohete = true;
				personaje.permitirInmortal = false;
				Invoke ("CreateOvniDisparaArriba", 0);
				Invoke ("CreateOvniDispara", 1);
				InvokeRepeating ("CreateOvniDisparaArriba", 6, 6.5f);
				InvokeRepeating ("CreateOvniDispara", 6, 6.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 71090 && personaje.distanciaRecorrida < 71095 && crearEnemigos == 1) {
				// This only re-aligns the parity to 0 for 72490.
				crearEnemigos = 0;
			}

			if (personaje.distanciaRecorrida > 72490 && personaje.distanciaRecorrida < 72500 && crearEnemigos == 0) {
				CancelInvoke ();
				// Both types start at 3.3 seconds and repeat every 3.4, so each upward shooter
				// arrives with a shooting ovni.
				InvokeRepeating ("CreateOvniDisparaArriba", 3.3f, 3.4f);
				InvokeRepeating ("CreateOvniDispara", 3.3f, 3.4f);
				crearEnemigos = 1;
			}

			if (personaje.distanciaRecorrida > 74990 && personaje.distanciaRecorrida < 75005 && crearEnemigos == 1) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				// Side ovnis alternate left and right at 0, 18, 36, 54, 68 and 72 seconds.
				Invoke ("CreateOvniLateralIzquierdo", 0);
				Invoke ("CreateOvniLateralDerecho", 18);
				Invoke ("CreateOvniLateralIzquierdo", 36);
				Invoke ("CreateOvniLateralDerecho", 54);
				Invoke ("CreateOvniLateralIzquierdo", 68);
				Invoke ("CreateOvniLateralDerecho", 72);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 79990 && personaje.distanciaRecorrida < 80005 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				Invoke ("CreateOvniDisparaArriba", 0);
				// One upward shooter comes now, then one every 8.5 seconds from 8.
				InvokeRepeating ("CreateOvniDisparaArriba", 8, 8.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 81990 && personaje.distanciaRecorrida < 81995 && crearEnemigos == 1) {
				CancelInvoke ();
				// Magnets come at 3 and 15, and kamikazes every 3 seconds from 6 to 24. At 15
				// seconds a magnet and a kamikaze spawn together.
				Invoke ("CreateOvniIman", 3);
				Invoke ("CreateOvniIman", 15);
				Invoke ("CreateKamikace", 6);
				Invoke ("CreateKamikace", 9);
				Invoke ("CreateKamikace", 12);
				Invoke ("CreateKamikace", 15);
				Invoke ("CreateKamikace", 18);
				Invoke ("CreateKamikace", 21);
				Invoke ("CreateKamikace", 24);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 83490 && personaje.distanciaRecorrida < 83495 && crearEnemigos == 0) {
				Invoke ("CreateOvniMinas", 0);
				// There is no CancelInvoke, so a 2.5-second mine cycle joins the magnets and
				// kamikazes from 81990 until 84990 cancels everything.
				InvokeRepeating ("CreateOvniMinas", 2.5f, 2.5f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 84990 && personaje.distanciaRecorrida < 85005 && crearEnemigos == 1) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				Invoke ("CreateOvniHumo", 2);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 86290 && personaje.distanciaRecorrida < 86295 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				// The immediate ovni plus the repeating one give spawns at 0, 3, 6.5 seconds and
				// so on.
				Invoke ("CreateOvni", 0);
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 87390 && personaje.distanciaRecorrida < 87395 && crearEnemigos == 1) {
				// There is no CancelInvoke, so the 86290 ovni cycle keeps running through this
				// section.
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniLaserCorto", 0);
				Invoke ("CreateOvniDispara", 5);
				Invoke ("CreateOvniDispara", 12);
				Invoke ("CreateOvniDispara", 19);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 89990 && personaje.distanciaRecorrida < 90005 && crearEnemigos == 0) {
				CancelInvoke ();
				// This only clears schedules and saves 0. Nothing is scheduled until 91950.
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 91950 && personaje.distanciaRecorrida < 91955 && crearEnemigos == 1) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniLaser", 0);
				// The laser and first mine layer come at once. The lower giant arrives with the
				// second mine layer at 6 seconds, and mines continue at 12 and 18.
				Invoke ("CreateOvniGiganteInferior", 6);
				Invoke ("CreateOvniMinas", 0);
				Invoke ("CreateOvniMinas", 6);
				Invoke ("CreateOvniMinas", 12);
				Invoke ("CreateOvniMinas", 18);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 93290 && personaje.distanciaRecorrida < 93295 && crearEnemigos == 0) {
				CancelInvoke ();
				// The upper giant and an ovni spawn at once, then ovnis every 3.5 seconds from 3.
				Invoke ("CreateOvniGiganteSuperior", 0);
				Invoke ("CreateOvni", 0);
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 94995 && personaje.distanciaRecorrida < 95005 && crearEnemigos == 1) {
				CancelInvoke ();
				// The same ovni cycle restarts, with upward shooters every 6.5 seconds from 6.
				InvokeRepeating ("CreateOvni", 3, 3.5f);
				InvokeRepeating ("CreateOvniDisparaArriba", 6, 6.5f);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 96990 && personaje.distanciaRecorrida < 96995 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				// Two magnets come 10 seconds apart, with both character flags back on.
				Invoke ("CreateOvniIman", 0);
				Invoke ("CreateOvniIman", 10);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 97990 && personaje.distanciaRecorrida < 97995 && crearEnemigos == 1) {
				CancelInvoke ();
				// This is a fixed 3-second ovni cycle with nothing else.
				InvokeRepeating ("CreateOvni", 3, 3f);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 99995 && personaje.distanciaRecorrida < 100005 && crearEnemigos == 0) {
				CancelInvoke ();
				InvokeRepeating ("CreateOvni", 4, 4.5f);
				// This is the longest one-shot batch: smoke at 0, 18, 36, 54, 72 and 80, and mines
				// every 8 seconds up to 88, then again at 89 and 90, all on top of a 4 / 4.5 ovni
				// cycle. The CancelInvoke at 104995 drops any still pending.
				Invoke ("CreateOvniHumo", 0);
				Invoke ("CreateOvniHumo", 18);
				Invoke ("CreateOvniHumo", 36);
				Invoke ("CreateOvniHumo", 54);
				Invoke ("CreateOvniHumo", 72);
				Invoke ("CreateOvniHumo", 80);
				Invoke ("CreateOvniMinas", 0);
				Invoke ("CreateOvniMinas", 8);
				Invoke ("CreateOvniMinas", 16);
				Invoke ("CreateOvniMinas", 24);
				Invoke ("CreateOvniMinas", 32);
				Invoke ("CreateOvniMinas", 40);
				Invoke ("CreateOvniMinas", 48);
				Invoke ("CreateOvniMinas", 56);
				Invoke ("CreateOvniMinas", 64);
				Invoke ("CreateOvniMinas", 72);
				Invoke ("CreateOvniMinas", 80);
				Invoke ("CreateOvniMinas", 88);
				Invoke ("CreateOvniMinas", 89);
				Invoke ("CreateOvniMinas", 90);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 104995 && personaje.distanciaRecorrida < 105005 && crearEnemigos == 1) {
				CancelInvoke ();
				// Only the upper giant is queued. The CancelInvoke ends the 99995 batch.
				Invoke ("CreateOvniGiganteSuperior", 0);
				EstadoJuego.estadoJuego.crearEnemigos = 1;
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 105990 && personaje.distanciaRecorrida < 105995 && crearEnemigos == 0) {
				CancelInvoke ();
				Invoke ("CreateOvni", 0);
				// The immediate ovni plus a 2-second cycle starting at 1.5 seconds come here.
				InvokeRepeating ("CreateOvni", 1.5f, 2f);
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 106990 && personaje.distanciaRecorrida < 106995 && crearEnemigos == 1) {
				CancelInvoke ();
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				// Giants alternate lower and upper every 10 seconds, from 0 to 30, with both
				// character flags off.
				Invoke ("CreateOvniGiganteInferior", 0);
				Invoke ("CreateOvniGiganteSuperior", 10);
				Invoke ("CreateOvniGiganteInferior", 20);
				Invoke ("CreateOvniGiganteSuperior", 30);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 109995 && personaje.distanciaRecorrida < 110005 && crearEnemigos == 0) {
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				Invoke ("CreateOvniMinas", 0);
				Invoke ("CreateOvni", 0);
				// The immediate ovni, then one every 2 seconds starting at 1, run beside a single
				// mine layer.
				InvokeRepeating ("CreateOvni", 1, 2f);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
			if (personaje.distanciaRecorrida > 111990 && personaje.distanciaRecorrida < 111995 && crearEnemigos == 1) {
				CancelInvoke ();
				// Kamikazes are the only spawn: the first at 3 seconds, then every 3.5.
				InvokeRepeating ("CreateKamikace", 3, 3.5f);
				crearEnemigos = 0;
			}

			if (personaje.distanciaRecorrida > 114995 && personaje.distanciaRecorrida < 115005 && crearEnemigos == 0) {
				CancelInvoke ();
				// Four cycles run: shooting and upward shooters together every 6 seconds from 5,
				// left side every 15 from 15, and right side every 16 from 16.
				Invoke ("CreateOvniDispara", 0);
				Invoke ("CreateOvniDisparaArriba", 1);
				Invoke ("CreateOvniLateralIzquierdo", 0);
				Invoke ("CreateOvniLateralDerecho", 1);
				InvokeRepeating ("CreateOvniDispara", 5, 6);
				InvokeRepeating ("CreateOvniDisparaArriba", 5, 6);
				InvokeRepeating ("CreateOvniLateralIzquierdo", 15, 15);
				InvokeRepeating ("CreateOvniLateralDerecho", 16, 16);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}

			if (personaje.distanciaRecorrida > 117990 && personaje.distanciaRecorrida < 117995 && crearEnemigos == 1) {
				CancelInvoke ();
				// This follows the 114995 pattern with shorter periods of 5, 10 and 11 seconds and
				// both character flags off.
				personaje.permitirInmortal = false;
				personaje.permitirCohete = false;
				Invoke ("CreateOvniDispara", 0);
				Invoke ("CreateOvniDisparaArriba", 1);
				Invoke ("CreateOvniLateralIzquierdo", 0);
				Invoke ("CreateOvniLateralDerecho", 1);
				InvokeRepeating ("CreateOvniDispara", 4, 5);
				InvokeRepeating ("CreateOvniDisparaArriba", 4, 5);
				InvokeRepeating ("CreateOvniLateralIzquierdo", 10, 10);
				InvokeRepeating ("CreateOvniLateralDerecho", 11, 11);
				crearEnemigos = 0;
			}
			if (personaje.distanciaRecorrida > 119995 && personaje.distanciaRecorrida < 120005 && crearEnemigos == 0) {
				// This is the last window. No window lies past 120005, so nothing else is
				// scheduled after the final message.
				CancelInvoke ();
				personaje.permitirInmortal = true;
				personaje.permitirCohete = true;
				Invoke ("CreateMensajeFinal", 2);
				EstadoJuego.estadoJuego.crearEnemigos = 0;
				crearEnemigos = 1;
			}
		}
	
			
	}
}
