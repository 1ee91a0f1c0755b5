using UnityEngine;

public class rotation : MonoBehaviour
{
    public GameObject Tyre;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the world rotation each frame, so Tyre must stay assigned.
        transform.rotation = Tyre.transform.rotation;
    }
}
