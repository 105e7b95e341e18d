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
        // Four slots: 1 to 3 show on the first three clicks, 0 when the cycle wraps.
        screen = new Texture[4];
        cursorSizeX = 48;
        cursorSizeY = 48;
        condition = true;
    }

    public virtual void Start()
    {
        id_screen = 0;
    }

    /// <summary>
    /// While hovering, condition is false and OnGUI draws the custom cursor.
    /// </summary>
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
        var flag = !condition;
        if (flag)
        {
            var x = Input.mousePosition.x - cursorSizeX / 2 + cursorSizeX / 2;
            // GUI y runs top-down while mouse y runs bottom-up, hence subtracting from
            // Screen.height.
            var num = Screen.height - Input.mousePosition.y - cursorSizeY / 2 + cursorSizeY / 2;
            GUI.DrawTexture(new Rect(x, num, cursorSizeX, cursorSizeY), myCursor);
        }
    }

    /// <summary>
    /// Clicks go 1, 2, 3; the fourth shows screen[0], resets to 0 and stops the sound.
    /// </summary>
    public virtual void OnMouseDown()
    {
        id_screen++;
        audio.Play();
        var flag = id_screen == 1;
        if (flag)
        {
            renderer.material.mainTexture = screen[1];
        }
        else
        {
            var flag2 = id_screen == 2;
            if (flag2)
            {
                renderer.material.mainTexture = screen[2];
            }
            else
            {
                var flag3 = id_screen == 3;
                if (flag3)
                {
                    renderer.material.mainTexture = screen[3];
                }
                else
                {
                    var flag4 = id_screen == 4;
                    if (flag4)
                    {
                        renderer.material.mainTexture = screen[0];
                        id_screen = 0;
                        audio.Stop();
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
