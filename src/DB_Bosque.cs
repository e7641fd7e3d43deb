/*
 * Editor-creatable asset holding one BosqueNormal, one BosqueFlorecido and a list of Rasguños
 * entries.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "BosqueDB", menuName = "DB/BosqueDB")]
public class DB_Bosque : ScriptableObject
{
    public BosqueNormal bosque;
    public BosqueFlorecido florecido;
    public List<Rasguños> rasguños = new List<Rasguños>();
}
