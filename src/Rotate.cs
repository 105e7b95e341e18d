using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
    public Rotate()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Degrees per second on each axis; deltaTime keeps speed frame-rate independent.
        var num = new Vector3(10f, 20f, 30f);
        var vector3 = num * Time.deltaTime;
        transform.Rotate(vector3);
    }

    public virtual void Main()
    {
    }
}
