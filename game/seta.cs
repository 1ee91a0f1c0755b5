using UnityEngine;

public class seta : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector; nothing in this class reads it.
    /// </summary>
    public GameObject Carpanel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
