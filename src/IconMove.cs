/*
 * Exposes a static instance and Show to toggle this object, and on enable starts a coroutine that
 * later deactivates the CanvasHide object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IconMove : MonoBehaviour
{

    public static IconMove instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }

    public GameObject CanvasHide;

    void OnEnable()
    {
        // Runs on every enable; CanvasHide is deactivated five seconds after each activation.
        StartCoroutine(RemoveAfterSeconds(5, CanvasHide));
    }

    /// <summary>
    /// Waits in scaled game time, and deactivating this object before the wait ends stops the
    /// coroutine, leaving CanvasHide active.
    /// </summary>
    System.Collections.IEnumerator RemoveAfterSeconds(int seconds, GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);

    }

}
