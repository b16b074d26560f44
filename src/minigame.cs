/*
 * Runs a timed minigame in which random prefabs fall while the player uses two bowl buttons. Start
 * resets GameManager.progressBarInc, disables the three buttons, drops the "addOnTitle" banner in
 * and starts the spawn loop. When the banner tween ends, adOnCompleted slides the banner and
 * "addOn" away, re-enables the buttons and sets isGameStarted, which lets spawning begin. Each
 * bowl press disables the bowl buttons and chains iTween callbacks that slide the bowl in, wait,
 * slide it back and re-enable them.
 */
using UnityEngine;
using System.Collections;

public class minigame : MonoBehaviour {

	public GameObject[] candies;

    private bool isGameStarted;
  
	// Use this for initialization
	void Start () 
    {
        isGameStarted = false;
        GameManager.Instance.progressBarInc = 0;

        // iTween invokes "adOnCompleted" by name on this object when the 2 s tween ends, so
        // renaming that method stops the game from starting.
        iTween.MoveTo(GameObject.Find("addOnTitle"), iTween.Hash("y", 1.256752f, "easeType", iTween.EaseType.easeInOutElastic,  "time",2f, "onComplete", "adOnCompleted","islocal",true,  "oncompletetarget", transform.gameObject ));

        StartCoroutine(spawnFunc());
        GameObject.Find("backBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tofeesBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("buntyBtn").GetComponent<tk2dButton>().enabled = false;
	}
    // Update is called once per frame
	void Update () 
    {
	
	}
      
    void adOnCompleted()
    {
        iTween.MoveTo(GameObject.Find("addOnTitle"), iTween.Hash("y", -11.37f, "easeType", iTween.EaseType.easeInOutElastic, "time", 1f, "onComplete", "", "islocal",true, "oncompletetarget", transform.gameObject));
        iTween.MoveTo(GameObject.Find("addOn"), iTween.Hash("y", -11.37f, "easeType", iTween.EaseType.easeInOutElastic, "time", 1f, "onComplete", "", "islocal",true, "oncompletetarget", transform.gameObject));
        
        GameObject.Find("backBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("tofeesBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("buntyBtn").GetComponent<tk2dButton>().enabled = true;

        isGameStarted = true;
    }

    IEnumerator spawnFunc()
    {
        Debug.Log("inside spawn");
        Debug.Log("inside spawn value" + isGameStarted);
        yield return new WaitForSeconds(2);

        // Cycles that run before isGameStarted is set spawn nothing but still schedule the next
        // cycle.
        if (isGameStarted)
        {
            // The int overload of Random.Range excludes its maximum, so the index runs from 0 to
            // Length - 1; candies must hold at least one prefab.
            GameObject candy = candies[Random.Range(0, candies.Length)];
            Instantiate(candy, new Vector3(transform.position.x, 3.66f), Quaternion.identity);
           
        }

        // With the fixed 2 s wait above, each cycle lasts between 3 and 4 seconds.
        yield return new WaitForSeconds(Random.Range(1f, 2f));
        StartCoroutine(spawnFunc());
    }

    public void buntiesBowlPressed()
    {
        buttonsDisable();

        iTween.MoveTo(GameObject.Find("buntyBowl"), iTween.Hash("x", -0.01957965f, "easeType", iTween.EaseType.linear, "time", 0.3f, "onComplete", "buntiesMovementCompleted", "oncompletetarget", transform.gameObject));
    }

    public void tofeesBowlPressed()
    {
        buttonsDisable();

        iTween.MoveTo(GameObject.Find("tofeesBowl"), iTween.Hash("x", -0.01957965f, "easeType", iTween.EaseType.linear, "time", 0.3f, "onComplete", "tofeesMovementCompleted", "oncompletetarget", transform.gameObject));
    }

    /// <summary>
    /// A press keeps the bowl buttons off for about 1.3 s: 0.3 s sliding in, a 0.7 s wait here,
    /// then 0.3 s sliding back.
    /// </summary>
    IEnumerator buntiesMovementCompleted()
    {
        yield return new WaitForSeconds(0.7f);
        iTween.MoveTo(GameObject.Find("buntyBowl"), iTween.Hash("x", -3.25f, "easeType", iTween.EaseType.linear, "time", 0.3f, "onComplete", "buttonsEnable", "oncompletetarget", transform.gameObject));
    }
    
    IEnumerator tofeesMovementCompleted()
    {
        yield return new WaitForSeconds(0.7f);
        iTween.MoveTo(GameObject.Find("tofeesBowl"), iTween.Hash("x", 3.08f, "easeType", iTween.EaseType.linear, "time", 0.3f, "onComplete", "buttonsEnable", "oncompletetarget", transform.gameObject));
    }
    
    /// <summary>
    /// backBtn is left alone, so it stays usable while a bowl moves.
    /// </summary>
    void buttonsDisable()
    {
        GameObject.Find("tofeesBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("buntyBtn").GetComponent<tk2dButton>().enabled = false;
    }

    void buttonsEnable()
    {
        GameObject.Find("tofeesBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("buntyBtn").GetComponent<tk2dButton>().enabled = true;
    }

    void backBtnPressed()
    {
        Time.timeScale = 1;
        GameObject.Find("button Click").audio.Play();

        Application.LoadLevel(4);
    }

    void nextBtnPressed()
    {
        Time.timeScale = 1;
        GameObject.Find("button Click").audio.Play();

      
            Application.LoadLevel(6);

        
    }
}
