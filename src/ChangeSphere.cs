/*
 * Registers itself as the static instance in Awake so callers can show or hide its GameObject
 * through Show, and Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeSphere : MonoBehaviour
{
    public static ChangeSphere instance = null;

    void Awake()
    {
        instance = this;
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
