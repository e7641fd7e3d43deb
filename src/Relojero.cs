/*
 * Counts seconds while started: tiempoF adds each frame's deltaTime and tiempo holds its whole
 * part, e.g. 2.9 gives 2.
 */
using UnityEngine;

public class Relojero : MonoBehaviour {
    public int tiempo;
    public float tiempoF;

    bool starded = false;

    void Update() {
        if(!starded){
            return;
        }
        tiempoF += Time.deltaTime;
        
        tiempo = (int) tiempoF;
    }

    public void ResetTime(){
        // Resetting also starts the count.
        if(!starded){
            starded = true;
        }
        tiempo = 0;
        tiempoF = 0;
    }

    public void StartCounting(){
        tiempo = 0;
        tiempoF = 0;
        starded = true;
    }

    public void StopCounting(){
        starded = false;
    }
}
