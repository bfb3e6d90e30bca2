using UnityEngine;
using System.Collections;

/// <summary>
/// The run's state, shared through the static gameAttribute: speed, lives, pause and play flags,
/// and what the run has taken so far (coins, distance, score).
/// </summary>
public class GameAttribute : MonoBehaviour
{
    public static GameAttribute gameAttribute;

    // starterSpeed is the speed a run begins with; the powers rebuild speed from it.
    public float speed = 10f, starterSpeed = 10f;
    public bool pause, isPlaying;
    // Lives left; the run ends at 0.
    public float life = 1f;
    public int coin;
    public float distance, score;

    void Awake()
    {
        gameAttribute = this;
    }

    public void ActiveShakeCamera()
    {
        CameraFollow.instance.ActiveShake();
    }
}
