/*
 * Keeps the last woken instance statically; Show sets its object's activity.
 */
using UnityEngine;

public class SubM1 : MonoBehaviour
{
    public static SubM1 instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
}
