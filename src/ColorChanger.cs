/*
 * Pulses the alpha of this renderer's material. Alpha rises by 0.01 per frame until it passes 0.9,
 * then falls until it drops below 0.4, so the pulse speed depends on frame rate.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour
{
    
    private Renderer myRenderer;
    bool glow;
    void Start()

    {
        
            myRenderer = GetComponent<Renderer>( );
    }

    void Update()
    {
        if(myRenderer.material.color.a < 0.4f)
        {
            glow = true;
        }
        else if(myRenderer.material.color.a > 0.9f)
        {
            glow = false;
        }

        if( glow)
        {
            myRenderer.material.color += new Color(0, 0, 0, 0.01f);
        }
        else
        {
            myRenderer.material.color -= new Color(0, 0, 0, 0.01f);
        }
    }
}
