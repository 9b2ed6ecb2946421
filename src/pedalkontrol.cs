using UnityEngine;

/// <summary>
/// "Pedal_ses" objesindeki pedal sesi. RMCRealisticMotorcycleController W basılınca pedalda(),
/// bırakılınca pedalsizgidiyor(), bisiklet dururken her karede duruyor() çağırır.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class pedalkontrol : MonoBehaviour {

	//pedalses -> pedal çevrilirken çalan ses
	public AudioClip pedalses;
	//bosses -> pedalsız giderken çalan ses
	public AudioClip bosses;
	AudioSource kaynak;

	void Awake () {
		kaynak = GetComponent<AudioSource> ();
	}

	public void pedalda () {
		cal (pedalses);
	}

	public void pedalsizgidiyor () {
		cal (bosses);
	}

	// Her karede gelir, bu yüzden yalnızca çalanı durdurur.
	public void duruyor () {
		if (kaynak.isPlaying) {
			kaynak.Stop ();
		}
	}

	void cal (AudioClip ses) {
		kaynak.clip = ses;
		kaynak.loop = true;
		kaynak.Play ();
	}
}
