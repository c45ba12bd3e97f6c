/*
 * Deactivates the CanvasHide object ten seconds after this component is enabled, and exposes a
 * static instance plus Show so other code can toggle this object.
 */
using UnityEngine;

public class AfterSeconds : MonoBehaviour
{

    public static AfterSeconds instance;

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
        StartCoroutine(RemoveAfterSeconds(10, CanvasHide));
    }

    System.Collections.IEnumerator RemoveAfterSeconds(int seconds, GameObject obj)
    {
        yield return new WaitForSeconds(seconds);
        obj.SetActive(false);

    }


}
