/*
 * Static publish-subscribe keyed by string: StartListening creates the named UnityEvent on first
 * use and adds the listener to it, StopListening removes one listener, and TriggerEvent invokes
 * every listener of that name. Stopping or triggering a name that was never registered does
 * nothing, and entries are never removed from the dictionary, even after their last listener
 * leaves.
 */
using System.Collections.Generic;
using UnityEngine.Events;

public static class EventManager
{
    private static Dictionary<string, UnityEvent> eventos = new Dictionary<string, UnityEvent>();

    public static void StartListening(string nombre, UnityAction listener)
    {
        UnityEvent evento;
        if (!eventos.TryGetValue(nombre, out evento))
        {
            evento = new UnityEvent();
            eventos.Add(nombre, evento);
        }
        evento.AddListener(listener);
    }

    public static void StopListening(string nombre, UnityAction listener)
    {
        UnityEvent evento;
        if (eventos.TryGetValue(nombre, out evento))
        {
            evento.RemoveListener(listener);
        }
    }

    public static void TriggerEvent(string nombre)
    {
        UnityEvent evento;
        if (eventos.TryGetValue(nombre, out evento))
        {
            evento.Invoke();
        }
    }
}
