// Stand-in for the Headjack SDK template's AppController and VRUIInputModule: they keep the
// state that src/ hands them and print the view entered; nothing is drawn.
using UnityEngine;

public class AppController : MonoBehaviour
{
    public static AppController instance;
    public string state;
    public string projectId;

    void Awake()
    {
        instance = this;
    }

    public void EnterLoadingAppState()
    {
        Enter("LoadingApp", null);
    }

    public void EnterMenuState()
    {
        Enter("Menu", null);
    }

    public void EnterVideoDetailsState(string id)
    {
        Enter("VideoDetails", id);
    }

    void Enter(string newState, string id)
    {
        state = newState;
        projectId = id;
        Debug.Log("AppController: " + state + (id == null ? "" : " " + id));
    }
}

public class VRUIInputModule : MonoBehaviour
{
    public static VRUIInputModule instance;
    public bool confirmPressed;

    void Awake()
    {
        instance = this;
    }
}
