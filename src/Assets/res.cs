using UnityEngine;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine.InputSystem;
public class WindowManager : MonoBehaviour
{
    // Import Windows API functions
    [DllImport("user32.dll")]
    private static extern System.IntPtr GetForegroundWindow();

    [DllImport("user32.dll")]
    private static extern bool MoveWindow(System.IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
    void Start()
    {
        // Start in a 1280x720 window. The native window is moved later because it may not be ready
        // during Start.
        Screen.SetResolution(1280, 720, false); // Set desired resolution
        StartCoroutine(SetWindowPosition());   // Wait for the window to initialize
    }
    IEnumerator SetWindowPosition()
    {
        yield return new WaitForSeconds(0.5f); // Allow time for window initialization
        // Whichever window is in front after the half-second delay is taken as the game window.
        System.IntPtr windowHandle = GetForegroundWindow(); // Get the window handle
        MoveWindow(windowHandle, 100, 100, 1280, 720, true); // Move and resize window
    }
    public void Input1(InputAction.CallbackContext context)
    {
         // Acting only on the performed phase makes one press toggle once. Entering fullscreen
         // also sets 1920x1080, while leaving keeps the current resolution.
         if(context.performed)
        {
            if (Screen.fullScreen ==false)
            {
                Screen.fullScreen=true;
                Screen.SetResolution(1920, 1080, true);
            }
            else
            {
                Screen.fullScreen=false;
            }
        }


    }


}
