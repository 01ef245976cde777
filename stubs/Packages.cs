// Stand-in for Unity's UI, TextMeshPro and Input System.
namespace System.Runtime.InteropServices.WindowsRuntime { }
namespace Unity.VisualScripting { }
namespace UnityEngine.Events { }
namespace UnityEngine.UIElements { }
namespace UnityEngine.InputSystem.Controls { }

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ButtonClickedEvent onClick = new();
        public class ButtonClickedEvent
        {
            System.Action listeners;
            public void AddListener(System.Action call) => listeners += call;
            /// <summary>
            /// With no listener this throws, unlike Unity's event, which then does nothing.
            /// </summary>
            public void Invoke() => listeners();
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }
}

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public record struct CallbackContext(bool performed = false, object value = null)
        {
            public T ReadValue<T>() => (T)value;
        }
    }
}
