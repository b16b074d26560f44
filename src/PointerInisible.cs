using UnityEngine;

public class PointerInisible : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Start runs only once, so re-enabling this object keeps it shown.
        this.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
