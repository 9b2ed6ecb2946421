using UnityEngine;

/// <summary>
/// Üzerinde durduğu UI öğesini her karede biraz döndürür. MenuControl.donmekontrol yalnızca
/// sıradaki bölümün butonunda açık bırakır.
/// </summary>
public class UIRotate : MonoBehaviour {

	//hiz -> saniyede kaç derece
	public float hiz = 90f;

	void Update () {
		transform.Rotate (0, 0, -hiz * Time.deltaTime);
	}
}
