// Stand-in for the Amplify Color camera effect plug-in: it keeps the exposure; nothing is drawn.
using UnityEngine;

public class AmplifyColorEffect : MonoBehaviour
{
    public float Exposure = 1f;
}
