/*
 * Plays a scripted session on the engine loop. It registers the scenes, steps frames until the
 * menu is built, then presses the menu's buttons for level 1. On each frame of the ride it sets
 * the bike's velocity, wheel rpm and position before stepping, and sends the checkpoint trigger
 * once the bike's z reaches the next checkpoint's z. It then reads the result labels and returns
 * to the menu, where it looks MenuControl up again because a load removes every object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short session as a player would play it: the menu, level 1 ridden to its last checkpoint, the
/// result screen, and back to the menu. The host plays the physics' part: it moves the bike and
/// turns its wheels, and delivers the checkpoints' triggers.
/// </summary>
public static class Program
{
    const float Frame = 1f / 60f;

    public static void Main()
    {
        Scenes.RegisterAll();
        Application.LoadLevel("Menu");
        // LoadLevel only records the name. The menu is built at the end of the first stepped frame
        // and its scripts wake in the frames after, so the Find below needs these six or so
        // frames.
        Play(0.1f);
        var menu = GameObject.Find("MenuControl").GetComponent<MenuControl>();
        PrintMenu(menu);

        Console.WriteLine("> tap to play, level list, level 1");
        menu.TapToPlay_But();
        menu.LevelSec_But();
        menu.levelgonder("1");
        Play(4.1f);
        Console.WriteLine("Scene: " + Application.loadedLevelName);

        var rmc = GameObject.Find("Bike").GetComponent<RMCRealisticMotorcycleController>();
        var rigid = rmc.GetComponent<Rigidbody>();
        Console.WriteLine("> throttle");
        Input.SetAxis("Vertical", 1f);
        int passed = 0;
        while (passed < Scenes.CheckpointCount)
        {
            rigid.velocity = rmc.transform.forward * 8f;
            // Wheel rpm that matches 8 m/s: 8 ÷ (2π × 0.35) ≈ 3.64 turns a second, and times 60
            // that is ≈ 218 rpm, using the 0.35 radius from Scenes.
            rmc.FrontWheelCollider.rpm = rmc.RearWheelCollider.rpm = 8f / (2f * (float)Math.PI * rmc.RearWheelCollider.radius) * 60f;
            rmc.transform.position = rmc.transform.position + rigid.velocity * Frame;
            Application.Step(Frame);
            var checkpoint = GameObject.Find("Checkpoint" + (passed + 1));
            // Checkpoints sit at z 100, 200 and 300, and each frame adds 8 × 1/60 ≈ 0.133 to z. If
            // the bike keeps facing +z, the first is passed after about 750 frames.
            if (rmc.transform.position.z >= checkpoint.transform.position.z)
            {
                passed++;
                Console.WriteLine("Checkpoint " + passed + " of " + Scenes.CheckpointCount + ", speed " + (int)rmc.Speed + " km/h, gear " + (rmc.currentGear + 1));
                // No physics runs, so the trigger that the checkpoint's collider would fire is
                // delivered by message.
                rmc.gameObject.SendMessage("OnTriggerEnter", checkpoint.GetComponent<Collider>());
            }
        }
        Input.SetAxis("Vertical", 0f);
        Play(2.5f);

        var ekran = bisikletsec.instance;
        Console.WriteLine("Result: " + ekran.kmtext.text + ", " + ekran.zamantext.text + ", " + ekran.paratext.text
            + ", next button " + (ekran.nextbuton.activeInHierarchy ? "shown" : "hidden"));

        Console.WriteLine("> main menu");
        rmc.MainMenu();
        Play(0.1f);
        PrintMenu(GameObject.Find("MenuControl").GetComponent<MenuControl>());
    }

    static void Play(float seconds)
    {
        for (float t = 0f; t < seconds; t += Frame)
        {
            Application.Step(Frame);
        }
    }

    static void PrintMenu(MenuControl menu)
    {
        var levels = new string[24];
        for (int i = 1; i <= 24; i++)
        {
            levels[i - 1] = menu.level[i].GetComponentInChildren<Text>().text;
        }
        Console.WriteLine("Menu: levels " + string.Join(" ", levels) + "; money " + menu.genelpara.text);
    }
}
