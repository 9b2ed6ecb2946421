using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Oyun sonu ekranı. RMCRealisticMotorcycleController.final() gittigikm, gittigizaman, para ve
/// next değerlerini verir, sonra Final() çağırır.
/// </summary>
public class bisikletsec : MonoBehaviour {

	public static bisikletsec instance;

	public int gittigikm;
	public int gittigizaman;
	public int para;
	//next -> sonraki bölüm butonu gösterilsin mi
	public bool next;

	//finalpanel -> sonuç paneli, sahnede kapalı durur
	public GameObject finalpanel;
	public Text kmtext;
	public Text zamantext;
	public Text paratext;
	public GameObject nextbuton;

	void Awake () {
		instance = this;
	}

	public void Final () {
		finalpanel.SetActive (true);
		kmtext.text = gittigikm + " KM";
		zamantext.text = gittigizaman + " SN";
		paratext.text = "$ " + para;
		nextbuton.SetActive (next);
	}
}
