/*
 * Flags an entering player as InVacum with this zone's attract setting and position. Leaving
 * clears only InVacum, so Attracted and AttractedBy keep the last zone's values.
 */
using UnityEngine;

public class Vacum : MonoBehaviour {
    public bool attract;
    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "pA"|| c.tag == "pB")
        {
            Character ctmp = c.gameObject.GetComponent<Character>();
            ctmp.InVacum = true;
            ctmp.Attracted = attract;
            ctmp.AttractedBy = this.transform.position;
        }
    }
    void OnTriggerExit2D(Collider2D c)
    {
        if (c.tag == "pA" || c.tag == "pB")
        {
            c.gameObject.GetComponent<Character>().InVacum = false;
        }
    }
}
