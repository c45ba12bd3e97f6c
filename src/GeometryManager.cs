/*
 * Stores itself in the static instance on Awake, then hides its object until Show(true).
 */
using UnityEngine;

public class GeometryManager : MonoBehaviour
{
    public static GeometryManager instance;
    public void Awake()
    {
        instance = this;
        Show(false);
    }
    public void Show(bool visibility=true)
    {
        gameObject.SetActive(visibility);
    }
}
