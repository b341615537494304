using System;
using UnityEngine;

/// <summary>
/// The bird that birdgen places ahead of the runner. birdgen sets start when it first places it
/// and clears destroyed when it places it again.
/// </summary>
[Serializable]
public class bird : MonoBehaviour
{
    public int start;

    public int destroyed;
}
