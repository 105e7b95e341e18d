/*
 * This clickable screen steps through textures and draws myCursor at the mouse while hovered.
 * Clicks 1 to 3 show screen[1] to screen[3] with audio playing, and click 4 shows screen[0],
 * resets id_screen and stops the audio.
 */
using System;
using UnityEngine;

[Serializable]
public class screen_on_off : MonoBehaviour
{
    public Texture[] screen;
    public Texture2D myCursor;
    public int id_screen;
    public AudioClip TV_noise_audio;
    public int cursorSizeX;
    public int cursorSizeY;
    public bool condition;

    public screen_on_off()
    {
        screen = new Texture[4];
        cursorSizeX = 48;
        cursorSizeY = 48;
        condition = true;
    }

    public virtual void Start()
    {
        id_screen = 0;
    }

    public virtual void OnMouseEnter()
    {
        condition = false;
    }

    public virtual void OnMouseExit()
    {
        condition = true;
    }

    public virtual void OnGUI()
    {
        if (!condition)
        {
            // With size 48 the -24 and +24 cancel, which puts the image's top-left corner at the
            // mouse.
            var x = Input.mousePosition.x - cursorSizeX / 2 + cursorSizeX / 2;
            // Input y grows upward but GUI y grows downward, so it is flipped against
            // Screen.height.
            var y = Screen.height - Input.mousePosition.y - cursorSizeY / 2 + cursorSizeY / 2;
            GUI.DrawTexture(new Rect(x, y, cursorSizeX, cursorSizeY), myCursor);
        }
    }

    public virtual void OnMouseDown()
    {
        id_screen++;
        audio.Play();
        if (id_screen == 1)
        {
            renderer.material.mainTexture = screen[1];
        }
        else if (id_screen == 2)
        {
            renderer.material.mainTexture = screen[2];
        }
        else if (id_screen == 3)
        {
            renderer.material.mainTexture = screen[3];
        }
        else if (id_screen == 4)
        {
            renderer.material.mainTexture = screen[0];
            id_screen = 0;
            audio.Stop();
        }
    }

    public virtual void Main()
    {
    }
}
