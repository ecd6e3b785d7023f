using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only marks a progress point object.
/// </summary>
public class DailyProgressPoint : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
