/*
 * Quits the application when this object's collider is clicked; Start and Main do nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class close : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
