/*
 * Sets this object's camera to finalOrthoSize when ChangeOrtho is called, but only if
 * finalCamOrthoSet is true.
 */
using UnityEngine;

public class Camdistance : MonoBehaviour {
    public bool finalCamOrthoSet;
    public float finalOrthoSize = 10f;

    public void ChangeOrtho()
    {
        if (finalCamOrthoSet)
        {
            GetComponent<Camera>().orthographicSize = finalOrthoSize;
        }
    }
}
