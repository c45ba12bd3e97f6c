/*
 * Publishes itself as the static instance in Awake and lets callers activate or deactivate its
 * GameObject through Show, while Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class Camera2D : MonoBehaviour
{
    public static Camera2D instance = null;
     
    public Camera2D Cam2D;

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
