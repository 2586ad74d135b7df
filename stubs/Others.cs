// Stand-ins for Unity's UI, the car controller, and (empty) Unity's scene management and DOTween.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Color color = new(1, 1, 1, 1); public Sprite sprite; }
    public class Text : MonoBehaviour { }
}
namespace UnityEngine.SceneManagement { }
namespace DG.Tweening { }

public class RCCCarControllerV2 : UnityEngine.MonoBehaviour { public bool steeringWheelControl; }
