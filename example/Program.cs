/*
 * Plays the game with no player by driving the Juego helpers and printing what a person would see
 * at each stage. The first start wipes the saved prefs, builds the scene and taps to begin. It
 * then runs 900 frames, which is 18 s of game time at 0.02 s each, and reports the score label
 * along the way. Next it holds and releases a touch, places a meteorite one unit below the player
 * and waits for the player to be destroyed before reading the game-over panel. The second start
 * resets the static fields but not the saved prefs, so Estado shows what the first run kept.
 */
using System;
using StandIn;
using UnityEngine;

/// <summary>
/// The start: a first run from a fresh install, played by touch until a meteorite ends it, then a
/// second start of the program that shows what the first one kept.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Console.WriteLine("== First start");
		Juego.PrimerInicio();
		Partida partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Estado(partida);

		Juego.Tocar();
		Console.WriteLine("Touched the screen: falling at " + partida.personaje.GetComponent<Rigidbody2D>().velocity.y + ", prompt gone: " + (partida.empezar == null));
		string mostrado = partida.puntuacion.text;
		for (int paso = 1; paso <= 900; paso++)
		{
			Player.Frame(Juego.Frame);
			// The label is checked only on every 50th frame, which is 1 s of game time, so several
			// changes between two checks print once, as the latest text.
			if (paso % 50 == 0 && partida.puntuacion.text != mostrado)
			{
				mostrado = partida.puntuacion.text;
				Console.WriteLine("Score label: " + mostrado);
			}
		}

		Juego.Mantener(1, Juego.Centro);
		Console.WriteLine("Held 1 s: falling at " + partida.personaje.GetComponent<Rigidbody2D>().velocity.y.ToString("0.00") + ", collider on: " + partida.personaje.GetComponent<Collider2D>().enabled);
		Juego.Soltar(Juego.Centro);
		Console.WriteLine("Let go: falling at " + partida.personaje.GetComponent<Rigidbody2D>().velocity.y + ", collider on: " + partida.personaje.GetComponent<Collider2D>().enabled);

		Juego.Crear(Juego.Cosa("Meteorito", "meteorito"), partida.personaje.transform.position + new Vector3(0, -1, 0));
		Juego.EsperarHasta(() => partida.personaje == null);
		// Once destroyed, personaje compares equal to null, yet its fields can still be read from
		// the object, so the distance reached is still printed.
		Console.WriteLine("A meteorite in the path at " + partida.personaje.distanciaRecorrida.ToString("0") + ": player gone: " + (partida.personaje == null));
		Juego.Esperar(2);
		Console.WriteLine("Game over panel: total " + partida.total.text + ", best " + partida.record.text + ", new record banner: " + partida.nuevoRecord.activeSelf);

		Console.WriteLine("== Second start");
		Juego.NuevoInicio();
		partida = Juego.CrearPartida();
		Juego.Esperar(0.1f);
		Estado(partida);
		Console.WriteLine("Score label: " + partida.puntuacion.text);
	}

	static void Estado(Partida partida)
	{
		EstadoJuego estado = EstadoJuego.estadoJuego;
		Console.WriteLine("Shields " + estado.inmortalidades + ", shrinks " + estado.reducciones + ", rockets " + estado.cohetes
			+ ", best " + estado.puntuacionMaxima.ToString("0") + ", checkpoint " + estado.checkPoints + ", prompt: " + partida.empezar.GetComponent<TextMesh>().text);
	}
}
