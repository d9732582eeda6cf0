// A stand-in for the Unity engine: scene loading, UI text and the event system.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene( string sceneName )
		{
			Engine.Load( sceneName );
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>The host sets currentSelectedGameObject to the tile that was tapped.</summary>
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;
		public GameObject currentSelectedGameObject;

		void Awake()
		{
			current = this;
		}
	}
}
