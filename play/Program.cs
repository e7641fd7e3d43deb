/*
 * Runs the game as a text loop: it sets the invariant culture, starts a player, then echoes each
 * input line, runs it, prints any answer and reprints the screen. The loop ends on quit, at end of
 * input, or once the application starts quitting.
 */
using System;
using UnityEngine;

// The start: builds the game scene and plays it, one command a line from standard input.
public static class Program
{
    public static void Main()
    {
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        bool salir = false;
        Application.quitting += () => salir = true;
        var jugador = Jugador.Empezar();
        Console.WriteLine("Commands: " + Jugador.Ayuda);
        Console.Write(Pantalla.Texto());
        string linea;
        while (!salir && (linea = Console.ReadLine()) != null && linea.Trim() != "quit")
        {
            Console.WriteLine("> " + linea);
            string respuesta = jugador.Ejecutar(linea);
            if (respuesta.Length > 0) Console.WriteLine(respuesta);
            if (!salir && LevelManager.Instance != null) Console.Write(Pantalla.Texto());
        }
    }
}
