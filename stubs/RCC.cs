// Stand-in for the car physics add-on: the camera's mode and the player car's engine sound and
// boost input, which the race scripts set.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
    public enum CameraMode { TPS, FPS, WHEEL }

    public static RCC_Camera Instance;
    public CameraMode cameraMode;

    void Awake() { Instance = this; }
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public AudioSource engineSoundOn;
    public float boostInput;
}
