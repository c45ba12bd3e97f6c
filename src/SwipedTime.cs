using UnityEngine;

public class SwipedTime : MonoBehaviour
{
    public Texture[] textures;
    public Renderer rend;
    // Change interval to one-third of a second
    public float changeInterval = 0.33f;

    void Start() 
    {
        // Get the Renderer attached to the GameObject
        rend = GetComponent<Renderer>();
    }

    void Update() 
    {
        // Without textures the modulo below would divide by zero.
        if (textures.Length == 0) { return; }

        // At 0.33 s per frame, Time.time 1.0 gives floor(3.03) = 3.
        int index = Mathf.FloorToInt(Time.time / changeInterval);
        // Wraps so the textures loop; with 4 textures, index 5 becomes 1.
        index = index % textures.Length;
        // rend.material gives this renderer its own material copy, so shared materials stay
        // unchanged.
        rend.material.mainTexture = textures[index];
    }
}
