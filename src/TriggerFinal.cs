/*
 * When either player enters, this switches the main camera's Camdistance to its final orthographic
 * setting and sets that player's speed to 8. Player A's entry also fades the "Music"-tagged source
 * out and restarts it on Clip2 at full volume.
 */
using UnityEngine;
using System.Collections;

public class TriggerFinal : MonoBehaviour {

    public GameObject music;
    public AudioClip Clip2;
    bool fading;

    void Update()
    {
        if (music == null)
        {
            music = GameObject.FindGameObjectWithTag("Music");
        }
    }
    
    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "pA" || c.tag == "pB")
        {
            Camera.main.GetComponent<Camdistance>().finalCamOrthoSet = true;
            Camera.main.GetComponent<Camdistance>().ChangeOrtho();
        }


        if (c.tag == "pA") {
            if (!fading) StartCoroutine("ChangeSound");
            c.GetComponent<Character>().speed = 8;
        }

        if (c.tag == "pB") {
            c.GetComponent<Character>().speed = 8;
        }
    }

    IEnumerator ChangeSound(){
        fading = true;
        // Volume drops by 0.01 per frame, so from volume 1 the fade lasts about 100 frames; fading
        // stops a re-entering player A from starting a second fade.
        while(music.GetComponent<AudioSource>().volume>0){

            music.GetComponent<AudioSource>().volume -= 0.01f;
            yield return null;
        }

        music.GetComponent<AudioSource>().volume = 0;

        music.GetComponent<AudioSource>().clip = Clip2;
        music.GetComponent<AudioSource>().Play();

        music.GetComponent<AudioSource>().volume = 1f;
        fading = false;
    }
}
