/// <summary>
/// A Boss with no members of its own; all its behaviour comes from Boss.
/// </summary>
public class BossVampire : Boss
{
}
