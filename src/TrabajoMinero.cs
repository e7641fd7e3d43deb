using System.Collections.Generic;
using UnityEngine;

public class TrabajoMinero 
{
    public List<int> combinacion = new List<int>();
    public List<int> combinacion2 = new List<int>();

    public TrabajoMinero(PageObject pag)
    {

        combinacion.Clear();
        combinacion2.Clear();
        for (int i = 0; i < 6; i++)
        {
            // Truncating gives 0 to 5 and 0 to 2. The last value covers only the top slice of each
            // range, about 9% and 5% of picks.
            float randomPedido = Random.Range(0f, 5.5f);
            float randomPedido2 = Random.Range(0f, 2.1f);
            //seteo los parametros de las rocas de acuerdo a las combinaciones arbitrarias
            combinacion.Add( (int)randomPedido);
            combinacion2.Add((int)randomPedido2);
        }
        //ya el sistema me trae las rocas de manera arbitraria, así que puedo setear la info en el objeto
        for (int i = 0; i < pag.switchImages.Length; i++)
        {
            pag.switchImages[i].A = Singleton<LevelManager>.Instance.reloj.db.tipoPiedra[combinacion[i]].rocas[combinacion2[i]];
            pag.switchImages[i].B = Singleton<LevelManager>.Instance.reloj.db.tipoPiedra[combinacion[i]].picada;
            // Viñeta i shows the rock directly, tying switch image i to viñeta i.
            pag.viñetas[i].sprite = Singleton<LevelManager>.Instance.reloj.db.tipoPiedra[combinacion[i]].rocas[combinacion2[i]];
        }
    }
}
