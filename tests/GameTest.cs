using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and input, and plays the example's scenes frame by
/// frame. The test plays the physics' part: it sets the bike's velocity and delivers hits.
/// </summary>
public abstract class GameTest
{
    protected const float Frame = 1f / 60f;

    protected GameTest()
    {
        Scenes.RegisterAll();
        // The last test's scene plays its last frame before the prefs are cleared.
        Application.AddScene("Empty", () => { });
        Application.LoadLevel("Empty");
        Application.Step(Frame);
        PlayerPrefs.DeleteAll();
        Input.ResetInputAxes();
        Input.acceleration = Vector3.zero;
    }

    /// <summary>Loads the scene and plays its first frame: Awake, Start and Update.</summary>
    protected static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Application.Step(Frame);
        Application.Step(Frame);
    }

    protected static void Play(float seconds, float frame = Frame)
    {
        for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
        {
            Application.Step(frame);
        }
    }

    /// <summary>Rolls the bike forward at that many m/s (negative: backward) for that many frames.</summary>
    protected static void Roll(float speed, int frames, float frame = Frame)
    {
        for (int i = 0; i < frames; i++)
        {
            Bike.GetComponent<Rigidbody>().velocity = Bike.transform.forward * speed;
            Application.Step(frame);
        }
    }

    protected static void Hit(GameObject other, float speed)
    {
        var collision = new Collision { gameObject = other, relativeVelocity = new Vector3(0f, 0f, speed) };
        collision.contacts = new[] { new ContactPoint { thisCollider = Bike.FrontWheelCollider } };
        Bike.gameObject.SendMessage("OnCollisionEnter", collision);
    }

    protected static void Pass(int checkpoint)
    {
        Bike.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Checkpoint" + checkpoint).GetComponent<Collider>());
    }

    protected static MenuControl Menu
    {
        get { return GameObject.Find("MenuControl").GetComponent<MenuControl>(); }
    }

    protected static Animator MenuAnim
    {
        get { return Menu.animobj.GetComponent<Animator>(); }
    }

    protected static RMCRealisticMotorcycleController Bike
    {
        get { return GameObject.Find("Bike").GetComponent<RMCRealisticMotorcycleController>(); }
    }

    protected static GameObject[] Clones(string name)
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(go => go.name == name + "(Clone)").ToArray();
    }
}
