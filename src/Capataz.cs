using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// El Capataz Gnomos es una clase que revisará el trabajo realizado dentro de la aldea de los gnomos
/// de acuerdo a haber analizado la mayoría de estas se analiza que la forma en la que funcionan, consiste
/// en SETEAR al trabajador del trabajo que debe realizarse y luego de un determinado tiempo se llama al
/// supervisor para revisar si el trabajo fué bien ejecutado
/// </summary>
public class Capataz
{
    public List<int> trabajoSolicitado = new List<int>();
    private Reloj relojMagico;

    /// <summary>
    /// The clock is always taken from the LevelManager singleton, not from the boss argument.
    /// </summary>
    public Capataz(Reloj boss,List<int> laburo)
    {
        relojMagico = Singleton<LevelManager>.Instance.reloj;
        //mantengo limpio el registro de actividades solicitadas
        if (trabajoSolicitado.Count > 0)
        {
            trabajoSolicitado.Clear();
        }
        // The caller's list is kept by reference, so later changes to it also change what
        // RevisarTrabajo checks.
        trabajoSolicitado = laburo;
        Debug.Log("CAPATAZ ASIGNADO");
    }

    public bool RevisarTrabajo()
    {
        // Starts as true, so an empty request list passes the check.
        bool exito = true;
        // Segment is hora minus one. Below 5, requests 0 to 2 need the image state set and any
        // other value needs it clear. From 5 on, the rule is inverted.
        int horaEnSegmento = (relojMagico.hora - 1);
        //este for revisará que el estado de cada viñeta, que fué  requerida de acuerdo a la hora-1 del reloj-mundo
        //sea igual al estado requerido en el progreso del trabajo
        //si encuentra alguna viñeta que no fué trabajada se envia un error y se arrancará todo de nuevo
        for(int i =0;i< trabajoSolicitado.Count; i++)
        {
            //importante la referencia a la página en cuestion ya que puede ocurrir que el capataz vigile un pedido 
            //habiendo cambiado la página, lo que provocaría error
            if (horaEnSegmento < 5)
            {
                //Si el trabajo solicitado es 0 o 1 o 2 diré que la viñeta debe permanece en la roca
                if (trabajoSolicitado[i] == 0 || trabajoSolicitado[i] == 1 || trabajoSolicitado[i] == 2)
                {
                    // A failure is never set back to true, so one mismatch fails the whole check
                    // while the loop still runs to the end.
                    if (!Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").GetStateImage(i))
                    {
                        exito = false;
                    }
                }
                //Si es cualquier otro valor querré que sea picada
                else
                {
                    if (Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").GetStateImage(i))
                    {
                        exito = false;
                    }
                }
            }
            else
            {
                //Si el trabajo solicitado es 0 o 1 o 2 diré que la viñeta debe ser picada
                if(trabajoSolicitado[i] == 0 || trabajoSolicitado[i] == 1 || trabajoSolicitado[i] == 2)
                {
                    if (Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").GetStateImage(i))
                    {
                        exito = false;
                    }
                }
                else
                { 
                    if (!Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").GetStateImage(i))
                    {
                        exito = false;
                    }
                }
            }
            Debug.LogWarning(exito);
        }

        //IMP! esto es para resetear el estado de las viñetas en el nivel, se podría cambiar para facilitar las lógicas
        //profundizar esta idea
        string trabajo = "";
        // Every read and reset here uses level "CAP05_PAG05", whatever level is current.
        foreach(bool tt in Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").switchImagesInLevel)
        {
            trabajo += tt + ",";
        }
        Debug.Log("EL TRABAJO REALIZADO FUE: " + trabajo);
        // The first six states are cleared after the check, pass or fail, so the check must come
        // before this reset.
        for(int i=0;i<6;i++)
        {
            Singleton<PlayerDataManager>.Instance.data.FindLevel("CAP05_PAG05").SetStateImage(i, false);
        }
       
        Debug.Log("CAPATAZ REVISO EL TRABAJO Y EL RESULTADO FUE: " + exito);
        trabajo = "";
        foreach (int tt in trabajoSolicitado)
        {
            trabajo += tt + ",";
        }
        Debug.Log("EL TRABAJO ERA: " + trabajo);
        Debug.Log("LA HORA ERA: " + horaEnSegmento);
        return exito;
    }
}
