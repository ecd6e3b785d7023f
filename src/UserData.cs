using System;

[Serializable]
public class UserData
{
    /// <summary>
    /// The field name is the JSON key, so renaming it changes what saved data reads.
    /// </summary>
    public int DVerion;
    public string AppVersion;
}
