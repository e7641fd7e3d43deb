/*
 * Sends two Unity Analytics custom events. "woods" carries the three public counters plus a fixed
 * count of 1, and TiempoDeJuego carries the session's elapsed time from AnalyticsSessionInfo.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class Metricas : MonoBehaviour
{
    public int entradaBosque;
    public int salidaBosque;
    public int damaDePiedra;

    public void SendWoodsData()
    {
        string eventName = "woods";
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        parameters.Add("entradaBosque", entradaBosque);
        parameters.Add("salidaBosque", salidaBosque);
        parameters.Add("damaDePiedra", damaDePiedra);
        parameters.Add("count", 1);

        Analytics.CustomEvent(eventName, parameters);
    }

    public void SendDataTime()
    {
        Analytics.CustomEvent("TiempoDeJuego", new Dictionary<string, object> { { "tiempo", AnalyticsSessionInfo.sessionElapsedTime } });
    }
}
