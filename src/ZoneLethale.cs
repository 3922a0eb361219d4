/*
 * On a player's entry, reports the death to the game manager, with the name pair chosen by which
 * player entered, then moves that player onto this zone.
 */
using UnityEngine;

public class ZoneLethale : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag =="pA") {
            Scr_GameManager.Instance().PlayerABDead(2f,"FallP1","ExplosionP2");
            c.transform.position = this.transform.position;
        }
        else if (c.tag =="pB") {
            Scr_GameManager.Instance().PlayerABDead(2f,"ExplosionP1","FallP2");
            c.transform.position = this.transform.position;
        }
    }
}
