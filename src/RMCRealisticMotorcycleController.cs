/*
 * Drives a physics motorcycle built on a Rigidbody with one front and one rear WheelCollider, and
 * runs a single level's session around it. FixedUpdate calls Inputs, Engine, Braking, ShiftGears
 * and Smoke in that order. Each step reads fields an earlier step wrote, such as Speed,
 * motorInput, reversing and EngineRPM. While oyunaktif is true, Update adds to distance and time;
 * every frame it also places the visible wheels, leans the chassis and switches pedal sound
 * states. A crash, an obstacle or the last Finish checkpoint clears oyunaktif, and the next Update
 * calls oyunbitti, which schedules final to save rewards to PlayerPrefs and pass results to
 * bisikletsec.instance. Public methods send an analytics event and then load the current scene,
 * the menu or a numbered level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SA.Analytics.Google;
using UnityEngine.Purchasing;
using System;
using UnityEngine.Advertisements;



/// <summary>
/// The required Rigidbody is fetched into rigid in Start, and every physics step reads it.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class RMCRealisticMotorcycleController : MonoBehaviour
{

	bool rek;
	/// <summary>
	/// Hidden in Start and switched on by Update after a lost run; Awake looks up "DieCamera" if
	/// this is not assigned.
	/// </summary>
	public GameObject diecam;
    /// <summary>
    /// Spawned at the bike's position, together with bike1Die, when a run ends without a win.
    /// </summary>
    public  GameObject adamragdoll;
    public GameObject bike1Die;

    //controls
    public GameObject tiltkontrol;
    /// <summary>
    /// On-screen button controls, shown when the "tilt" preference is not 1; the tilt controls are
    /// shown otherwise.
    /// </summary>
    public GameObject butonkontrol;
    public GameObject playercam;
    /// <summary>
    /// Hidden in Start and shown when the last Finish checkpoint is passed.
    /// </summary>
    public GameObject kazaneffect; 

    /// <summary>
    /// Start activates only the one of bike1 to bike4 that matches the "secilen" preference value 1
    /// to 4; any other value leaves all four as the scene set them.
    /// </summary>
    public GameObject bike1;
    public GameObject bike2;
    public GameObject bike3;
    public GameObject bike4;
    
    private Rigidbody rigid;
    public GameObject pedal;
    public WheelCollider FrontWheelCollider;
    public WheelCollider RearWheelCollider;
    public Transform FrontWheelTransform;
    public Transform RearWheelTransform;
    public Transform Fender;
    public Transform SteeringHandlebar;
    public Transform COM;
    /// <summary>
    /// True for the 0.5 s that ChangingGear waits; while set, throttle is limited to non-positive
    /// values and no new shift starts.
    /// </summary>
    public bool changingGear = false;
    [HideInInspector]
    public float[] gearSpeed;
    public int currentGear = 0;
    /// <summary>
    /// Multiplies the summed wheel rpm in the EngineRPM formula, so a higher value reaches the
    /// shift points sooner.
    /// </summary>
    public float gearShiftRate = 10f;
    /// <summary>
    /// Count of gears; the highest gear index is totalGears - 1, through _totalGears.
    /// </summary>
    public int totalGears = 6;
    public float chassisVerticalLean = 4f;
    public float chassisHorizontalLean = 4f;
    public float EngineTorque = 1500.0f;
    public float MaxEngineRPM = 6000.0f;
    public float MinEngineRPM = 1000.0f;
    /// <summary>
    /// Recomputed every physics step from defsteerAngle and Speed, so a value set here only lasts
    /// until the first Engine call.
    /// </summary>
    public float SteerAngle = 40;
    [HideInInspector]
    public float highSpeedSteerAngle = 5;
    /// <summary>
    /// The speed in km/h at which the steering limit has fully dropped from defsteerAngle to
    /// highSpeedSteerAngle.
    /// </summary>
    public float highSpeedSteerAngleAtSpeed = 80f;
    public float maxSpeed = 180f;
    public float Brake = 2500.0f;

    /// <summary>
    /// Speed in km/h, computed in Inputs as the Rigidbody speed in m/s times 3.6.
    /// </summary>
    public float Speed;
    public GameObject chassis;
    private float horizontalLean = 0f;
    private float verticalLean = 0f;
    [HideInInspector]
    public AnimationCurve[] engineTorqueCurve;
    private float EngineRPM = 0f;
    private float motorInput;
    private float defsteerAngle;
    /// <summary>
    /// Angles in degrees that keep growing with wheel spin (1 and 2) and with speed for the pedal
    /// (3).
    /// </summary>
    private float RotationValue1 = 0.0f;
    private float RotationValue2 = 0.0f;
    private float RotationValue3 = 0.0f;
    [HideInInspector]
    public bool brakingNow = false;
    [HideInInspector]
    public float steerInput;
    [HideInInspector]
    public bool crashed = false;
    /// <summary>
    /// True only while throttle is negative and the bike moves backward along its own forward axis.
    /// </summary>
    private bool reversing = false;
    /// <summary>
    /// Tracks whether W is held, so the idle sound is only chosen when the bike is stopped and the
    /// pedal is released.
    /// </summary>
    bool pedalbasili;
    private AudioSource engineStartAudio;
    public AudioClip engineStartClip;
    private AudioSource engineAudio;
    public AudioClip engineClip;
    private AudioSource skidAudio;
    public AudioClip skidClip;
    private AudioSource crashAudio;
    public AudioClip[] crashClips;
    private AudioSource gearShiftingSound;
    public AudioClip[] gearShiftingClips;
    public GameObject WheelSlipPrefab;
    
    // Smoke Particles
    public ParticleEmitter[] normalExhaustGas;
    public ParticleEmitter[] heavyExhaustGas;
    /// <summary>
    /// Wheel-slip smoke objects; index 0 follows the front wheel and index 1 the rear, filled by
    /// SmokeInit.
    /// </summary>
    List<GameObject> WheelParticles = new List<GameObject>();


    /// <summary>
    /// Holds the pedalkontrol component whose sound states Update switches.
    /// </summary>
    public GameObject ses;

	/// <summary>
	/// Number of Finish triggers that must be entered to win the run.
	/// </summary>
	public int pointSayisi;
	public int gecilenpointSayisi;
	/// <summary>
	/// Control mode read from the "tilt" preference; 1 selects accelerometer steering.
	/// </summary>
	private int tilt;
	/// <summary>
	/// Distance counter added to in Guncelle; final turns it into whole units of 3000.
	/// </summary>
	private float metre;
	/// <summary>
	/// Seconds elapsed while the run is active.
	/// </summary>
	private float zaman;
	/// <summary>
	/// True while the run is in play; cleared by crashes, obstacles or the final checkpoint.
	/// </summary>
	private bool oyunaktif;
	/// <summary>
	/// Guard that lets oyunbitti act only once after the run ends.
	/// </summary>
	private bool oyunaktif2;
	/// <summary>
	/// Set on the final checkpoint and cleared on a crash; picks the win or loss path in oyunbitti,
	/// Update and final.
	/// </summary>
	private bool kazandi;


	
	/// <summary>
	/// Highest valid gear index; upshifts stop once currentGear reaches it.
	/// </summary>
	private int _totalGears{
		get{
			return this.totalGears-1;
		}
	}
	
	
    private int countDown = 1;
	
	/// <summary>
	/// Shows an ad when the "NoAds" preference is 0 and the ad service reports one ready.
	/// </summary>
	void rekam(){
		string Levelad = Application.loadedLevelName;
        if (PlayerPrefs.GetInt("NoAds") == 0)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
		

	}
	/// <summary>
	/// Resets countDown to 8 and calls Show by name every second, starting after one second.
	/// </summary>
	void Kapat(){
		
		countDown = 8;
		InvokeRepeating("Show", 1, 1);
		
	}

    /// <summary>
    /// Fills in unassigned references by scene object name before Start uses them.
    /// </summary>
    void Awake()
    {
        
        if (diecam == null)
        {
            diecam = GameObject.Find("DieCamera");
        }


        if (tiltkontrol == null)
        {
            tiltkontrol = GameObject.Find("TiltC");
        }

        if (butonkontrol == null)
        {
            butonkontrol = GameObject.Find("ButonC");
        }
        if (ses == null)
        {
            ses = GameObject.Find("Pedal_ses");
        }

    }

	// Use this for initialization
	void Start () {
		
		Advertisement.Initialize("YOUR_GAME_ID");
		
		

        // Rigidbody is cached first because the center of mass and constraints below depend on it.
        rigid = GetComponent<Rigidbody>();
		tilt = PlayerPrefs.GetInt ("tilt");
		kazaneffect.SetActive (false);
		gecilenpointSayisi = 0;
		// The player camera starts fully dark and StartEkran raises its exposure; the die camera's
		// exposure is fixed at 1.
		playercam.GetComponent<AmplifyColorEffect>().Exposure = 0;
		diecam.GetComponent<AmplifyColorEffect> ().Exposure = 1;
		StartCoroutine (StartEkran ());
		rek = false;

		// Each check reads the preference again; at most one branch matches because the values
		// differ.
		if (PlayerPrefs.GetInt ("secilen") == 1) {
			bike1.SetActive (true);
			bike2.SetActive (false);
			bike3.SetActive (false);
			bike4.SetActive (false);

		}
		if (PlayerPrefs.GetInt ("secilen") ==2) {
			bike1.SetActive (false);
			bike2.SetActive (true);
			bike3.SetActive (false);
			bike4.SetActive (false);
			
		}
		if (PlayerPrefs.GetInt ("secilen") ==3) {
			bike1.SetActive (false);
			bike2.SetActive (false);
			bike3.SetActive (true);
			bike4.SetActive (false);
			
		}
		if (PlayerPrefs.GetInt ("secilen") ==4) {
			bike1.SetActive (false);
			bike2.SetActive (false);
			bike3.SetActive (false);
			bike4.SetActive (true);
			
		}


        //control
        if(tilt == 1)
        {
            tiltkontrol.SetActive(true);
            butonkontrol.SetActive(false);
        }
        else
        {
            tiltkontrol.SetActive(false);
            butonkontrol.SetActive(true);
        } 
        // The die camera stays off until a lost run turns it on in Update.
        diecam.SetActive(false);

		oyunaktif = true;
		oyunaktif2 = true;
		metre = 0;
		zaman = 0;
		
		
		
		if (WheelSlipPrefab)
		{
			SmokeInit();
		}
		
		// Freezing Z rotation keeps the bike from falling sideways; Inputs also zeroes the Z Euler
		// angle every physics step.
		rigid.constraints = RigidbodyConstraints.FreezeRotationZ;
		// The COM marker's local position is scaled per axis by the bike's scale, so local (0,
		// -0.5, 0) at scale 2 gives (0, -1, 0); Lean sets it again every frame.
		rigid.centerOfMass = new Vector3(this.COM.localPosition.x * base.transform.localScale.x, this.COM.localPosition.y * base.transform.localScale.y, this.COM.localPosition.z * base.transform.localScale.z);
		// Caps spin at 2 rad/s so that hard hits cannot make the bike spin fast.
		rigid.maxAngularVelocity = 2f;

		this.rigid.useGravity = true;
		// Keeps the inspector steering limit before Engine starts overwriting SteerAngle.
		this.defsteerAngle = this.SteerAngle;

		string Levelad = Application.loadedLevelName;
		// Only the scene named "2" starts the repeating Show call here.
		if (Levelad == "2") {
			InvokeRepeating("Show", 1, 1);
		}
	}
	/// <summary>
	/// Raises exposure by 0.02 per frame, so the fade-in from 0 takes about 50 frames and ends just
	/// under 1.
	/// </summary>
	IEnumerator StartEkran(){
			
			float x = 0;
			while (x < 1.0f) {
				playercam.GetComponent<AmplifyColorEffect> ().Exposure = x;
				yield return null;
				x = x + 0.02f;
			}
	}

    
    
    // Create and add an audio source to RMC Controller
    public AudioSource CreateAudioSource(string audioName, float minDistance, float volume, AudioClip audioClip, bool loop, bool playNow, bool destroyAfterFinished)
    {
        GameObject audioSource = new GameObject(audioName);
        audioSource.transform.position = transform.position;
        audioSource.transform.rotation = transform.rotation;
        audioSource.transform.parent = transform;
        audioSource.AddComponent<AudioSource>();
        audioSource.GetComponent<AudioSource>().minDistance = minDistance;
        audioSource.GetComponent<AudioSource>().volume = (volume);
        audioSource.GetComponent<AudioSource>().clip = audioClip;
        audioSource.GetComponent<AudioSource>().loop = loop;
        audioSource.GetComponent<AudioSource>().spatialBlend = 1;
        if (playNow)
        {
            audioSource.GetComponent<AudioSource>().Play();
        }
        if (destroyAfterFinished == true)
        {
            Destroy(audioSource, audioClip.length);
        }
        return audioSource.GetComponent<AudioSource>();
    }


    // Initialize Smoke Particles if tires are slip
    public void SmokeInit()
    {
        // Spawns two copies of the prefab, then collects every scene object with the clone name;
        // the first two matches become front and rear smoke, so at least two must be found.
        string cloneName = WheelSlipPrefab.name + "(Clone)";
        for (int i = 0; i < 2; i++)
        {
            Instantiate(WheelSlipPrefab, transform.position, transform.rotation);
        }
        foreach (GameObject smoke in FindObjectsOfType(typeof(GameObject)))
        {
            if (smoke.name == cloneName)
            {
                WheelParticles.Add(smoke);
            }
        }
        WheelParticles[0].transform.position = FrontWheelCollider.transform.position;
        WheelParticles[1].transform.position = RearWheelCollider.transform.position;
        // Parenting keeps each smoke object at its wheel as the bike moves.
        WheelParticles[0].transform.parent = FrontWheelCollider.transform;
        WheelParticles[1].transform.parent = RearWheelCollider.transform;
    }


    /// <summary>
    /// Order matters: Inputs sets Speed, motorInput and reversing before Engine and Braking use
    /// them, and Engine updates EngineRPM before ShiftGears reads it.
    /// </summary>
    void FixedUpdate()
    {
        Inputs();
        Engine();
        Braking();
        ShiftGears();
        Smoke();

    }
	/// <summary>
	/// Adds Speed times 0.5 on each Update call, so the distance depends on frame count: at 60 km/h
	/// it adds 30 per frame.
	/// </summary>
	void Guncelle(){
		metre = (metre + (Speed* 0.5f));
		zaman = zaman + Time.deltaTime;
		

	}
	/// <summary>
	/// Runs 2 or 4 seconds after the run ends; it shows an ad unless "NoAds" is 1, then settles
	/// rewards by win or loss.
	/// </summary>
	void final (){
		int noads = PlayerPrefs.GetInt("NoAds");

        if (noads == 1)
        {
            
        }
        else
        {
            rekam();
        }
		if (kazandi == true) {
			string Levelad = Application.loadedLevelName;
			PlayerPrefs.SetInt (Levelad, 1);
			Debug.Log ("levelad" + Levelad);
			// The cast applies before the division, so this is integer division: metre 7500 gives
			// 2.
			int gittigikm = (int)this.metre /3000;
			// The unlocked level only goes up when the level being played equals the furthest one
			// reached.
			if (PlayerPrefs.GetInt ("Level") == PlayerPrefs.GetInt ("Bolum")) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
			}
			PlayerPrefs.SetInt("Lead",PlayerPrefs.GetInt("Lead")+gittigikm);
			// The coin reward depends on the scene name: 100, 200 and 300 for levels 1 to 3, then
			// 500 for level 4, rising by 100 per level to 2500 for level 24.
			if (Levelad == "1") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (100));
                
            }
			if (Levelad == "2") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (200));
                
            }
			if (Levelad == "3") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (300));
            }
            if (Levelad == "4") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (500));
            }
            if (Levelad == "5") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (600));
            }
            if (Levelad == "6") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (700));
            }
            if (Levelad == "7") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (800));
            }
            if (Levelad == "8") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (900));
            }
            if (Levelad == "9") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1000));
            }
            if (Levelad == "10") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1100));
            }
            if (Levelad == "11") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1200));
            }
            if (Levelad == "12") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1300));
            }
            if (Levelad == "13") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1400));
            }
            if (Levelad == "14") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1500));
            }
            if (Levelad == "15") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1600));
            }
            if (Levelad == "16") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1700));
            }
            if (Levelad == "17") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1800));
            }
            if (Levelad == "18") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (1900));
            }
            if (Levelad == "19") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2000));
            }
            if (Levelad == "20") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2100));
            }
            if (Levelad == "21") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2200));
            }
            if (Levelad == "22") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2300));
            }
            if (Levelad == "23") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2400));
            }
            if (Levelad == "24") {
                PlayerPrefs.SetInt ("para", PlayerPrefs.GetInt ("para") + (2500));
            }
			
			
            // Hands distance units and whole seconds to the results screen before it is shown.
            bisikletsec.instance.gittigikm=((int)this.metre / 3000);
            bisikletsec.instance.gittigizaman=((int)this.zaman);

			// gittigikm is never negative because metre only grows from zero, so this check always
			// passes.
            if ( gittigikm >= 0) {
			// kalanzaman is the time allowance minus elapsed time: 2 units (6000 metre) allow 200
			// seconds, so finishing in 150 gives 50 and sets para, while 250 gives -50 and leaves
			// it unset.
			int kalanzaman = gittigikm*100 - (int)this.zaman;
                if (kalanzaman >= 0) {
                    // The bonus shown on the results screen is the level number times 100.
                    if (Levelad == "1") {
                        bisikletsec.instance.para=(100);
                    }
                    if (Levelad == "2") {
                        bisikletsec.instance.para=(200);
                    }
                    if (Levelad == "3") {
                        bisikletsec.instance.para=(300);
                    }
                    if (Levelad == "4") {
                        bisikletsec.instance.para=(400);
                    }
                    if (Levelad == "5") {
                        bisikletsec.instance.para=(500);
                    }
                    if (Levelad == "6") {
                        bisikletsec.instance.para=(600);
                    }
                    if (Levelad == "7") {
                        bisikletsec.instance.para=(700);
                    }
                    if (Levelad == "8") {
                        bisikletsec.instance.para=(800);
                    }
                    if (Levelad == "9") {
                        bisikletsec.instance.para=(900);
                    }
                    if (Levelad == "10") {
                        bisikletsec.instance.para=(1000);
                    }
                    if (Levelad == "11") {
                        bisikletsec.instance.para=(1100);
                    }
                    if (Levelad == "12") {
                        bisikletsec.instance.para=(1200);
                    }
                    if (Levelad == "13") {
                        bisikletsec.instance.para=(1300);
                    }
                    if (Levelad == "14") {
                        bisikletsec.instance.para=(1400);
                    }
                    if (Levelad == "15") {
                        bisikletsec.instance.para=(1500);
                    }
                    if (Levelad == "16") {
                        bisikletsec.instance.para=(1600);
                    }
                    if (Levelad == "17") {
                        bisikletsec.instance.para=(1700);
                    }
                    if (Levelad == "18") {
                        bisikletsec.instance.para=(1800);
                    }
                    if (Levelad == "19") {
                        bisikletsec.instance.para=(1900);
                    }
                    if (Levelad == "20") {
                        bisikletsec.instance.para=(2000);
                    }
                    if (Levelad == "21") {
                        bisikletsec.instance.para=(2100);
                    }
                    if (Levelad == "22") {
                        bisikletsec.instance.para=(2200);
                    }
                    if (Levelad == "23") {
                        bisikletsec.instance.para=(2300);
                    }
                    if (Levelad == "24") {
                        bisikletsec.instance.para=(2400);
                    }
                }
				else {

                }
            }
            else {
                
            }
            // next true marks a won run for the results screen before Final runs.
            bisikletsec.instance.next=(true);
           
            bisikletsec.instance.Final();
		} else {
			// When the "free" preference is 0, a lost run can still earn coins; otherwise the
			// scene reloads at once.
			if (PlayerPrefs.GetInt("free")==0) {
				
				bisikletsec.instance.gittigikm=((int)this.metre / 3000);
				bisikletsec.instance.gittigizaman=((int)this.zaman);

				int gittigikm =  ((int)this.metre / 3000);
				if ( gittigikm > 2) {
					// Earns 30 per distance unit minus elapsed seconds, and only beyond 2 units: 4
					// units in 100 s gives 120 - 100 = 20 coins, while 4 units in 130 s gives
					// nothing.
					int kazanc = gittigikm*30 - (int)this.zaman;
					if (kazanc >= 0) {
						PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para")+kazanc);
						
					}
					else {
						
					}
				}
				else {
					
				}
			} else {
				freeModYenile();
			}
			// next false marks a lost run for the results screen.
			bisikletsec.instance.next=(false);
			bisikletsec.instance.Final();
			
		}
	}

	/// <summary>
	/// Update calls this every frame once the run stops, and oyunaktif2 makes only the first call
	/// act.
	/// </summary>
	void oyunbitti(){
		if (oyunaktif2 == true) {
		
		
		oyunaktif2 = false;
			
			if (kazandi==false) {
				// On a loss a ragdoll and a wrecked bike are spawned, and final waits 4 s so the
				// crash can be seen.
				Instantiate (adamragdoll, transform.position, Quaternion.identity);
                Instantiate(bike1Die, transform.position, Quaternion.identity);
                
				Invoke ("final", 4);
			}
			else {
				
				Invoke ("final", 2);
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Runs game bookkeeping, then the visual wheel and chassis updates, then pedal sound
	/// switching.
	/// </summary>
	void Update(){
		if (oyunaktif == true) {
			Guncelle ();

        } else {
			oyunbitti ();
			if (kazandi == false) {
				// After a loss the bike is hidden and stops falling, and the view moves to the die
				// camera.
				this.rigid.useGravity = false;
				this.chassis.SetActive (false);
				this.diecam.SetActive (true);
			}
			
			
			
        // Zeroed every frame after the run ends so the bike stays in place whether the run was won
        // or lost.
        rigid.velocity = Vector3.zero;
			
			
		}
		
		
	
		this.WheelAlign();
		this.Lean();
       


        // Pressing and releasing W switch the pedal sound between the pedalling and coasting
        // states.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.W))
        {

            ses.GetComponent<pedalkontrol>().pedalda();
            pedalbasili = true;
        }

        if (ControlFreak2.CF2Input.GetKeyUp(KeyCode.W))
        {
           ses.GetComponent<pedalkontrol>().pedalsizgidiyor();
            pedalbasili = false;
        }





        // The cast drops fractions, so any speed under 1 km/h with W released counts as stopped.
        if ((int)Speed <= 0 && pedalbasili == false)
        {

            ses.GetComponent<pedalkontrol>().duruyor();
        }
    }

	
    
    
    /// <summary>
    /// Reads throttle and steering each physics step; a crashed bike gets zero input in both modes.
    /// </summary>
    void Inputs()
    {
        Speed = this.rigid.velocity.magnitude * 3.6f;
        // Forces roll to zero so the body stays upright; Lean tilts only the chassis child to show
        // leaning.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);

		if (tilt == 1) {
			if (!crashed) {
				if (!changingGear) {
					motorInput = ControlFreak2.CF2Input.GetAxis ("Vertical");
				} else {
					motorInput = Mathf.Clamp (ControlFreak2.CF2Input.GetAxis ("Vertical"), -1f, 0f);
				}
				// Device tilt steers with twice the accelerometer X value, which is not clamped,
				// so strong tilts can give more than 1.
				steerInput = Input.acceleration.x * 2f;
			} else {
				motorInput = 0;
				steerInput = 0;
			}

		}else if (!crashed)
        {
            if (!changingGear)
            {
                this.motorInput = ControlFreak2.CF2Input.GetAxis("Vertical");
            }
            else
            {
                // While a shift is in progress, only braking or reverse input gets through.
                this.motorInput = Mathf.Clamp(ControlFreak2.CF2Input.GetAxis("Vertical"), -1f, 0f);
            }

            this.steerInput = ControlFreak2.CF2Input.GetAxis("Horizontal");

        }
        else
        {
            motorInput = 0;
            steerInput = 0f;
        }

        // Reversing needs both negative throttle and backward motion; pressing back while moving
        // forward counts as braking in Braking.
        if (motorInput < 0 && this.transform.InverseTransformDirection(rigid.velocity).z < 0)
        {
            reversing = true;
        }
        else
        {
            reversing = false;
        }
    }
    
    /// <summary>
    /// Applies steering and drive only while the run is active, so after the run ends the last
    /// wheel settings stay in place.
    /// </summary>
    void Engine()
    {
		if (oyunaktif == true) {
			// Lerp clamps its factor to 0..1; with limits 40 and 5 and 80 km/h, driving at 40 km/h
			// gives 22.5 degrees, and 80 km/h or more gives 5.
			this.SteerAngle = Mathf.Lerp (this.defsteerAngle, this.highSpeedSteerAngle, this.Speed / this.highSpeedSteerAngleAtSpeed);
			this.FrontWheelCollider.steerAngle = this.SteerAngle * this.steerInput;
	
			// At 300 summed wheel rpm, rate 10 and minimum 1000, this is (3000 + 1000) / (gear +
			// 1), which gives 2000 in gear 1, then clamped between MinEngineRPM and MaxEngineRPM.
			this.EngineRPM = Mathf.Clamp ((Mathf.Abs (this.FrontWheelCollider.rpm + this.RearWheelCollider.rpm) * this.gearShiftRate + this.MinEngineRPM) / (this.currentGear + 1), this.MinEngineRPM, this.MaxEngineRPM);

			// Above maxSpeed, drive is cut; while changingGear is set and not reversing, no branch
			// assigns torque, so the rear wheel keeps its previous motorTorque.
			if (Speed > maxSpeed) {
				this.RearWheelCollider.motorTorque = 0;
			} else if (!reversing && !changingGear) {
				this.RearWheelCollider.motorTorque = this.EngineTorque * Mathf.Clamp (this.motorInput, 0f, 1f) * this.engineTorqueCurve [this.currentGear].Evaluate (this.Speed);
			}
			if (reversing) {
				// Reverse drive uses a fifth of the torque up to 10 km/h: input -1 with 1500 gives
				// -300.
				if (Speed < 10) {
					this.RearWheelCollider.motorTorque = this.EngineTorque * this.motorInput / 5f;
				} else {
					RearWheelCollider.motorTorque = 0;
				}
			}
		}
    }

    /// <summary>
    /// Sets the brake torques from throttle each physics step; with no input a light drag of Brake
    /// / 25 (100 by default) is applied to both wheels.
    /// </summary>
    public void Braking()
    {
        if (Mathf.Abs(motorInput) <= 0.05f)
        {
            this.brakingNow = false;


            this.FrontWheelCollider.brakeTorque = this.Brake / 25f;
            this.RearWheelCollider.brakeTorque = this.Brake / 25f;
        }
        else if (motorInput < 0f && !reversing)
        {
            this.brakingNow = true;

            // Full back input puts 2500 on the rear and a fifth of it, 500, on the front by
            // default.
            this.FrontWheelCollider.brakeTorque = this.Brake * (Mathf.Abs(this.motorInput) / 5f);
            this.RearWheelCollider.brakeTorque = this.Brake * Mathf.Abs(this.motorInput);
        }
        else
        {
            this.brakingNow = false;

            this.FrontWheelCollider.brakeTorque = 0f;
            this.RearWheelCollider.brakeTorque = 0f;
        }
    }

    /// <summary>
    /// Places the visible wheels where the colliders touch ground: a ray from each collider center,
    /// length (suspension + radius) times the Y scale, sets the wheel one radius above the hit;
    /// with no hit the wheel hangs at full suspension travel.
    /// </summary>
    private void WheelAlign()
    {
        RaycastHit wheelHit;
        WheelHit GroundHit;
        float extension;
        var origin = this.FrontWheelCollider.transform.TransformPoint(this.FrontWheelCollider.center);
        this.FrontWheelCollider.GetGroundHit(out GroundHit);
        if (Physics.Raycast(origin, -this.FrontWheelCollider.transform.up, out wheelHit, (FrontWheelCollider.suspensionDistance + FrontWheelCollider.radius) * base.transform.localScale.y))
        {
            // Hits on the "Bike" layer are ignored so that the bike's own parts do not move its
            // wheels; the wheel then keeps its last position.
            if (wheelHit.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
            {
                this.FrontWheelTransform.transform.position = wheelHit.point + this.FrontWheelCollider.transform.up * this.FrontWheelCollider.radius * base.transform.localScale.y;
                if (this.Fender)
                {
                    this.Fender.transform.position = wheelHit.point + this.FrontWheelCollider.transform.up * (this.FrontWheelCollider.radius + this.FrontWheelCollider.suspensionDistance) * base.transform.localScale.y;
                }
                // Extension and the lines below only draw debug gizmos showing load and slip; they
                // do not change physics.
                extension = (-this.FrontWheelCollider.transform.InverseTransformPoint(GroundHit.point).y - this.FrontWheelCollider.radius) / this.FrontWheelCollider.suspensionDistance;
                Debug.DrawLine(GroundHit.point, GroundHit.point + (this.FrontWheelCollider.transform.up * (GroundHit.force / 8000)), extension <= 0.0f ? Color.magenta : Color.white);
                Debug.DrawLine(GroundHit.point, GroundHit.point - (this.FrontWheelCollider.transform.forward * GroundHit.forwardSlip), Color.green);
                Debug.DrawLine(GroundHit.point, GroundHit.point - (this.FrontWheelCollider.transform.right * GroundHit.sidewaysSlip), Color.red);
            }
        }
        else
        {
            this.FrontWheelTransform.transform.position = origin - this.FrontWheelCollider.transform.up * this.FrontWheelCollider.suspensionDistance * base.transform.localScale.y;
        }   
        // rpm times 6 is degrees per second (360 / 60), so 100 rpm turns the wheel mesh 600
        // degrees per second.
        this.RotationValue1 += this.FrontWheelCollider.rpm * 6 * Time.deltaTime;
        this.FrontWheelTransform.transform.rotation = this.FrontWheelCollider.transform.rotation * Quaternion.Euler(this.RotationValue1, this.FrontWheelCollider.steerAngle, 0f);
		
        Vector3 rearOrigin = this.RearWheelCollider.transform.TransformPoint(RearWheelCollider.center);
        RearWheelCollider.GetGroundHit(out GroundHit);
        if (Physics.Raycast(rearOrigin, -RearWheelCollider.transform.up, out wheelHit, (RearWheelCollider.suspensionDistance + RearWheelCollider.radius) * base.transform.localScale.y))
        {
            if (wheelHit.transform.gameObject.layer != LayerMask.NameToLayer("Bike"))
            {
                RearWheelTransform.transform.position = wheelHit.point + (RearWheelCollider.transform.up * RearWheelCollider.radius) * base.transform.localScale.y;
                extension = (-this.RearWheelCollider.transform.InverseTransformPoint(GroundHit.point).y - this.RearWheelCollider.radius) / this.RearWheelCollider.suspensionDistance;
                Debug.DrawLine(GroundHit.point, GroundHit.point + (this.RearWheelCollider.transform.up * (GroundHit.force / 8000)), extension <= 0.0f ? Color.magenta : Color.white);
                Debug.DrawLine(GroundHit.point, GroundHit.point - (this.RearWheelCollider.transform.forward * GroundHit.forwardSlip), Color.green);
                Debug.DrawLine(GroundHit.point, GroundHit.point - (this.RearWheelCollider.transform.right * GroundHit.sidewaysSlip), Color.red);
            }
        }
        else
        {
            RearWheelTransform.transform.position = rearOrigin - RearWheelCollider.transform.up * RearWheelCollider.suspensionDistance * base.transform.localScale.y;
        }
        
        RotationValue2 += RearWheelCollider.rpm * 6 * Time.deltaTime;
        RearWheelTransform.transform.rotation = RearWheelCollider.transform.rotation * Quaternion.Euler(RotationValue2, RearWheelCollider.steerAngle, 0f);
        if (this.SteeringHandlebar)
        {
            // Handlebar and fender turn by the front collider's steer angle around its own axes.
            this.SteeringHandlebar.transform.rotation = this.FrontWheelCollider.transform.rotation * Quaternion.Euler(0f, this.FrontWheelCollider.steerAngle, 0f);
        }
        if (this.pedal)
        {

            // The pedal spins 50 times Speed degrees per second and is then turned a further Speed
            // degrees each frame.
            RotationValue3 += Speed * 50 * Time.deltaTime;
            pedal.transform.rotation = base.transform.rotation * Quaternion.Euler(RotationValue3, 0, 0);
            pedal.transform.Rotate(Speed, 0, 0);
        }
        if (this.Fender)
        {

			this.Fender.rotation = this.FrontWheelCollider.transform.rotation * Quaternion.Euler(0f, this.FrontWheelCollider.steerAngle, 0f);

        }
    }

    /// <summary>
    /// Upshifts when EngineRPM is within 500 of the maximum and the rear wheel is not turning
    /// backward; downshifts when within 500 of the minimum.
    /// </summary>
    public void ShiftGears()
    {
        if (currentGear < _totalGears && !changingGear && this.EngineRPM > this.MaxEngineRPM - 500 && RearWheelCollider.rpm >= 0)
        {
            StartCoroutine("ChangingGear", currentGear + 1);
        }
        if (currentGear > 0 && EngineRPM < this.MinEngineRPM + 500 && !changingGear)
        {
            // More than one coroutine can start in a single pass, one for each gearSpeed entry
            // below Speed, and each sets currentGear to its own index when it finishes.
            for (int i = 0; i < this.gearSpeed.Length; i++)
            {
                if (this.Speed > this.gearSpeed[i])
                {
                    StartCoroutine("ChangingGear", i);
                }
            }
        }
    }

    /// <summary>
    /// The new gear only takes effect after 0.5 s; until then changingGear blocks drive torque and
    /// further shifts.
    /// </summary>
    IEnumerator ChangingGear(int gear)
    {
        changingGear = true;
        yield return new WaitForSeconds(0.5f);
        changingGear = false;
        this.currentGear = gear;
    }

    void Lean()
    {

        // Pitch lean eases toward the local X angular velocity times chassisVerticalLean, at a
        // factor of 5 times deltaTime, clamped to ±10 degrees.
        verticalLean = Mathf.Clamp(Mathf.Lerp(verticalLean, this.transform.InverseTransformDirection(this.rigid.angularVelocity).x * chassisVerticalLean, Time.deltaTime * 5), -10.0f, 10.0f);
        WheelHit GroundHit;
        this.FrontWheelCollider.GetGroundHit(out GroundHit);
        float direction = Mathf.Clamp(GroundHit.sidewaysSlip, -1f, 1f);
        // The direction read from sideways slip is replaced right away: moving forward gives -1,
        // otherwise 1.
        if (this.transform.InverseTransformDirection(this.rigid.velocity).z > 0.0f)
        {
            direction = -1f;
        }
        else
        {
            direction = 1f;
        }
        // Side lean follows yaw rate times direction and chassisHorizontalLean, eased at 3 times
        // deltaTime and clamped to ±50 degrees.
        horizontalLean = Mathf.Clamp(Mathf.Lerp(horizontalLean, this.transform.InverseTransformDirection(this.rigid.angularVelocity).y * direction * chassisHorizontalLean, Time.deltaTime * 3), -50.0f, 50.0f);
        var targetRotation = Quaternion.Euler(verticalLean, chassis.transform.localRotation.y + this.rigid.angularVelocity.z, horizontalLean);
        chassis.transform.localRotation = targetRotation;
        // The center of mass is applied again every frame so that changes to the COM marker or the
        // scale take effect at once.
        rigid.centerOfMass = new Vector3(this.COM.localPosition.x * base.transform.localScale.x, this.COM.localPosition.y * base.transform.localScale.y, this.COM.localPosition.z * base.transform.localScale.z);


    }
    /// <summary>
    /// Switches particle emission each physics step from wheel slip, speed and throttle.
    /// </summary>
    public void Smoke()
    {


        if (WheelParticles.Count > 0)
        {
            WheelHit GroundHit;
            FrontWheelCollider.GetGroundHit(out GroundHit);
            // A wheel smokes when sideways slip is above 0.25 or forward slip is above 0.5.
            if (Mathf.Abs(GroundHit.sidewaysSlip) > 0.25f || Mathf.Abs(GroundHit.forwardSlip) > 0.5)
            {
                WheelParticles[0].GetComponent<ParticleEmitter>().emit = true;
            }
            else
            {
                WheelParticles[0].GetComponent<ParticleEmitter>().emit = false;
            }
            RearWheelCollider.GetGroundHit(out GroundHit);
            if (Mathf.Abs(GroundHit.sidewaysSlip) > 0.25f || Mathf.Abs(GroundHit.forwardSlip) > 0.5)
            {
                WheelParticles[1].GetComponent<ParticleEmitter>().emit = true;

            }
            else 
            {
                WheelParticles[1].GetComponent<ParticleEmitter>().emit = false;
            }
        }
        if (this.normalExhaustGas.Length > 0)
        {
            foreach (ParticleEmitter exhaustSmoke in normalExhaustGas)
            {
                // Normal exhaust shows below 20 km/h; heavy exhaust also needs throttle above 0.5.
                if (this.Speed < 20)
                {
                    exhaustSmoke.emit = true;
                }
                else
                {
                    exhaustSmoke.emit = false;
                }
            }
        }
        if (heavyExhaustGas.Length > 0)
        {
            foreach (ParticleEmitter heavySmoke in heavyExhaustGas)
            {
                if (Speed < 20 && this.motorInput > 0.5)
                {
                    heavySmoke.emit = true;
                }
                else
                {
                    heavySmoke.emit = false;
                }
            }
        }
    }

    /// <summary>
    /// A hit faster than 3 m/s plays a random crash clip and loses the run; a hit on an object
    /// tagged "Engel" loses the run at any speed.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.contacts.Length > 0)
        {
            // The crash check needs crash clips, so with none assigned only "Engel" hits end the
            // run.
            if (collision.relativeVelocity.magnitude > 3 && crashClips.Length > 0 && collision.contacts[0].thisCollider.gameObject.transform != transform.parent)

            {
                // Random.Range with ints excludes its upper bound, so any clip index can be
                // picked.
                this.crashAudio = CreateAudioSource("crashSound", 5f, 1f, this.crashClips[UnityEngine.Random.Range(0, this.crashClips.Length)], false, true, true);
				oyunaktif = false;
				kazandi = false;
            }
        }
		if (collision.gameObject.tag == "Engel") {
			oyunaktif = false;
			kazandi = false;
		}
	}

	/// <summary>
	/// Free mode ends a lost run by reloading the current scene.
	/// </summary>
	void freeModYenile(){
		yenidenoyna ();
	}

    /// <summary>
    /// Entering an "Engel2" trigger loses the run; "Finish" triggers count checkpoints.
    /// </summary>
    void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Engel2") {
			oyunaktif = false;
			kazandi = false;
		}
		if (other.gameObject.tag == "Finish") {
			gecilenpointSayisi = gecilenpointSayisi + 1;
			other.gameObject.tag = "Untagged";
			// Each Finish trigger counts once, as its tag is cleared on the first entry; the run is
			// won when the count reaches pointSayisi, otherwise the passed checkpoint is hidden from
			// the minimap.
			if(gecilenpointSayisi == pointSayisi){
				oyunaktif = false;
				kazandi = true;
				kazaneffect.SetActive(true);
			}
			else
			{
				other.gameObject.GetComponentInParent<bl_MiniMapItem>().enabled = false;
				other.gameObject.GetComponentInParent<bl_MiniMapItem>().HideItem();
			}
		}
    }

	/// <summary>
	/// Sends a replay analytics event, then reloads the current scene by index.
	/// </summary>
	public void yenidenoyna() {
		Manager.Client.SendEventHit("oyunici","tekrar","buton");
		Application.LoadLevel (Application.loadedLevel);

	}
	
	/// <summary>
	/// Sends a menu analytics event and loads the scene named "Menu".
	/// </summary>
	public void MainMenu (){
	Manager.Client.SendEventHit("menu","menuyedon","buton");
	Application.LoadLevel ("Menu");

	}
	/// <summary>
	/// Each LevelN method sends the same "next" event and loads the scene named by its number, so
	/// scene names must match these strings.
	/// </summary>
	public void Level2 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("2");

	}

	public void Level3 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("3");

	}

	public void Level4 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("4");

	}

	public void Level5 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("5");

	}

	public void Level6 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("6");

	}

	public void Level7 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("7");

	}

	public void Level8 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("8");

	}

	public void Level9 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("9");

	}

	public void Level10 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("10");

	}

	public void Level11 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("11");

	}

	public void Level12 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("12");

	}

	public void Level13 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("13");

	}
	
	public void Level14 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("14");

	}

	public void Level15 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("15");

	}
	
	public void Level16 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("16");

	}
		
	public void Level17 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("17");

	}
	
	public void Level18 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("18");

	}

	public void Level19 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("19");

	}

	public void Level20 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("20");

	}
	public void Level21 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("21");

	}
	
	public void Level22 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("22");

	}

	public void Level23 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("23");

	}

	/// <summary>
	/// The last level loader; the coin tables in final also stop at scene "24".
	/// </summary>
	public void Level24 (){
	Manager.Client.SendEventHit("menu","next","buton");
	Application.LoadLevel ("24");

	}
		

}
