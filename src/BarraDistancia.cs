using UnityEngine;

public class BarraDistancia : MonoBehaviour {
    public GUISkin texButton; 
    public GUISkin textBox; 
    private float posX, Lar;
    public ControladorPersonaje personaje;
    private float posY = 20, Alt = 20, Lar1 = 200;
    public float distanciaMaxima = 500;
    void Update()
    {
        // For example, 250 of 500 gives 100. The value is not clamped
        // past the maximum, and distanciaMaxima must be above 0.
        Lar = Lar1 * (personaje.distanciaRecorrida / distanciaMaxima);
        
    }

    void OnGUI()
    {

        GUI.skin = textBox;
        GUI.Box(new Rect(posX, posY, Lar1, Alt), "Distancia: " + personaje.distanciaRecorrida.ToString("0") + "/" + distanciaMaxima.ToString("0"));
      
      
        GUI.skin = texButton;
        // Drawn after the box so it paints the fill over it; the click result is ignored.
        GUI.Button(new Rect(posX, posY, Lar, Alt)," ");
    }
 
}
