/*
 * While InVacum is set, each Update moves the object speed × deltaTime toward AttractedBy, or away
 * from it when Attracted is false.
 */
using UnityEngine;

public class Character : MonoBehaviour {
    public float speed = 5f;
    public bool InVacum;
    public bool Attracted;
    public Vector3 AttractedBy;

    void Update()
    {
        if (InVacum)
        {
            transform.position = Vector3.MoveTowards(transform.position, AttractedBy, (Attracted ? speed : -speed) * Time.deltaTime);
        }
    }
}
