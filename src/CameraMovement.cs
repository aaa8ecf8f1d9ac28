using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves the main camera across to the session companion section when its button is pressed.
/// </summary>
public class CameraMovement : MonoBehaviour
{
    public Button loadSessionCompanion;
    public Button goBack;
    public Button goNext;
    public Camera mainCamera;
    public Camera sessionCamera;
    private float currentPos;
    private bool moveCameraPosBack = false;
    private bool moveCameraPosForward = false;
    public int transformAmount = 700; // how many units the camera will shift when nav

    // Start is called before the first frame update
    void Start()
    {
        loadSessionCompanion.onClick.AddListener(() =>
        {
            moveCamera("SessionCompanion1");
        });

    }

    // Update is called once per frame
    void Update()
    {
    }

    private void moveCamera(string destination)
    {
        switch (destination)
        {
            case "SessionCompanion1":
                // currentPos is never assigned here, so it stays 0 and the shift is just
                // transformAmount (700), plus 3 units forward, relative to wherever the camera
                // already is.
                mainCamera.transform.Translate(currentPos + transformAmount, 0f, 3f);
                break;
        }


    }
}
