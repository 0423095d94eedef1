/*
 * Drives the falling player character. The first press starts the fall and posts
 * PersonajeEmpiezaCaer. While falling below 120000, FixedUpdate grows the distance score, moves
 * sideways by device tilt and boosts while pressed. Update handles releases, double-tap shields,
 * screen clamping and the timed shrink, growth and shield. Power-ups arrive as notifications and
 * share the timers tiempoInicioPower and tiempoInicioGigantismo. Touching a hazard while
 * unshielded calls HaMuerto; from 20000 the screen limits are hazards too.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ControladorPersonaje : MonoBehaviour {
    
	/// <summary>
	/// This is the base downward force; a held press applies three times it each physics step, so
	/// -2.2 gives (0, -6.6).
	/// </summary>
	public float fuerzaCaida = -2.2f;
    /// <summary>
    /// This is the falling speed, which also sets the score rate: at -1.2 each physics step adds
    /// 1.6350001 × 0.6 + 0.17 ≈ 1.151.
    /// </summary>
    public float velocidad = -1.2f;
    public bool protegido;
    public bool cayendo;
    /// <summary>
    /// The score in distance units, loaded from the checkpoint; at 20000 the colliders become
    /// triggers and the screen limits become lethal, and 120000 is the cap.
    /// </summary>
    public float distanciaRecorrida;
	private float smooth;
    private float ejeH;
    public TextMesh puntuacion;
    public GameObject proteccion;
    public GameObject colliderExtra;
    private Animator ani;
    private bool estaSonando;
    public ParticleSystem estelaPropulsion;
    public float tiempoInmortal = 100f;
    /// <summary>
    /// Acceleration read at Start; tilt is measured against it, so the device's starting pose
    /// counts as level.
    /// </summary>
    Vector3 prevAcel = new Vector3(0, 0 , 0);
    Vector3 acel = new Vector3(0, 0 , 0);
    /// <summary>
    /// Scale from tilt to movement; the result is clamped to one unit per physics step either way.
    /// </summary>
    private float sensH = .6f;
    /// <summary>
    /// Time of the release that may begin a double tap; -1 means none is pending.
    /// </summary>
    private float doubleClickStart = -1;
    private bool disableClicks;
    private float tiempoReducido = 100f;
    private float tiempoGigante = 50f;
    private bool reducido;
    private bool gigante;
    /// <summary>
    /// Number of growths still running; each one multiplies the scale by 1.5.
    /// </summary>
    private int vecesGigante;

    public bool usandoReducir;
    public bool usandoInmortal;

    public bool permitirReducir = true;
    /// <summary>
    /// This and inmortales must both be true, with shields in stock, for a double tap to grant one;
    /// clearing this also ends a running shield.
    /// </summary>
    public bool permitirInmortal = true;

    public bool inmortales = true;
    public bool permitirCohete = true;

    public bool nuevoRecord;

    /// <summary>
    /// Spends one stored shield, blocks shrinking and starts the 17 s window in tiempoInicioPower,
    /// the same timer a shrink uses.
    /// </summary>
    private void OnDoubleClick(){
        if(EstadoJuego.estadoJuego.inmortalidades > 0 && permitirInmortal && inmortales)
        {
            sonidoEscudo.GetComponent<AudioSource>().Play();
            EstadoJuego.estadoJuego.inmortalidades--;
            permitirReducir = false;
            protegido = true;
            proteccion.SetActive(true);
            tiempoInicioPower = Time.time;
        }
    }

    /// <summary>
    /// Releases don't count as taps for 0.4 s after a double tap, so the second tap can't begin a
    /// new double-tap sequence; they still end the boost.
    /// </summary>
    IEnumerator lockClicks(){
        disableClicks = true;
        yield return new WaitForSeconds(.4f);
        disableClicks = false;
    }
    
    	void Start () {
            // This runs before the checkpoint distance is loaded below, so it tests the
            // component's own starting value; Update repeats the check every frame.
            if(distanciaRecorrida >= 20000)
            {
                foreach (BoxCollider2D b in GetComponents<BoxCollider2D>())
                {
                    b.isTrigger = true;
                }
                esTrigger = 1;
            }
            // Variables magia táctil para mover al prota
            prevAcel = Input.acceleration;	
		    acel 	 = Vector3.zero;

		    // The run resumes at the saved checkpoint distance, and the marker shows it at once.
		    distanciaRecorrida = EstadoJuego.estadoJuego.checkPoints;
            ActualizarMarcador();
            NotificationCenter.DefaultCenter().AddObserver(this, "EsInmortal");
            NotificationCenter.DefaultCenter().AddObserver(this, "EsReducido");
            NotificationCenter.DefaultCenter().AddObserver(this, "EsGigante");
            ani = GetComponent<Animator>();
            if(EstadoJuego.estadoJuego.sonidos == 0)
            {
                AudioListener.pause = true;
            }
            else
            {
                AudioListener.pause = false;
            }
        }

    /// <summary>
    /// Sets scale 0.32, half the 0.64 that expiry restores, which replaces any growth scale. It
    /// also restarts the shared timer, so it extends a running shield.
    /// </summary>
    private void EsReducido(Notification notificacion)
    {
        sonidoMini.GetComponent<AudioSource>().Play();
        reducido = true;
        transform.localScale = new Vector3(0.32f, 0.32f, 1);
        EstadoJuego.estadoJuego.reducciones--;
        tiempoInicioPower = Time.time;
    }

    /// <summary>
    /// Growth stacks: from 0.64, two pickups give 0.96 and then 1.44, and each restarts the 8 s
    /// growth timer.
    /// </summary>
    private void EsGigante(Notification notificacion)
    {
        gigante = true;
        vecesGigante += 1;
        transform.localScale = new Vector3(transform.localScale.x * 1.5f, transform.localScale.y * 1.5f, 1);
        tiempoInicioGigantismo = Time.time;

    }

    void ActualizarMarcador()
    {
        // The "0" format rounds to a whole number, so 1151.6 shows as 1152.
        puntuacion.text = distanciaRecorrida.ToString("0");
    }

	void FixedUpdate () {
		if(cayendo == true && distanciaRecorrida < 120000)
        {
			// The increment is fixed per physics step and not scaled by time; at velocidad -2.2 it
			// is about 1.9685.
			distanciaRecorrida += 1.6350001f * (-velocidad/2 )+ 0.17f;
			ActualizarMarcador();

            // smooth is never assigned, so it stays 0 and Time.deltaTime / smooth is infinite.
            // Lerp clamps that to 1, so acel becomes the current acceleration minus the Start
            // baseline.
            acel = Vector3.Lerp(acel, Input.acceleration - prevAcel, Time.deltaTime / smooth);
	    	// For example, acel.x 2 gives 1.2, which is clamped to 1; Translate moves that many
	    	// units along local x per step.
	    	ejeH = Mathf.Clamp(acel.x * sensH, -1f, 1f);
	    	transform.Translate(ejeH, 0f, 0f);

            // While the press is held, the collider is off so the boost passes through hazards,
            // the trail grows, and extra downward force builds until release resets the speed.
            if (Input.GetMouseButton(0))
            {
                
                // estaSonando keeps the boost sound from restarting every physics step.
                if (!estaSonando)
                {
                    GetComponent<AudioSource>().Play();
                    estaSonando = true;
                }
                ani.SetBool("irRapido", true);
                GetComponent<Collider2D>().enabled = false;
                
                estelaPropulsion.emissionRate = 200;
                estelaPropulsion.gravityModifier = -1;
                estelaPropulsion.startSpeed = 6;
                estelaPropulsion.startLifetime = .3f ;
                GetComponent<Rigidbody2D>().AddForce(new Vector2(0, fuerzaCaida * 3));
            }

            
        }

    }
void Update () {

            // Catches a distance that reaches 20000 during play; esTrigger is set only in Start,
            // so this repeats every frame afterwards.
            if(esTrigger == 0 && distanciaRecorrida >= 20000)
            {
                foreach (BoxCollider2D b in GetComponents<BoxCollider2D>())
                {
                    b.isTrigger = true;
                }
            }

        //EMPIEZO A CAER EN EL JUEGO AL PULSAR
        if (Input.GetMouseButtonDown(0) && cayendo == false)
        {
            cayendo = true;
            NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeEmpiezaCaer");
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, velocidad);

        }
        if (cayendo == true && distanciaRecorrida < 120000)
        {
            
            

            if (Input.GetMouseButtonUp(0))
            {
                //HA SOLTADO DEL BOTON SO CAE
                GetComponent<AudioSource>().Stop();
                // A second release within 0.4 s of the first counts as a double tap, only while
                // unshielded. Otherwise this release becomes the new first tap, unless clicks are
                // locked.
                if(!disableClicks && doubleClickStart > 0 && Time.time - doubleClickStart < .4 && !protegido){
                    OnDoubleClick();
                    doubleClickStart = -1;
                    StartCoroutine(lockClicks());
                }else if(!disableClicks){
                    doubleClickStart = Time.time;
                }
                GetComponent<Collider2D>().enabled = true;
                ani.SetBool("irRapido", false);
                estaSonando = false;
                estelaPropulsion.gravityModifier = 0;
                estelaPropulsion.startSpeed = 3;
                estelaPropulsion.emissionRate = 30;
                estelaPropulsion.startLifetime = .2f;
                
                // Resetting the vertical speed drops whatever the boost force added, back to
                // velocidad such as -1.2.
                GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, velocidad);
            }

            // SI EL JUGADOR ESTÁ PROTEGIDO
            if(protegido == true){
                //GESTIONAR LA POSICION EN LA PANTALLA
                usandoInmortal = true;
                // dist is the depth from the camera to the character, so the viewport corners map
                // to the screen's left and right edges at that depth; the shielded character stays
                // 1.1 units inside each edge.
                float dist = (transform.position - Camera.main.transform.position).z;
                var leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, dist)).x + 1.1f;
                var rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, dist)).x - 1.1f;
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder),transform.position.y, transform.position.z);
                
                //QUITAR PROTECCION
                if (Time.time - tiempoInicioPower >= 17 || permitirInmortal == false)
                {
                    usandoInmortal = false;
                    permitirReducir = true;
                    protegido = false;
                    proteccion.SetActive(false);
                    tiempoInmortal = 100f;
                }
            }
            //GESTIONAR LA POSICION EN LA PANTALLA
            else if(protegido == false && distanciaRecorrida < 20000)
            {
                float dist = (transform.position - Camera.main.transform.position).z;
                var leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0f, 0f, dist)).x;
                var rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1f, 0f, dist)).x;
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder),transform.position.y, transform.position.z);
            }

            if(reducido)
            {
                usandoReducir = true;
                // Shrink ends 17 s after the latest shield or shrink start and restores the 0.64
                // normal scale, times 1.5 for each growth still running.
                if(Time.time - tiempoInicioPower >= 17)
                {
                    permitirReducir = true;
                    usandoReducir = false;
                    inmortales = true;
                    reducido = false;
                    tiempoReducido = 100f;
                    float escala = 0.64f * Mathf.Pow(1.5f, vecesGigante);
                    transform.localScale = new Vector3(escala, escala, 1);
                }
            }
            // Each expiry undoes one 1.5× growth and gives the next stacked one its own 8 s.
            // gigante stays set while stacked pickups remain.
            if(gigante && Time.time - tiempoInicioGigantismo >= 8)
            {
                vecesGigante--;
                if(vecesGigante == 0)
                {
                    gigante = false;
                }
                else
                {
                    gigante = true;
                }
                tiempoGigante = 50f;
                tiempoInicioGigantismo = Time.time;
                // Dividing undoes one growth, for example 1.44 back to 0.96.
                transform.localScale = new Vector3(transform.localScale.x / 1.5f, transform.localScale.y / 1.5f, 1f);
                
            }
        }
        else if (distanciaRecorrida > 120000)
        {
            distanciaRecorrida = 120000f;
            ActualizarMarcador();
            velocidad = -2.2f;
            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, velocidad);

        }
    }

    /// <summary>
    /// A shield makes the character immune to every tag. Otherwise both branches kill on the same
    /// hazards, and only from 20000 do the four screen-limit tags join them.
    /// </summary>
    void OnTriggerEnter2D (Collider2D other)
    {
        if (protegido == false)
        {
            if(distanciaRecorrida < 20000)
            {
                if(other.gameObject.tag == "enemigosJefes" || other.gameObject.tag == "meteorito" || other.gameObject.tag == "mina"
                || other.gameObject.tag == "balaRoja" || other.gameObject.tag == "balaVerde" || other.gameObject.tag == "basuraVerde"
                || other.gameObject.tag == "basuraGris" || other.gameObject.tag == "basura" || other.gameObject.tag == "limitadores"
                || other.gameObject.tag == "ovni")
                {
                    Instantiate(explosionMeteorito, transform.position, transform.rotation);
                    Instantiate(explosion,  transform.position,  transform.rotation);
                    cayendo = false;
                    HaMuerto();
                }

            }else if (other.gameObject.tag == "enemigosJefes" || other.gameObject.tag == "meteorito" || other.gameObject.tag == "mina"
                || other.gameObject.tag == "balaRoja" || other.gameObject.tag == "balaVerde" || other.gameObject.tag == "basuraVerde"
                || other.gameObject.tag == "basuraGris" || other.gameObject.tag == "basura" || other.gameObject.tag == "LimiteDerecho"
                || other.gameObject.tag == "LimiteSuperior" || other.gameObject.tag == "limiteinferior" || other.gameObject.tag == "limitadores"
                || other.gameObject.tag == "LimiteIzquierdo" || other.gameObject.tag == "ovni")
            {
                Instantiate(explosionMeteorito, transform.position, transform.rotation);
                Instantiate(explosion,  transform.position,  transform.rotation);
                cayendo = false;
                HaMuerto();
            }
            
        }
    }
    

    /// <summary>
    /// Runs on every death. A new best updates the stored maximum and is reported, the state is
    /// saved either way, then PersonajeHaMuerto is posted before the character is destroyed.
    /// </summary>
    void HaMuerto()
    {
        
        if(distanciaRecorrida > EstadoJuego.estadoJuego.puntuacionMaxima)
        {
            EstadoJuego.estadoJuego.puntuacionMaxima = distanciaRecorrida;
            nuevoRecord = true;
            // ReportScore takes an integer score, so 1234.9 is floored to 1234; the callback
            // ignores the result.
            Social.ReportScore(Mathf.FloorToInt(distanciaRecorrida), "LEADERBOARD_ID_PLACEHOLDER", 
                (bool success) => {
            });
        }else{
            //No se ha superado el record
        }
        EstadoJuego.estadoJuego.Guardar();
        NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
        Destroy(this.gameObject);
    }

    public GameObject sonidoEscudo;
    public GameObject sonidoMini;
    public GameObject explosion;
    public GameObject explosionMeteorito;
    /// <summary>
    /// Shared start time for the shield and the shrink, so starting either one restarts the other's
    /// 17 s window.
    /// </summary>
    private float tiempoInicioPower;
    private float tiempoInicioGigantismo;
    /// <summary>
    /// Set to 1 only in Start, when the starting distance already reaches 20000.
    /// </summary>
    private int esTrigger;

}
