/*
 * An asset that holds a serializable list of enemy entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyBaseData : ScriptableObject
{
    public List<EnemyInfor> Datas;
}
