/*
 * Singleton loading overlay: each time it is enabled, a 20-second timer starts that then hides
 * CanvasHide and shows the loading and move icons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Headjack;

public class LoadingBar : MonoBehaviour
{
    public static LoadingBar instance;
    public GameObject IconMove;
    public GameObject IconLoading;
    public GameObject CanvasHide;

    private void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
    private void OnEnable()
    {
        // Show(false) deactivates this object, which stops the running coroutine, so the icons
        // appear only after 20 uninterrupted active seconds.
        StartCoroutine(RemoveAfterSeconds(20, CanvasHide));
    }
   
    IEnumerator RemoveAfterSeconds(int seconds, GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);
        IconLoading.gameObject.SetActive(true);
        IconMove.gameObject.SetActive(true);
    }
}
