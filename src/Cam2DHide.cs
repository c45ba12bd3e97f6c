/*
 * Publishes its component through a static instance set in Awake, so other code can toggle its
 * GameObject with Show.
 */
using UnityEngine;

public class Cam2DHide : MonoBehaviour
{
    public static Cam2DHide instance = null;
    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
}
