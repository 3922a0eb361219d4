/*
 * Keeps one manager, created on first request on a new GameManager object. PlayerABDead plays the
 * given animations on the objects tagged pA and pB, which must both exist, then reloads the
 * current level after time seconds.
 */
using UnityEngine;

public class Scr_GameManager : MonoBehaviour {
    static Scr_GameManager instance;

    public static Scr_GameManager Instance()
    {
        if (instance == null)
        {
            instance = new GameObject("GameManager").AddComponent<Scr_GameManager>();
        }
        return instance;
    }

    public void PlayerABDead(float time, string animP1, string animP2)
    {
        GameObject.FindGameObjectWithTag("pA").GetComponent<Animator>().Play(animP1);
        GameObject.FindGameObjectWithTag("pB").GetComponent<Animator>().Play(animP2);
        Invoke("Reload", time);
    }

    void Reload()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
