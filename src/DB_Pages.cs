/*
 * Asset holding the Pagina list that PageObject.RefreshPage indexes by its id.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "PaginasDB", menuName = "DB/PaginasDB")]
public class DB_Pages : ScriptableObject
{
    public List<Pagina> paginas = new List<Pagina>();
}
