/*
 * Rebuilds path on each gizmo draw from every active descendant transform except this one, in
 * hierarchy order. It then joins consecutive points with lines and marks each point after the
 * first with a 0.7 wire sphere.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathScript : MonoBehaviour {

    public List<Transform> path;

    public Color rayColor = Color.white;
 
 
    void OnDrawGizmos()
    {
        Gizmos.color = rayColor;
 
        Transform[] pathTransforms = GetComponentsInChildren<Transform>();
        path = new List<Transform>();

        foreach (Transform t in pathTransforms)
        {
            if (t != transform) path.Add(t);
        }

        for (int i = 0; i < path.Count; i++)
        {
            Vector3 position = path[i].position;

            if (i > 0)
            {
                Vector3 previous = path[i - 1].position;
                Gizmos.DrawLine(previous, position);
                Gizmos.DrawWireSphere(position, 0.7f);
            }
        }
    }
 


}
