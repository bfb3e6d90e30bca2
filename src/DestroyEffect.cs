/*
 * Destroys its own GameObject a set delay after the component starts.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour
{
    /// <summary>
    /// Delay in seconds, counted from when Start runs.
    /// </summary>
    public float time;
    void Start()
        => Destroy(gameObject, time);

}
