/*
 * Singleton menu panel whose Show call sets its own GameObject's active state.
 */
using UnityEngine;
using Headjack;

public class Menu2 : MonoBehaviour
{
    public static Menu2 instance;


    public void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }
}
