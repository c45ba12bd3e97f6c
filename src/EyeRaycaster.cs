/*
 * Keeps the last woken instance in a static field; Show sets its object's activity.
 */
using UnityEngine;

public class EyeRaycaster : MonoBehaviour
{
    public static EyeRaycaster instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
}
