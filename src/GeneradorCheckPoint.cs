/*
 * Awards checkpoints as the character's travelled distance passes 1000 and then each multiple of
 * 5000, up to 120000. Every frame, Update compares distanciaRecorrida with a chain of 100-unit
 * windows. A hit stores the checkpoint distance in the shared EstadoJuego, adds one cohete, one
 * inmortalidad and one reduccion, and spawns the checkpoint prefab. The windows alternate between
 * expecting crearCheckPoint 0 and 1, and each hit flips that flag, so a window fires on one frame
 * only and arms the next window. Start resets the flag when a run begins below 999, and a warning
 * object is shown near 20000.
 */
using UnityEngine;

public class GeneradorCheckPoint : MonoBehaviour
{

    /// <summary>
    /// Update reads its distanciaRecorrida on every frame, so it has to be assigned in the scene.
    /// </summary>
    public ControladorPersonaje personaje;
    public GameObject checkpoint;
    public GameObject finalJuegoTexto;
    /// <summary>
    /// Activated while the distance is inside the 20000 window; nothing here deactivates it.
    /// </summary>
    public GameObject AvisoPeligro;



    /// <summary>
    /// Runs once when the scene starts and sees whatever distance the character holds at that
    /// moment.
    /// </summary>
    void Start()
    {

        // A run that starts below 999 sets the flag to 0, which the 1000 window expects. At 999 or
        // more, the value EstadoJuego already holds is kept, so the alternation goes on from that
        // value.
        if (personaje.distanciaRecorrida < 999)
        {
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }


        // Debug output only, showing the starting distance and the flag value the first window
        // will be tested against.
        Debug.Log("DISTANCIA RECORRIDA: " + personaje.distanciaRecorrida);
        Debug.Log("checkpoint: " + EstadoJuego.estadoJuego.crearCheckPoint);


    }

