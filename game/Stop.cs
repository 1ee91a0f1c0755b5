/*
 * When a collider tagged "Traffic" enters this trigger, freezes the Traffic object's physics and
 * disables one MonoBehaviour on each of four Wheels.
 */
using UnityEngine;
using UnityEngine.UI;


public class Stop : MonoBehaviour
{
    public GameObject Traffic;
    public GameObject[] Wheels;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Traffic")
        {

            Traffic.GetComponent<Rigidbody>().isKinematic = true;
            // Wheels needs at least four entries; only indices 0 to 3 are used.
            for(int i=0;i<4;i++)
            {
               Wheels[i].GetComponent<MonoBehaviour>().enabled=false;

            }



        }
    }



}
