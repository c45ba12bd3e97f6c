/*
 * Awake hides this object at once, so it stays inactive until other code calls Show through the
 * static instance.
 */
using UnityEngine;

public class UIbuttonicon : MonoBehaviour
{
    public static UIbuttonicon instance;
    public GameObject UiButton;

    public void Awake()
    {
        instance = this;
        Show(false);
    }
    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