    void Update()
    {



        // For any distance strictly between 19999 and 20100, for example 20050, the warning is set
        // active on every such frame; calling SetActive(true) again on an active object changes
        // nothing.
        if (personaje.distanciaRecorrida > 19999 && personaje.distanciaRecorrida < 20100)
        {
            AvisoPeligro.SetActive(true);
        }


        // Trace from a fresh run: at distance 1000 with the flag at 0 this block fires, setting
        // checkPoints to 1000, adding one of each consumable, spawning a checkpoint and setting
        // the flag to 1. On the next frame, at 1001, this test fails on the flag and the 5000 test
        // fails on distance, so nothing else fires until 5000.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 999 && personaje.distanciaRecorrida < 1100)
        {
            // Holds the distance of the last checkpoint reached; each award overwrites it rather
            // than adding to it.
            EstadoJuego.estadoJuego.checkPoints = 1000;
            // These increments change only the in-memory counters in the shared instance; they
            // reach PlayerPrefs when EstadoJuego.Guardar runs.
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            // Places the checkpoint at this generator's x and y with z lowered by 5, with no
            // rotation; every window below except the last uses the same placement.
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            // Flipping to 1 disarms this window and arms the 5000 window, whose test needs 1.
            EstadoJuego.estadoJuego.crearCheckPoint = 1;

        }

        // Both ends of the window are open (4999 < distance < 5100), so 4999 itself does not fire,
        // while 5000 and 5099.9 do.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 4999 && personaje.distanciaRecorrida < 5100)
        {
            EstadoJuego.estadoJuego.checkPoints = 5000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            // Back to 0 for the 10000 window. If a whole window is crossed within one frame, the
            // flag is not flipped, so the next window, which wants the other value, is passed over
            // as well, and the one after it fires. For example, a jump from 4990 to 5120 leaves
            // the flag at 1, so 10000 is skipped and 15000 fires.
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        // The blocks run in order on the same frame, but their distance ranges do not overlap, so
        // at most one award happens per frame.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 9999 && personaje.distanciaRecorrida < 10100)
        {
            EstadoJuego.estadoJuego.checkPoints = 10000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        // The pattern repeats every 5000: windows at odd multiples of 5000 expect flag 1 and set
        // 0, and windows at even multiples expect 0 and set 1.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 14999 && personaje.distanciaRecorrida < 15100)
        {
            EstadoJuego.estadoJuego.checkPoints = 15000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        // This window matches the warning window at the top of Update, so reaching 20000 with the
        // flag at 0 shows the warning and awards the checkpoint on the same frame.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 19999 && personaje.distanciaRecorrida < 20100)
        {
            EstadoJuego.estadoJuego.checkPoints = 20000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 24999 && personaje.distanciaRecorrida < 25100)
        {
            EstadoJuego.estadoJuego.checkPoints = 25000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 29999 && personaje.distanciaRecorrida < 30100)
        {
            EstadoJuego.estadoJuego.checkPoints = 30000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 34999 && personaje.distanciaRecorrida < 35100)
        {
            EstadoJuego.estadoJuego.checkPoints = 35000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 39999 && personaje.distanciaRecorrida < 40100)
        {
            EstadoJuego.estadoJuego.checkPoints = 40000;
            // The counters are ints raised by one per checkpoint, with no upper limit applied
            // here.
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 44999 && personaje.distanciaRecorrida < 45100)
        {
            EstadoJuego.estadoJuego.checkPoints = 45000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 49999 && personaje.distanciaRecorrida < 50100)
        {
            EstadoJuego.estadoJuego.checkPoints = 50000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 54999 && personaje.distanciaRecorrida < 55100)
        {
            EstadoJuego.estadoJuego.checkPoints = 55000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 59999 && personaje.distanciaRecorrida < 60100)
        {
            EstadoJuego.estadoJuego.checkPoints = 60000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 64999 && personaje.distanciaRecorrida < 65100)
        {
            EstadoJuego.estadoJuego.checkPoints = 65000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 69999 && personaje.distanciaRecorrida < 70100)
        {
            EstadoJuego.estadoJuego.checkPoints = 70000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 74999 && personaje.distanciaRecorrida < 75100)
        {
            EstadoJuego.estadoJuego.checkPoints = 75000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 79999 && personaje.distanciaRecorrida < 80100)
        {
            EstadoJuego.estadoJuego.checkPoints = 80000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 84999 && personaje.distanciaRecorrida < 85100)
        {
            EstadoJuego.estadoJuego.checkPoints = 85000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 89999 && personaje.distanciaRecorrida < 90100)
        {
            EstadoJuego.estadoJuego.checkPoints = 90000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 94999 && personaje.distanciaRecorrida < 95100)
        {
            EstadoJuego.estadoJuego.checkPoints = 95000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;

        }

        // From 100000 on, the upper bounds grow to six digits, but each window is still 100 units
        // wide.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 99999 && personaje.distanciaRecorrida < 100100)
        {
            EstadoJuego.estadoJuego.checkPoints = 100000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            // Nothing between this spawn and the flag change reads the flag, so the order of steps
            // inside a block does not change the result.
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 104999 && personaje.distanciaRecorrida < 105100)
        {
            EstadoJuego.estadoJuego.checkPoints = 105000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 109999 && personaje.distanciaRecorrida < 110100)
        {
            EstadoJuego.estadoJuego.checkPoints = 110000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 1;
        }

        if (EstadoJuego.estadoJuego.crearCheckPoint == 1 && personaje.distanciaRecorrida > 114999 && personaje.distanciaRecorrida < 115100)
        {
            EstadoJuego.estadoJuego.checkPoints = 115000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;
            Instantiate(checkpoint, new Vector3(transform.position.x, transform.position.y, transform.position.z - 5), Quaternion.identity);
            EstadoJuego.estadoJuego.crearCheckPoint = 0;
        }

        // The final award has no upper bound and spawns no prefab: any distance above 119999 with
        // the flag at 0 records 120000 and adds one of each consumable.
        if (EstadoJuego.estadoJuego.crearCheckPoint == 0 && personaje.distanciaRecorrida > 119999)
        {
            EstadoJuego.estadoJuego.checkPoints = 120000;
            EstadoJuego.estadoJuego.cohetes++;
            EstadoJuego.estadoJuego.inmortalidades++;
            EstadoJuego.estadoJuego.reducciones++;

            // Setting 1 stops this block from repeating, and the only remaining window that
            // expects 1 (115000) already lies behind the character; the next Start below 999
            // resets the flag.
            EstadoJuego.estadoJuego.crearCheckPoint = 1;

        }




    }
}
