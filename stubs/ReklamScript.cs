// Ad service stand-in: the ad network is not rebuilt. No ad is shown; the request is logged.
using UnityEngine;

public class ReklamScript : MonoBehaviour
{
    public static void InsterstitialGoster()
    {
        Debug.Log("ReklamScript: gecis reklami istendi (reklam servisi yok, gosterilmedi)");
    }
}
