using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the camera on the player: in front of it on the menu, behind it once play is pressed,
/// higher and further back on the hover bike, lower in tunnels, shaken briefly on a hit.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public static CameraFollow instance;

    public Transform target;
    public int anglechange = 1;
    public bool isplaybtn, isTunnel, isTunnelStone;
    float shake;
    // Offsets from the player for the menu view, the run view (anglechange 1) and the hover-bike
    // view (anglechange 2); tunnels lower the camera by tunnelDrop.
    static readonly Vector3 menuOffset = new Vector3(0f, 1.5f, 4f), runOffset = new Vector3(0f, 3f, -5f), bikeOffset = new Vector3(0f, 4f, -6f);
    const float tunnelDrop = 1f;

    void Awake()
    {
        instance = this;
    }

    void LateUpdate()
    {
        Vector3 offset = !isplaybtn ? menuOffset : anglechange == 2 ? bikeOffset : runOffset;
        if (isTunnel || isTunnelStone)
        {
            offset.y -= tunnelDrop;
        }
        transform.position = Vector3.Lerp(transform.position, target.position + offset, 10f * Time.deltaTime);
        // The camera looks at the player's chest on the menu and a little ahead of it in a run.
        transform.LookAt(target.position + new Vector3(0f, 1f, isplaybtn ? 4f : 0f));
        if (shake > 0f)
        {
            shake -= Time.deltaTime;
            transform.position += new Vector3(Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f), 0f);
        }
    }

    /// <summary>
    /// Shakes the camera for 0.3 s.
    /// </summary>
    public void ActiveShake()
    {
        shake = 0.3f;
    }
}
