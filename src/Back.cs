using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Wires four buttons to shift the main camera, and starts with only the main camera rendering.
/// </summary>
public class Back : MonoBehaviour
{
    public Camera mainCamera;
    public Camera sessionCamera;
    public Button goBack;
    public Button goNext;
    public Button Begin;
    public Button whatsNew;

    private float currentPos;
    public int transformAmount = 630; // how many units the camera will shift when nav

    void Start()
    {
        goBack.onClick.AddListener(() =>    // when goBack button is clicked, it will shift by some amount determined by transformAmount
        {
            Nav("Back");
        });

        goNext.onClick.AddListener(() =>    // when goNext button is clicked, do the other thing
        {
            Nav("Next");
        });

        Begin.onClick.AddListener(() =>     // when begin button is clicked, do add another thing...all of these are fairly hardcoded btw
        {
            Nav("Begin");
        });

        whatsNew.onClick.AddListener(() =>  // when what's new is clicked, do that thing.
        {
            Nav("whatsNew");
        });

        // Only the main camera renders at start; the session camera is used just as a position
        // marker for Begin.
        sessionCamera.enabled = false;  // disables rendering of the sessionCamera screen
        mainCamera.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void Nav(string direction)  // listener to determine which way to navigate
    {
        switch (direction)              // will go left, right, begin or whatsNew depending on what direction is triggered
        {
            case "Back":
                // Translate moves in the camera's local space, so each press also adds 3 units
                // along its forward axis, and these add up over repeated presses.
                mainCamera.transform.Translate(-transformAmount, 0f, 3f);
                break;
            case "Next":
                mainCamera.transform.Translate(transformAmount, 0f, 3f);
                break;
            case "Begin":
                // Snap onto the session camera first, then step one shift left of it, so Begin
                // lands at a fixed spot whatever the earlier presses were.
                mainCamera.transform.position = sessionCamera.transform.position;
                mainCamera.transform.Translate(-transformAmount, 0f, 3f);
                break;
            case "whatsNew":
                mainCamera.transform.Translate(-transformAmount, 0f, 3f);
                break;
        }
    }
}
