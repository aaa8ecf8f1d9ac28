/*
 * Drives a setup screen. Start registers button listeners that pass fixed key strings to small
 * handlers, which adjust the player count (1 to 6), the difficulty step (1 to 3) and three
 * expansion toggles, or roll a die. The handlers only change fields. Update then redraws the count
 * and difficulty texts every frame and shows or hides the fifth and sixth player boxes from
 * playerCount. The expansion flags are public because Soundboard reads investigationSelected and
 * extractionSelected every frame to size its card list. The dice window opens on a roll and closes
 * on confirm.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SetupManager : MonoBehaviour
{
    /// <summary>
    /// Kept between 1 and 6 by PlayerCount, and read by Update every frame to decide how many
    /// player boxes are visible.
    /// </summary>
    public int playerCount = 1;

    /// <summary>
    /// Difficulty step kept between 1 and 3 by DifficultyCount, which maps it to difficultyName.
    /// </summary>
    public int difficultyCount = 1;

    public UnityEngine.UI.Button addPlayerCount;
    public UnityEngine.UI.Button subtractPlayerCount;
    public UnityEngine.UI.Button addDifficultyCount;
    public UnityEngine.UI.Button subtractDifficultyCount;
    public UnityEngine.UI.Button investigationButton;
    public UnityEngine.UI.Button annihilationButton;
    public UnityEngine.UI.Button extractionButton;
    public UnityEngine.UI.Button RollDice;
    public UnityEngine.UI.Button NextPlayer;
    public UnityEngine.UI.Button OutOfTime;
    public UnityEngine.UI.Button EndGame;

    /// <summary>
    /// Panel that shows a die result; it is hidden at start and hidden again on confirm.
    /// </summary>
    public GameObject DiceRollWindow;
    public UnityEngine.UI.Button DiceRollConfirmButton;
    public UnityEngine.UI.Image DiceImage;
    /// <summary>
    /// Faces for values 1 to 6; DiceRoll picks the sprite that matches the rolled number.
    /// </summary>
    public Sprite D1;
    public Sprite D2;
    public Sprite D3;
    public Sprite D4;
    public Sprite D5;
    public Sprite D6;

    public TextMeshProUGUI playerCountDisplay;
    public TextMeshProUGUI difficultyDisplay;

    /// <summary>
    /// Set only by DifficultyCount, so the label that Update shows changes only after a difficulty
    /// button is pressed.
    /// </summary>
    public string difficultyName;

    /// <summary>
    /// Each listener passes a fixed key string, and the handlers' switch cases must match these
    /// strings exactly, or a click falls to the default branch and does nothing.
    /// </summary>
    void Start()
    {
        // Hidden first so the dice panel appears only after a roll.
        DiceRollWindow.SetActive(false);

        addPlayerCount.onClick.AddListener(delegate () { PlayerCount("Plus"); });


        subtractPlayerCount.onClick.AddListener(delegate () { PlayerCount("Minus"); });


        addDifficultyCount.onClick.AddListener(delegate () { DifficultyCount("Plus"); });


        subtractDifficultyCount.onClick.AddListener(delegate () { DifficultyCount("Minus"); });


        investigationButton.onClick.AddListener(delegate () { ExpansionManager("I"); });
        annihilationButton.onClick.AddListener(delegate () { ExpansionManager("A"); });
        extractionButton.onClick.AddListener(delegate () { ExpansionManager("E"); });

        RollDice.onClick.AddListener(delegate () { DiceRoll("Roll Dice"); });

        DiceRollConfirmButton.onClick.AddListener(delegate () { DiceRoll("Dice Roll Confirm Button"); });

        // All blips start hidden so they agree with the three selected flags, which start false.
        annihilationBlip.SetActive(false);
        extractionBlip.SetActive(false);
        investigationBlip.SetActive(false);
    }

    void Update()
    {
        // The clamp affects only the text, since PlayerCount already keeps the field within 1 to
        // 6.
        playerCountDisplay.SetText("- {0} -", Mathf.Clamp(playerCount, 1, 6)); //Updates the text with the variable

        difficultyDisplay.text = difficultyName;

        // Example: playerCount 5 shows only Player5Box, 6 shows both boxes, and 1 to 4 hides both.
        if (playerCount < 5)
        {
            Player5Box.SetActive(false);
            Player6Box.SetActive(false);
        }
        else if (playerCount == 5)
        {
            Player5Box.SetActive(true);
            Player6Box.SetActive(false);
        }
        else
        {
            Player5Box.SetActive(true);
            Player6Box.SetActive(true);
        }
    }

    /// <summary>
    /// Steps the count by one per click and ignores presses that would leave the range 1 to 6; for
    /// example, Plus at 6 keeps 6.
    /// </summary>
    void PlayerCount(string status)
    {
        switch (status)
        {
            case "Plus":
                if (playerCount < 6)
                {
                    playerCount = playerCount + 1;
                }
                break;

            case "Minus":
                if (playerCount > 1)
                {
                    playerCount = playerCount - 1;
                }
                break;

            default:
                break;
        }


    }

    /// <summary>
    /// Steps with the same bounds check as PlayerCount, then rewrites the label from the resulting
    /// value, so a press at a limit still refreshes difficultyName.
    /// </summary>
    void DifficultyCount(string status)
    {
        switch (status)
        {
            case "Plus":
                if (difficultyCount < 3)
                {
                    difficultyCount = difficultyCount + 1;
                    Debug.Log("Adding");
                }
                break;

            case "Minus":
                if (difficultyCount > 1)
                {
                    difficultyCount = difficultyCount - 1;
                    Debug.Log("Subtracting");
                }
                break;

            default:
                break;
        }

        // No default branch is needed because the first switch keeps the value at 1, 2 or 3.
        switch (difficultyCount)
        {
            case 1:
                difficultyName = "- NORMAL -";
                break;

            case 2:
                difficultyName = "- HARD -";
                break;

            case 3:
                difficultyName = "- EXPERT -";
                break;
        }


    }

    /// <summary>
    /// Read every frame by Soundboard. ExpansionManager changes each flag together with its blip so
    /// the highlight matches the state.
    /// </summary>
    public bool investigationSelected = false;
    public bool annihilationSelected = false;
    public bool extractionSelected = false;

    public GameObject investigationBlip;
    public GameObject annihilationBlip;
    public GameObject extractionBlip;

    public GameObject Player5Box;
    public GameObject Player6Box;

    /// <summary>
    /// Each key toggles one expansion: a click flips the flag and sets the blip's visibility to the
    /// new value. An unknown key does nothing.
    /// </summary>
    void ExpansionManager(string ExpansionName)
    {
        switch (ExpansionName)
        {
            case "I":

                if (investigationSelected == false)
                {
                    investigationBlip.SetActive(true);
                    investigationSelected = true;
                    Debug.Log("Investigation Selected");
                }

                else if (investigationSelected == true)
                {
                    investigationBlip.SetActive(false);
                    investigationSelected = false;
                    Debug.Log("Investigation Deselected");
                }
                
                break;

            case "A":
                Debug.Log("Annihilation Selected");

                if (annihilationSelected == false)
                {
                    annihilationBlip.SetActive(true);
                    annihilationSelected = true;
                    Debug.Log("Annihilation Selected");
                }

                else if (annihilationSelected == true)
                {
                    annihilationBlip.SetActive(false);
                    annihilationSelected = false;
                    Debug.Log("Annihilation Deselected");
                }
                break;

            case "E":
                if (extractionSelected == false)
                {
                    extractionBlip.SetActive(true);
                    extractionSelected = true;
                    Debug.Log("Extraction Selected");
                }

                else if (extractionSelected == true)
                {
                    extractionBlip.SetActive(false);
                    extractionSelected = false;
                    Debug.Log("Extraction Deselected");
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Holds the value of the last draw made by DiceRoll.
    /// </summary>
    public int diceShow;

    /// <summary>
    /// Roll opens the window and draws 50 times in a row within a single call, and each draw
    /// overwrites the image. The face left showing, and the value stored in diceShow, come from the
    /// final draw. Confirm only hides the window.
    /// </summary>
    void DiceRoll(string action)
    {
        switch (action)
        {
            case "Roll Dice":
                DiceRollWindow.SetActive(true);
                for (int i = 0; i < 50; i++)
                {
                    // Unity's integer Random.Range excludes the upper bound, so 1 to 7 yields 1 to
                    // 6, matching the six cases below.
                    diceShow = Random.Range(1, 7);
                    switch (diceShow)
                    {
                        case 1:
                            DiceImage.sprite = D1;
                            break;

                        case 2:
                            DiceImage.sprite = D2;
                            break;

                        case 3:
                            DiceImage.sprite = D3;
                            break;

                        case 4:
                            DiceImage.sprite = D4;
                            break;

                        case 5:
                            DiceImage.sprite = D5;
                            break;

                        case 6:
                            DiceImage.sprite = D6;
                            break;

                    }
                    Debug.Log(diceShow);
                }

                break;

            case "Dice Roll Confirm Button":
                Debug.Log("Confirm");
                DiceRollWindow.SetActive(false);
                break;

            
        }
    }
}
