/// <summary>
/// Enemy ids; their names form the resource paths of enemy prefabs.
/// </summary>
public enum EnemyTypeID
{
    E41Hallo,
    E42Hallo
}
