/*
 * Builds every scene in code. RegisterAll pairs each name with a builder, which Application runs
 * after the previous scene's objects are removed, so each load makes fresh objects. Menu wires
 * MenuControl to 25 level buttons, market children and price labels, and gives TopSceneManager its
 * templates. Ride builds the cameras, the pedal sound, the bike with its wheels, parts, gear and
 * torque data, the checkpoints, the result panel and the rider. Child, Label, Wheel, Template and
 * Clip are the shared helpers that parent each new object under another.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: what Unity's scenes would hold, wired as the inspector would wire them, with
/// blank placeholders for art and sound. The build list is "Menu", "1" to "24", then "Free".
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Sets both the number of checkpoints each ride builds and the bike's pointSayisi, and Program
    /// loops until it has passed this many, so all three stay in step.
    /// </summary>
    public const int CheckpointCount = 3;

    public static void RegisterAll()
    {
        // Registration order fixes the build indices: Menu is 0, "1" to "24" are 1 to 24, and Free
        // is 25, so LoadLevel(n) for n from 1 to 24 opens level n.
        Application.AddScene("Menu", Menu);
        for (int i = 1; i <= 24; i++)
        {
            // A fresh copy on each pass is needed because the for variable i is shared by all
            // passes. A lambda capturing i directly would build scene "25" for every level.
            string name = i.ToString();
            Application.AddScene(name, () => Ride(name));
        }
        Application.AddScene("Free", () => Ride("Free"));
    }

    public static void Menu()
    {
        var animobj = new GameObject("MenuAnim");
        animobj.AddComponent<Animator>();
        var menu = new GameObject("MenuControl").AddComponent<MenuControl>();
        menu.animobj = animobj;
        menu.yesil = Color.green;
        menu.kirmizi = Color.red;
        // Index 0 is built too, though Program reads only 1 to 24. Each button's Text child starts
        // out holding its own index.
        menu.level = new GameObject[25];
        for (int i = 0; i < menu.level.Length; i++)
        {
            menu.level[i] = new GameObject("level" + i);
            menu.level[i].AddComponent<Image>();
            menu.level[i].AddComponent<Button>();
            menu.level[i].AddComponent<UIRotate>();
            Child(menu.level[i], "Text", Vector3.zero).AddComponent<Text>().text = i.ToString();
        }
        menu.market = new GameObject("market");
        menu.market1 = Child(menu.market, "market1", Vector3.zero);
        menu.market2 = Child(menu.market, "market2", Vector3.zero);
        menu.market3 = Child(menu.market, "market3", Vector3.zero);
        menu.market4 = Child(menu.market, "market4", Vector3.zero);
        menu.sec = Child(menu.market, "sec", Vector3.zero);
        menu.al = Child(menu.market, "al", Vector3.zero);
        menu.genelpara = Label(menu.market, "genelpara", "");
        menu.bike2 = Label(menu.market2, "bike2", "$ 500");
        menu.bike3 = Label(menu.market3, "bike3", "$ 1500");
        menu.bike4 = Label(menu.market4, "bike4", "$ 4500");

        // Each call makes a new inactive holder. Application.Step wakes behaviours only on active
        // objects, so no template under it ever runs.
        var prefabs = Prefabs();
        var top = new GameObject("TopSceneManager").AddComponent<TopSceneManager>();
        top.counter = Template(prefabs, "counter");
        top.zombie = Template(prefabs, "zombie");
        top.track = Template(prefabs, "track");
        top.counterV = Template(prefabs, "counterV");
        top.zombieV = Template(prefabs, "zombieV");
        top.trackV = Template(prefabs, "trackV");
    }

    /// <summary>One builder for the rides "1" to "24" and "Free".</summary>
    public static void Ride(string name)
    {
        var prefabs = Prefabs();
        new GameObject("DieCamera").AddComponent<AmplifyColorEffect>();
        var playercam = new GameObject("Main Camera");
        playercam.AddComponent<AmplifyColorEffect>();
        new GameObject("TiltC");
        new GameObject("ButonC");
        var pedalSes = new GameObject("Pedal_ses");
        pedalSes.AddComponent<AudioSource>();
        var pedal = pedalSes.AddComponent<pedalkontrol>();
        pedal.pedalses = Clip("pedal", 1f);
        pedal.bosses = Clip("freewheel", 1f);

        var bike = new GameObject("Bike");
        bike.AddComponent<Rigidbody>();
        var rmc = bike.AddComponent<RMCRealisticMotorcycleController>();
        rmc.playercam = playercam;
        rmc.kazaneffect = new GameObject("KazanEffect");
        // Wheels sit 0.35 up with radius 0.35, so their lowest point is at the bike's y = 0. They
        // sit 0.6 either side of centre, giving a 1.2 wheelbase.
        rmc.FrontWheelCollider = Wheel(bike, "FrontWheelCollider", 0.6f);
        rmc.RearWheelCollider = Wheel(bike, "RearWheelCollider", -0.6f);
        rmc.FrontWheelTransform = Child(bike, "FrontWheel", new Vector3(0f, 0.35f, 0.6f)).transform;
        rmc.RearWheelTransform = Child(bike, "RearWheel", new Vector3(0f, 0.35f, -0.6f)).transform;
        rmc.COM = Child(bike, "COM", new Vector3(0f, 0.4f, 0f)).transform;
        rmc.chassis = Child(bike, "Chassis", Vector3.zero);
        rmc.Fender = Child(rmc.chassis, "Fender", new Vector3(0f, 0.7f, 0.6f)).transform;
        rmc.SteeringHandlebar = Child(rmc.chassis, "Handlebar", new Vector3(0f, 1f, 0.45f)).transform;
        rmc.pedal = Child(rmc.chassis, "Pedal", new Vector3(0f, 0.3f, 0f));
        rmc.bike1 = Child(rmc.chassis, "bike1", Vector3.zero);
        rmc.bike2 = Child(rmc.chassis, "bike2", Vector3.zero);
        rmc.bike3 = Child(rmc.chassis, "bike3", Vector3.zero);
        rmc.bike4 = Child(rmc.chassis, "bike4", Vector3.zero);
        rmc.gearSpeed = new float[] { 0f, 15f, 30f, 45f, 60f, 75f };
        rmc.engineTorqueCurve = new AnimationCurve[rmc.gearSpeed.Length];
        for (int i = 0; i < rmc.gearSpeed.Length; i++)
        {
            // Gear i's curve runs from 1 at its gear speed to 0.3 at sixty above it, and is flat
            // outside that range. For gear index 1 (15), a speed of 45 gives 1 − 0.7 × 30/60 =
            // 0.65.
            rmc.engineTorqueCurve[i] = new AnimationCurve(new Keyframe(rmc.gearSpeed[i], 1f), new Keyframe(rmc.gearSpeed[i] + 60f, 0.3f));
        }
        rmc.crashClips = new[] { Clip("crash", 1.5f) };
        rmc.WheelSlipPrefab = Template(prefabs, "WheelSlip");
        rmc.WheelSlipPrefab.AddComponent<ParticleEmitter>();
        rmc.normalExhaustGas = new[] { Child(bike, "Exhaust", new Vector3(0f, 0.3f, -0.8f)).AddComponent<ParticleEmitter>() };
        rmc.heavyExhaustGas = new[] { Child(bike, "HeavyExhaust", new Vector3(0f, 0.3f, -0.8f)).AddComponent<ParticleEmitter>() };
        rmc.adamragdoll = Template(prefabs, "Ragdoll");
        rmc.bike1Die = Template(prefabs, "BrokenBike");

        rmc.pointSayisi = CheckpointCount;
        for (int i = 1; i <= CheckpointCount; i++)
        {
            var point = new GameObject("Point" + i);
            point.AddComponent<bl_MiniMapItem>();
            // Point objects stay at the origin, so checkpoint i lies at world z 100·i, which is
            // the z Program compares the bike against.
            var trigger = Child(point, "Checkpoint" + i, new Vector3(0f, 0f, 100f * i));
            trigger.tag = "Finish";
            trigger.AddComponent<Collider>();
        }

        var ekran = new GameObject("FinalEkran").AddComponent<bisikletsec>();
        ekran.finalpanel = Child(ekran.gameObject, "FinalPanel", Vector3.zero);
        // The panel and its labels stay inactive until bisikletsec.Final turns the panel on.
        // FinalEkran itself is active, so its Awake still sets instance.
        ekran.finalpanel.SetActive(false);
        ekran.kmtext = Label(ekran.finalpanel, "km", "");
        ekran.zamantext = Label(ekran.finalpanel, "zaman", "");
        ekran.paratext = Label(ekran.finalpanel, "para", "");
        ekran.nextbuton = Child(ekran.finalpanel, "NextButon", Vector3.zero);

        var rider = Child(rmc.chassis, "Rider", new Vector3(0f, 1f, 0f));
        rider.AddComponent<Animator>();
        // The target is a child of the handlebar, 0.3 to its left, so it follows the handlebar's
        // turns.
        rider.AddComponent<handcontroller>().LefthandTarget = Child(rmc.SteeringHandlebar.gameObject, "LeftHandTarget", new Vector3(-0.3f, 0f, 0f)).transform;
    }

    /// <summary>Templates live under an inactive holder, out of play, as prefabs would.</summary>
    static GameObject Prefabs()
    {
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        return prefabs;
    }

    static GameObject Template(GameObject prefabs, string name)
    {
        return Child(prefabs, name, Vector3.zero);
    }

    /// <summary>
    /// Parent first, then local position. Setting the parent keeps the world pose, so this order
    /// makes localPosition count from the parent. For example, Fender ends 0.7 up and 0.6 forward
    /// of the chassis wherever the chassis is.
    /// </summary>
    static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    static Text Label(GameObject parent, string name, string text)
    {
        var label = Child(parent, name, Vector3.zero).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static WheelCollider Wheel(GameObject bike, string name, float z)
    {
        var wheel = Child(bike, name, new Vector3(0f, 0.35f, z)).AddComponent<WheelCollider>();
        wheel.radius = 0.35f;
        wheel.suspensionDistance = 0.1f;
        return wheel;
    }

    static AudioClip Clip(string name, float seconds)
    {
        // Mono at 44100 Hz, with the sample count truncated: 1.5 s gives 66150 samples, and the
        // clip's length comes back as 1.5.
        return AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);
    }
}
