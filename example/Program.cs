/*
 * Builds a small level on the stub engine and drives its trigger components by hand. Load empties
 * the stub's object list and fills the static fields with two tagged players, a camera, music and
 * one object per component. Main and the tests then send trigger messages carrying a player's
 * collider and read fields back. Load must run first, since the fields stay null until then.
 */
using System;
using UnityEngine;

/// <summary>Does the engine's part for one level and prints what came of it.</summary>
public static class Program
{
    public static GameObject pA, pB, music, vacum, final, tile, zone;

    public static void Load()
    {
        Application.LoadLevel(0);
        pA = Player("pA");
        pB = Player("pB");
        // Tagged MainCamera so that Camera.main, which searches by that tag, can find it.
        GameObject cam = new("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<Camdistance>();
        music = new("Music") { tag = "Music" };
        music.AddComponent<AudioSource>();
        vacum = new("Vacum");
        vacum.AddComponent<Vacum>().attract = true;
        final = new("TriggerFinal");
        final.AddComponent<TriggerFinal>().Clip2 = new AudioClip();
        tile = new("TileTombante");
        tile.AddComponent<Animator>();
        tile.AddComponent<AudioSource>();
        tile.AddComponent<TileTombante>();
        // The stub's AddComponent runs no lifecycle methods, so Start and the one Update below are
        // sent by hand.
        tile.SendMessage("Start");
        zone = new("ZoneLethale");
        zone.AddComponent<ZoneLethale>();
        final.SendMessage("Update");
    }

    static GameObject Player(string tag)
    {
        GameObject player = new(tag) { tag = tag };
        player.transform.position = new Vector3(1, 1, 0);
        player.AddComponent<Collider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<Character>();
        return player;
    }

    public static void Send(GameObject to, string message, GameObject player) => to.SendMessage(message, player.GetComponent<Collider2D>());

    static void Main()
    {
        Load();
        Send(vacum, "OnTriggerEnter2D", pA);
        pA.SendMessage("Update");
        Console.WriteLine($"Vacuum: player A pulled to x {pA.transform.position.x}");
        Send(final, "OnTriggerEnter2D", pA);
        Console.WriteLine($"Final trigger: camera {Camera.main.orthographicSize}, speed {pA.GetComponent<Character>().speed}, new music {music.GetComponent<AudioSource>().clip != null}");
        Send(tile, "OnTriggerEnter2D", pB);
        tile.SendMessage("Destroy");
        Console.WriteLine($"Falling tile: falls {tile.GetComponent<Animator>().bools["Fall"]}, deadly {tile.GetComponent<TileTombante>().Deadly}");
        Send(zone, "OnTriggerEnter2D", pB);
        // Camera.main is null once a reload has run, because the stub's LoadLevel empties the
        // object list.
        Console.WriteLine($"Lethal zone: A plays {pA.GetComponent<Animator>().played}, B {pB.GetComponent<Animator>().played}, level reloaded {Camera.main == null}");
    }
}
