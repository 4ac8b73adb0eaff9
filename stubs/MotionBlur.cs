// Stand-in for the engine's MotionBlur image effect, which the camera switches on and off.
// Nothing is drawn, so it has nothing of its own.
public class MotionBlur : UnityEngine.MonoBehaviour
{
}
