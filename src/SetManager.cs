public class SetManager
{
    static SetManager instance;
    public static SetManager Instance { get { return instance ?? (instance = new SetManager()); } }

    public bool SoundMute;
    public bool Blur;
    /// <summary>0 TPS, 1 FPS, 2 WHEEL.</summary>
    public int CameraType;
    /// <summary>0 tilt, 1 buttons, 2 wheel.</summary>
    public int ControlType;
    public float MusicVolume = 1;
    public float SoundVolume = 1;
    /// <summary>How many results screens have shown the rate prompt.</summary>
    public int RateNum;
}
