/// <summary>The race's input state that the player car reads.</summary>
public class InputSystem
{
    public static InputSystem inputSystem = new InputSystem();

    public bool left, right, brake;
    /// <summary>0 tilt, 1 buttons, 2 wheel.</summary>
    public int controller;

    public void Brake(bool on) { brake = on; }

    public void SwitchController(int type) { controller = type; }
}
