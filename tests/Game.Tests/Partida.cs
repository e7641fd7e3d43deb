/*
 * Sets up each test: a fresh game in its own temporary save folder with a chosen system language,
 * then a driver that runs text commands. Jugar fails the test as soon as any command returns a
 * reply other than "".
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh game from the start, in its own save folder and language
public static class Partida
{
    public static string Carpeta;

    public static Jugador Nueva(string lang = "en_US", Action<string> antes = null)
    {
        // A new GUID folder for each game keeps every test's save file apart.
        Carpeta = Path.Combine(Path.GetTempPath(), "kai-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Carpeta);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Carpeta);
        Environment.SetEnvironmentVariable("LANG", lang);
        // Runs after the folder and language are set but before the game starts, so files written
        // here are present at start.
        antes?.Invoke(Carpeta);
        // A fixed seed makes random choices repeat from run to run.
        UnityEngine.Random.InitState(0);
        return Jugador.Empezar();
    }

    public static Jugador Jugar(this Jugador jugador, params string[] comandos)
    {
        // Any reply other than "", such as a refusal, fails the test at that command.
        foreach (var c in comandos) Assert.Equal("", jugador.Ejecutar(c));
        return jugador;
    }
}
