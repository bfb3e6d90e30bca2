using UnityEngine;
using System.Collections;

/// <summary>
/// Spins a coin about its upright axis once PlayCoin is called (CoinRotation calls it as the
/// player comes near).
/// </summary>
public class ItemRotate : MonoBehaviour
{
    // Degrees per second.
    const float speed = 360f;
    bool isPlay;

    public void PlayCoin()
    {
        isPlay = true;
    }

    void Update()
    {
        if (isPlay)
        {
            transform.Rotate(0f, speed * Time.deltaTime, 0f);
        }
    }
}
