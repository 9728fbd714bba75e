// Camera asset stand-in: follow and orbit cameras as the game's scripts use them.
using UnityEngine;

/// <summary>Keeps the camera behind and above its target, looking at it.</summary>
public class CameraControl : MonoBehaviour
{
    public Transform target;

    public void Initialize() { LateUpdate(); }

    void LateUpdate()
    {
        if (!target) return;
        transform.position = target.position - target.forward * 6f + Vector3.up * 2f;
        transform.LookAt(target);
    }
}

/// <summary>Circles its target, looking at it, no higher than yMaxLimit degrees.</summary>
public class OrbitCamera : MonoBehaviour
{
    public Transform target;
    public float yMaxLimit = 80f;
    float angle;

    void LateUpdate()
    {
        if (!target) return;
        angle += 30f * Time.deltaTime;
        transform.position = target.position + Quaternion.Euler(Mathf.Clamp(20f, 0f, yMaxLimit), angle, 0f) * new Vector3(0f, 0f, -10f);
        transform.LookAt(target);
    }
}
