// A plain stand-in for Unity's UnityEngine.UI namespace, not the engine: only the members that this project's files call.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour {
		public float fillAmount = 1f;
	}

	public class Text : MonoBehaviour {
		public string text = string.Empty;
	}

	public class Button : MonoBehaviour {
		public bool interactable = true;
	}
}
