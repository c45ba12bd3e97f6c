/*
 * Keeps the last woken instance in a static field; Show sets its object's activity.
 */
using UnityEngine;

public class StarAp_2D : MonoBehaviour
{
    public static StarAp_2D instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
}
