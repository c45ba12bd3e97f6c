/*
 * Lets other code show or hide this object through the static instance and Show, and switch the
 * FloorHide object on or off with UnhideFloor and HideFloor.
 */
using UnityEngine;
using UnityEngine.UI;
public class BaseHide : MonoBehaviour
{

    public static BaseHide instance;

    void Awake()
    {
        instance = this;
    }

    public void Show(bool visibility = true)
    {
        gameObject.SetActive(visibility);
    }

    public void UnhideFloor()
    {
        FloorHide.gameObject.SetActive(true);
    }

    public void HideFloor()
    {
        FloorHide.gameObject.SetActive(false);
    }

    public GameObject FloorHide;
}
