/*
 * Keeps the last woken instance in a static field, nothing more.
 */
using UnityEngine;

public class VrInputModule : MonoBehaviour
{
    public static VrInputModule instance;

    void Awake()
    {
        instance = this;
    }
}
