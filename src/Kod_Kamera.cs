using UnityEngine;

/// <summary>
/// Follows car from behind at distance and height, turning and rising toward it at the damping
/// rates, and looks at it. Used for the helicopter, whose camera spots are its children.
/// </summary>
public class Kod_Kamera : MonoBehaviour {
    public Transform car;
    public float distance = 10f;
    public float height = 5f;
    public float heightDamping = 2f;
    public float rotationDamping = 3f;

    void LateUpdate()
    {
        if (!car)
        {
            return;
        }
        //hedefin ve kameranin yatay yonu (derece)
        float istenenAci = Mathf.Atan2(car.forward.x, car.forward.z) * Mathf.Rad2Deg;
        float simdikiAci = Mathf.Atan2(transform.forward.x, transform.forward.z) * Mathf.Rad2Deg;
        float istenenYukseklik = car.position.y + height;

        simdikiAci = Mathf.LerpAngle(simdikiAci, istenenAci, rotationDamping * Time.deltaTime);
        float simdikiYukseklik = Mathf.Lerp(transform.position.y, istenenYukseklik, heightDamping * Time.deltaTime);

        Vector3 konum = car.position - Quaternion.Euler(0f, simdikiAci, 0f) * Vector3.forward * distance;
        transform.position = new Vector3(konum.x, simdikiYukseklik, konum.z);
        transform.LookAt(car);
    }
}
