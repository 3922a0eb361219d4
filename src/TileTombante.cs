/*
 * Makes a floor tile fall when a player (tag "pA" or "pB") first touches it, and turn lethal once
 * Destroy sets Deadly. While lethal, a touching player is moved onto the tile and reported dead to
 * the game manager, with the name pair chosen by which player it was.
 */
using UnityEngine;

public class TileTombante : MonoBehaviour {
    public bool Deadly;
    public float Timer;

    void Start () {
        Deadly = false;
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (Deadly) {
            if (c.tag == "pA")
            {
                c.transform.position = this.transform.position;
                Scr_GameManager.Instance().PlayerABDead(2f, "FallP1","ExplosionP2");
            }
            if (c.tag == "pB")
            {
                c.transform.position = this.transform.position;
                Scr_GameManager.Instance().PlayerABDead(2f, "ExplosionP1","FallP2");
            }
        }
        else {
            if(c.tag == "pA" || c.tag == "pB")
            {
                this.gameObject.GetComponent<Animator>().SetBool("Fall", true);
            }
        }
    }

    /// <summary>
    /// This runs each physics step during overlap, so a player already on the tile when Deadly
    /// turns true is also killed; OnTriggerEnter2D alone would miss them.
    /// </summary>
    void OnTriggerStay2D(Collider2D c)
    {
        if (Deadly)
        {
            if (c.tag == "pA")
            {
                c.transform.position = this.transform.position;
                Scr_GameManager.Instance().PlayerABDead(2f, "FallP1", "ExplosionP2");
            }
            if (c.tag == "pB")
            {
                c.transform.position = this.transform.position;
                Scr_GameManager.Instance().PlayerABDead(2f, "ExplosionP1", "FallP2");
            }
        }
    }
    
    public void Destroy()
    {
        Deadly = true;
    }

    void OpenSound(){
        audio.Play();
    }
}
