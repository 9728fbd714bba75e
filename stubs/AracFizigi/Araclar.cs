// Vehicle-physics asset stand-in: the members the game's scripts use. The physics that would move
// these values belongs to the engine, which is not here: a run sets them as the physics would.
using UnityEngine;

public class VehicleParent : MonoBehaviour
{
    public float accelInput, brakeInput, ebrakeInput, steerInput;
    public bool brakeIsReverse = true;
    public float velMag;

    // Oyunun bu sinifa ekledigi alanlar
    public string arabaIsmi;
    public int arabaFiyati;
    public int siralamaDegeri;
    public int gecilenLapSayisi;
    public int arabaPuani;
    public int arabaParasi;
    public bool VitesDegistirilebilirMi;

    Vector3 spawnPosition;
    Quaternion spawnRotation;

    void Awake()
    {
        spawnPosition = transform.position;
        spawnRotation = transform.rotation;
    }

    public void SetAccel(float f) { accelInput = Mathf.Clamp01(f); }
    public void SetSteer(float f) { steerInput = Mathf.Clamp(f, -1f, 1f); }

    /// <summary>Back where it spawned, standing still with no input.</summary>
    public void RespawnEt()
    {
        transform.position = spawnPosition;
        transform.rotation = spawnRotation;
        accelInput = brakeInput = ebrakeInput = steerInput = velMag = 0f;
    }
}

public class Transmission : MonoBehaviour
{
    public bool automatic = true;
}

/// <summary>Gear 0 is reverse, 1 neutral, 2 and up forward; it starts in first.</summary>
public class GearboxTransmission : Transmission
{
    const int gearCount = 7;
    public int currentGear = 2;
    public bool vitesDegistirilebilirMi;

    public void Shift(int dir)
    {
        currentGear = (int)Mathf.Clamp(currentGear + dir, 0, gearCount - 1);
    }
}

public class Motor : MonoBehaviour
{
    public float boost, maxBoost, targetPitch, minPitch, maxPitch;
}
public class GasMotor : Motor { }

public class StuntDetect : MonoBehaviour
{
    public float score, driftScore;
}

public class Wheel : MonoBehaviour
{
    public float forwardFriction = 1f, sidewaysFriction = 1f;
}

public class VehicleAssist : MonoBehaviour { }
public class FollowAI : MonoBehaviour { }
public class BasicInput : MonoBehaviour { }
