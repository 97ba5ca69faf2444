/*
 * A singleton whose constructor does nothing and which holds no state.
 */
using UnityEngine;

public class MonsterModel : Singleton<MonsterModel>
{
    public MonsterModel()
    {

    }
}
