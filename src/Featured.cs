/*
 * Registers itself as the static instance in Awake, then hides itself, so it stays hidden until
 * Show is called.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class Featured : MonoBehaviour
{
    public static Featured instance = null;
    public void Awake()
    {
        instance = this;

        Show(false);
    }
    
    public void Show(bool visibility = true)
        {
            gameObject.SetActive(visibility);
        }

}
