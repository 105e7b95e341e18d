/*
 * Spins the object 10, 20 and 30 degrees per second around x, y and z, scaled by frame time.
 */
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
        transform.Rotate(new Vector3(10f, 20f, 30f) * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
