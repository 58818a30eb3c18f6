using UnityEngine;

public class Destroy : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // The object removes itself 0.1 seconds after it appears.
        Destroy(gameObject, 0.1f);
    }
}
