using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Iconload : MonoBehaviour
{
    public static Iconload instance;

    public GameObject IconOnScreen;
    public GameObject CanvasHide;

public void Awake()
{
        instance = this;
        Show(false);
}
    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }
    private void OnEnable()
    {
        // Each enable starts a new timer, so CanvasHide is hidden 20 seconds later.
        StartCoroutine(RemoveAfterSeconds(20, CanvasHide));
    }
    private IEnumerator RemoveAfterSeconds(int seconds, GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Hides CanvasHide before the timer ends on any frame where IconOnScreen is active.
        if (IconOnScreen.activeSelf == true)
        {
   
            Debug.Log("Object Active :GameObject IconOnScreen Active");

             CanvasHide.SetActive(false);
        }
    }
}
