/*
 * Spawns batches of nine hidden copies of six assigned prefabs, each moved to -5000 on every axis
 * with zero scale. Start begins a one-second Show tick. Show spawns a batch when countDown reaches
 * zero, then schedules Kapat after a random delay. Kapat resets countDown to 8 and restarts the
 * tick, so each later batch comes eight ticks after the reset.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TopSceneManager : MonoBehaviour {

    public GameObject counter;
    public GameObject zombie;
    public GameObject track;

    public GameObject counterV;
    public GameObject zombieV;
    public GameObject trackV;

    /// <summary>
    /// Starts at 1 so the first tick, one second after Start, spawns a batch at once. Between a
    /// spawn and Kapat the tick keeps running and drives the value below zero, which blocks further
    /// spawns.
    /// </summary>
    int countDown = 1;

    void Start () {
        
        InvokeRepeating("Show", 1, 1);
    }

    void Show() {
        {
            countDown--;
            
            if (countDown == 0) {
                
                var clone = Instantiate(counter, transform.position, transform.rotation);
                clone.transform.position = new Vector3(-5000, -5000, -5000);
                clone.transform.localScale = new Vector3(0, 0, 0);

                var clone2 = Instantiate(zombie, transform.position, transform.rotation);
                clone2.transform.position = new Vector3(-5000, -5000, -5000);
                clone2.transform.localScale = new Vector3(0, 0, 0);

                var clone3 = Instantiate(track, transform.position, transform.rotation);
                clone3.transform.position = new Vector3(-5000, -5000, -5000);
                clone3.transform.localScale = new Vector3(0, 0, 0);

                var clone4 = Instantiate(counterV, transform.position, transform.rotation);
                clone4.transform.position = new Vector3(-5000, -5000, -5000);
                clone4.transform.localScale = new Vector3(0, 0, 0);

                var clone5 = Instantiate(zombieV, transform.position, transform.rotation);
                clone5.transform.position = new Vector3(-5000, -5000, -5000);
                clone5.transform.localScale = new Vector3(0, 0, 0);

                var clone6 = Instantiate(trackV, transform.position, transform.rotation);
                clone6.transform.position = new Vector3(-5000, -5000, -5000);
                clone6.transform.localScale = new Vector3(0, 0, 0);

                // The counterV, zombieV and trackV prefabs are each spawned a second time per
                // batch.
                var clone7 = Instantiate(counterV, transform.position, transform.rotation);
                clone7.transform.position = new Vector3(-5000, -5000, -5000);
                clone7.transform.localScale = new Vector3(0, 0, 0);

                var clone8 = Instantiate(zombieV, transform.position, transform.rotation);
                clone8.transform.position = new Vector3(-5000, -5000, -5000);
                clone8.transform.localScale = new Vector3(0, 0, 0);

                var clone9 = Instantiate(trackV, transform.position, transform.rotation);
                clone9.transform.position = new Vector3(-5000, -5000, -5000);
                clone9.transform.localScale = new Vector3(0, 0, 0);

                // The int overload of Random.Range returns 0 to 9, so Kapat runs 0 to 9 seconds
                // after a spawn.
                Invoke("Kapat", UnityEngine.Random.Range(0, 10));
            }
        }

    }

    void Kapat() {

        countDown = 8;
        // Cancelling first leaves only one repeating Show schedule running.
        CancelInvoke("Show");
        InvokeRepeating("Show", 1, 1);
       
    }
}
