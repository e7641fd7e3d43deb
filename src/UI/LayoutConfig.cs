/*
 * Edits a LayoutDB asset: Modify swaps two Viñieta entries of one layout, and Delete removes a
 * whole layout.
 */
using UnityEngine;

public class LayoutConfig : MonoBehaviour
{
    public LayoutDB layoutDB;
    public int layout;
    public int a;
    public int b;
    private Viñieta auxiliar;

    public bool secureDelete;
    public int layoutToDelete;

    public void Modify(){
        auxiliar = layoutDB.layouts[layout].viñietas[b];

        layoutDB.layouts[layout].viñietas[b] = layoutDB.layouts[layout].viñietas[a];
        layoutDB.layouts[layout].viñietas[a] = auxiliar;
    }

    public void Delete(){
        // Later layouts shift down one index.
        layoutDB.layouts.RemoveAt(layoutToDelete);
    }
}
