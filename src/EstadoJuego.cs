/*
 * Keeps one game-state object alive across scene loads and mirrors its public fields to
 * PlayerPrefs. Awake makes the first instance the shared static one, keeps it through scene
 * changes, destroys later copies and activates the Play Games platform. Start then loads saved
 * values, asks the local user to sign in and applies the sound setting. Other components change
 * the fields through the static instance, Guardar writes them back and Borrar wipes the stored
 * keys.
 */
using GooglePlayGames;
using UnityEngine;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class EstadoJuego : MonoBehaviour
{
    public const string KEY_REWARD_COOLDOWN_TIME = "RewardCooldownTime";

   /// <summary>
   /// Set by the first Awake; other scripts read and change the saved counters through it.
   /// </summary>
   public static EstadoJuego estadoJuego;

   public float puntuacionMaxima;
   public float checkPoints;
   public int crearCheckPoint;
   public int inmortalidades = 10;
   public int reducciones = 10;
   public int cohetes = 10;
   public int siguienteObstaculo = 1;
   public int crearEnemigos = 1;
   /// <summary>
   /// Start pauses the AudioListener when this is 0 and unpauses it for any other value.
   /// </summary>
   public int sonidos = 1;
   public int jugarPrimeraVez;
   public int dobleAnuncios;

    void Awake()
    {
        if (estadoJuego == null)
        {
            estadoJuego = this;
            DontDestroyOnLoad(this.gameObject);
           

            PlayGamesPlatform.Activate();

            
        }
        else
        if (estadoJuego != this)
        {
            // A later copy, for example one from reloading the scene that holds this object, is
            // removed so the static instance stays unique.
            Destroy(this.gameObject);
        }

    }


    void Start() {
        Cargar();

        // The sign-in result is ignored, and Start carries on whether or not authentication
        // succeeds.
        Social.localUser.Authenticate((bool success) => {
        return;
    });

        if (sonidos == 0)
        {
            AudioListener.pause = true;
        }
        else
        {
            AudioListener.pause = false;
        }


    }

	void Update()
	{
        
    }

    public void Guardar()
    {
        // Reads from the static instance rather than this, and writes each field under a key equal
        // to its name, which Cargar reads back.
        PlayerPrefs.SetFloat("puntuacionMaxima", estadoJuego.puntuacionMaxima);
        PlayerPrefs.SetInt("inmortalidades", estadoJuego.inmortalidades);
        PlayerPrefs.SetFloat("checkPoints", estadoJuego.checkPoints);
        PlayerPrefs.SetInt("reducciones", estadoJuego.reducciones);
        PlayerPrefs.SetInt("cohetes", estadoJuego.cohetes);
        PlayerPrefs.SetInt("siguienteObstaculo", estadoJuego.siguienteObstaculo);
        PlayerPrefs.SetInt("crearEnemigos", estadoJuego.crearEnemigos);
        PlayerPrefs.SetInt("crearCheckPoint", estadoJuego.crearCheckPoint);
        PlayerPrefs.SetInt("sonidos", estadoJuego.sonidos);
        PlayerPrefs.SetInt("jugarPrimeraVez", estadoJuego.jugarPrimeraVez);
        PlayerPrefs.SetInt("dobleAnuncios", estadoJuego.dobleAnuncios);



    }

    public void Borrar()
    {
        // Removes every PlayerPrefs key, not only the ones Guardar writes; the fields in memory
        // keep their current values.
        PlayerPrefs.DeleteAll();
    }

    void Cargar()
    {
        jugarPrimeraVez = PlayerPrefs.GetInt("jugarPrimeraVez", 0 );
        dobleAnuncios = PlayerPrefs.GetInt("dobleAnuncios", 0 );
        puntuacionMaxima = PlayerPrefs.GetFloat("puntuacionMaxima", 0);
        checkPoints = PlayerPrefs.GetFloat("checkPoints", 0);

   

        // HasKey tells a missing key from a stored 0, so a missing key gets the starting value (1
        // or 10) while a saved 0 stays 0.
        if (!PlayerPrefs.HasKey("sonidos"))
        {
            sonidos = 1;
        }
        else
        {
            sonidos = PlayerPrefs.GetInt("sonidos");
        }

        if (!PlayerPrefs.HasKey("reducciones"))
        {
            reducciones = 10;
        }
        else
        {
            reducciones = PlayerPrefs.GetInt("reducciones");
        }



        if (!PlayerPrefs.HasKey("cohetes"))
        {
            cohetes = 10;
        }
        else
        {
            cohetes = PlayerPrefs.GetInt("cohetes", 0);
        }

        if (!PlayerPrefs.HasKey("inmortalidades"))
        {
            inmortalidades = 10;
        }
        else
        {
            inmortalidades = PlayerPrefs.GetInt("inmortalidades", 0);
        }

        if (!PlayerPrefs.HasKey("siguienteObstaculo"))
        {
            siguienteObstaculo = 1;
        }
        else
        {
            siguienteObstaculo = PlayerPrefs.GetInt("siguienteObstaculo", 0);
        }


        crearCheckPoint = PlayerPrefs.GetInt("crearCheckPoint", 0);

        if (!PlayerPrefs.HasKey("crearEnemigos"))
        {
            crearEnemigos = 1;
        }
        else
        {
            crearEnemigos = PlayerPrefs.GetInt("crearEnemigos", 0);
        }
    }
   

    
}
