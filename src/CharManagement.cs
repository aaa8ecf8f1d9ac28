/*
 * Runs a character-selection and turn-tracking screen for six player slots, with all per-player
 * state held in the PlayerInfo objects. During selection, each slot's plus and minus buttons move
 * its charCount within 0–11, and ArtSwitch turns that index into a character title, sprite and
 * full starting health. Submit copies the typed names into the slots, and TurnSystemSetup sizes
 * TurnOrder to the player count taken from Sm. Every frame Update shows the player at
 * TurnOrder[turnCount]. The next-player button advances turnCount and, at the last seat, rotates
 * the order and starts a new round, while the health buttons change whichever player is on screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Unity calls Start once to wire every button, then Update every frame to redraw the current
/// player. All buttons, labels, images and sprites come from the Inspector, and Start dereferences
/// each button and player image, so every one of them has to be assigned.
/// </summary>
public class CharManagement : MonoBehaviour
{
    public Scene app;

    public List<Sprite> takenCharacters = new List<Sprite>();

    /// <summary>
    /// The eleven character sprites, in the same order ArtSwitch picks them by charCount 1 to 11:
    /// Agent is 1 and Mercenary is 11.
    /// </summary>
    public Sprite Agent;
    public Sprite Bodyguard;
    public Sprite Medic;
    public Sprite Diver;
    public Sprite Climber;
    public Sprite Geologist;
    public Sprite Scout;
    public Sprite Leader;
    public Sprite Engineer;
    public Sprite Exterminator;
    public Sprite Mercenary;

    /// <summary>
    /// goNext is wired to Submit, which only copies names and leaves character choice and health
    /// alone.
    /// </summary>
    public Button goNext;

    /// <summary>
    /// Serializable, so Unity shows and saves each player's buttons, labels and numbers as a nested
    /// group in the Inspector.
    /// </summary>
    [Serializable]
    public class PlayerInfo
    {
        /// <summary>
        /// AddCount and RemoveCount each step charCount by one through CharacterSelection, which
        /// then redraws the slot.
        /// </summary>
        public Button AddCount;
        public Button RemoveCount;
        /// <summary>
        /// PlayerArt is the slot's image on the selection screen, and Update also copies its sprite
        /// into charDisplay, so it is the single source for the character art.
        /// </summary>
        public Image PlayerArt;
        public TextMeshProUGUI CharName;
        /// <summary>
        /// PlayerNameString is the label whose text becomes PlayerName, both in Submit and in every
        /// ArtSwitch case.
        /// </summary>
        public TextMeshProUGUI PlayerNameString;
        /// <summary>
        /// This default name stays in effect until Submit or ArtSwitch overwrites it with the
        /// label's text.
        /// </summary>
        public string PlayerName = "Caver";
        /// <summary>
        /// HealthManagement keeps PlayerHealth between 0 and healthCap, and ArtSwitch resets it to
        /// healthCap whenever a character is picked.
        /// </summary>
        public int PlayerHealth;
        /// <summary>
        /// This is the character index: 1 to 11 each pick a character, and 0 can be reached but
        /// picks none. Start overrides this initializer and gives player n the index n.
        /// </summary>
        public int charCount = 1;
        public int downCount;
        /// <summary>
        /// ArtSwitch is the only place that sets healthCap: 5 for the Bodyguard and 3 for every
        /// other character.
        /// </summary>
        public int healthCap;
    }
    /// <summary>
    /// Slot numbering used by TurnOrder, activeDispPlayer and HealthManagement: Player1 is index 0,
    /// and the count runs up to Player6 at index 5.
    /// </summary>
    public PlayerInfo Player1, Player2, Player3, Player4, Player5, Player6;

    //These variables are for storing the information that shows up on the display.
    public TextMeshProUGUI nameDisplay;
    public TextMeshProUGUI roundDisplay;
    public Image charDisplay;

    //These are variables used to store the values of the buttons u
    public Button healthAdd;
    public Button healthRemove;
    public Button nextPlayer;
    public Button startCompanion;
    /// <summary>
    /// healthDisplay is written by Update every frame and also immediately after each health button
    /// press.
    /// </summary>
    public TextMeshProUGUI healthDisplay;
    /// <summary>
    /// Seat order. Each entry is a player index from 0 to 5, and turnCount selects the entry to
    /// show. As initialized, every entry is 0, so only Player1 appears until TurnSystemSetup
    /// rebuilds the array.
    /// </summary>
    public int[] TurnOrder = new int[5];

    /// <summary>
    /// Position in TurnOrder of the seat whose turn it is. TurnSystem increments it and returns it
    /// to 0 at the end of a round.
    /// </summary>
    public int turnCount = 0;
    /// <summary>
    /// Starts at round 1 and is changed only by TurnSystem at the end of each round.
    /// </summary>
    private int roundCount = 1;
    /// <summary>
    /// Holds the player index at TurnOrder[0]. It starts at 0 to match the ascending order
    /// TurnSystemSetup builds, and the end-of-round rotation depends on the two agreeing.
    /// </summary>
    public int firstPlayer;

    /// <summary>
    /// hazardDisplay is switched on at every round change.
    /// </summary>
    public GameObject hazardDisplay;
    public Button endGame;

    /// <summary>
    /// Only playerCount is read from Sm, by TurnSystemSetup to size TurnOrder and by TurnSystem to
    /// choose how many seats a round has.
    /// </summary>
    public SetupManager Sm;
    /// <summary>
    /// Names the slot ArtSwitch should update: "Player1" to "Player6", set by CharacterSelection
    /// right before each ArtSwitch call. The initial "none" matches no case.
    /// </summary>
    public string activePlayer = "none";

    /// <summary>
    /// Player index shown on screen. Update recomputes it every frame from TurnOrder[turnCount],
    /// and HealthManagement reads it to decide whose health to change.
    /// </summary>
    public int activeDispPlayer;

    static Dictionary<string, int> ae;

    // Start is called before the first frame update
    void Start()
    {
        // Update overwrites this every frame, so the 0 assigned here only lasts until the first
        // frame runs.
        activeDispPlayer = 0;

        // Each slot's two buttons send a key such as P1_Plus or P1_Minus. CharacterSelection
        // matches these strings exactly, so a key changed on only one side would make that button
        // do nothing.
        Player1.AddCount.onClick.AddListener(() => CharacterSelection("P1_Plus"));
        Player1.RemoveCount.onClick.AddListener(() => CharacterSelection("P1_Minus"));

        Player2.AddCount.onClick.AddListener(() => CharacterSelection("P2_Plus"));
        Player2.RemoveCount.onClick.AddListener(() => CharacterSelection("P2_Minus"));

        Player3.AddCount.onClick.AddListener(() => CharacterSelection("P3_Plus"));
        Player3.RemoveCount.onClick.AddListener(() => CharacterSelection("P3_Minus"));

        Player4.AddCount.onClick.AddListener(() => CharacterSelection("P4_Plus"));
        Player4.RemoveCount.onClick.AddListener(() => CharacterSelection("P4_Minus"));

        Player5.AddCount.onClick.AddListener(() => CharacterSelection("P5_Plus"));
        Player5.RemoveCount.onClick.AddListener(() => CharacterSelection("P5_Minus"));

        Player6.AddCount.onClick.AddListener(() => CharacterSelection("P6_Plus"));
        Player6.RemoveCount.onClick.AddListener(() => CharacterSelection("P6_Minus"));

        goNext.onClick.AddListener(() => Submit());

        // endGame leaves this screen by loading another scene through EndSession.
        endGame.onClick.AddListener(() => EndSession());

        // The health buttons act on the player currently displayed, not on the player whose
        // selection buttons were pressed last.
        healthAdd.onClick.AddListener(() => HealthManagement("Add"));
        healthRemove.onClick.AddListener(() => HealthManagement("Minus"));

        // The next-player button always passes "Shuffle", the only action TurnSystem handles.
        nextPlayer.onClick.AddListener(() => TurnSystem("Shuffle"));

        // startCompanion rebuilds TurnOrder in ascending order. Clicking it again discards any
        // rotation but leaves turnCount, firstPlayer and roundCount unchanged.
        startCompanion.onClick.AddListener(() => TurnSystemSetup());


        // Only Player1's art is set here, so the other slots show whatever sprite their Image
        // already has. healthCap and PlayerHealth are not set either, so each slot keeps its
        // serialized numbers until ArtSwitch first runs for it.
        Player1.PlayerArt.sprite = Agent;
        // Each slot starts on a different index, 1 to 6, which ArtSwitch maps to Agent, Bodyguard,
        // Medic, Diver, Climber and Geologist. The matching title and health only appear once that
        // slot's buttons are pressed.
        Player1.charCount = 1;
        Player2.charCount = 2;
        Player3.charCount = 3;
        Player4.charCount = 4;
        Player5.charCount = 5;
        Player6.charCount = 6;
    }

    // Update is called once per frame
    void Update()
    {
        // TurnOrder maps a seat to a player index. For example, with TurnOrder [1,2,3,0] and
        // turnCount 0, Player2 is shown. turnCount has to stay below TurnOrder.Length for this
        // read to succeed.
        activeDispPlayer = TurnOrder[turnCount];

        // Reading the slot every frame makes name, health and art changes made elsewhere appear
        // without further calls. A value outside 0–5 matches no branch and leaves the display as
        // it was.
        if(activeDispPlayer == 0)
        {
            nameDisplay.SetText(Player1.PlayerName);
            // The {0} placeholder formats the number into the label, so health 3 shows as "- 3
            // HEALTH -".
            healthDisplay.SetText("- {0} HEALTH -", Player1.PlayerHealth);
            // The shown art is whatever ArtSwitch last put into this player's selection image.
            charDisplay.sprite = Player1.PlayerArt.sprite;
        }
        else if(activeDispPlayer == 1) //This is here for scalability. Can update for more players.
        {
            nameDisplay.SetText(Player2.PlayerName);
            healthDisplay.SetText("- {0} HEALTH -", Player2.PlayerHealth);
            charDisplay.sprite = Player2.PlayerArt.sprite;
        }
        else if(activeDispPlayer == 2)
        {
            nameDisplay.SetText(Player3.PlayerName);
            healthDisplay.SetText("- {0} HEALTH -", Player3.PlayerHealth);
            charDisplay.sprite = Player3.PlayerArt.sprite;
        }
        else if(activeDispPlayer == 3)
        {
            nameDisplay.SetText(Player4.PlayerName);
            healthDisplay.SetText("- {0} HEALTH -", Player4.PlayerHealth);
            charDisplay.sprite = Player4.PlayerArt.sprite;
        }
        else if(activeDispPlayer == 4)
        {
            nameDisplay.SetText(Player5.PlayerName);
            healthDisplay.SetText("- {0} HEALTH -", Player5.PlayerHealth);
            charDisplay.sprite = Player5.PlayerArt.sprite;
        }
        else if(activeDispPlayer == 5)
        {
            nameDisplay.SetText(Player6.PlayerName);
            healthDisplay.SetText("- {0} HEALTH -", Player6.PlayerHealth);
            charDisplay.sprite = Player6.PlayerArt.sprite;
        }

    }

    /// <summary>
    /// Runs from goNext. A name typed after this is still picked up whenever ArtSwitch next runs
    /// for that slot, because ArtSwitch copies the same label.
    /// </summary>
    void Submit()
    {
        //These six lines take what each player inputted for their name, and store it as a String variable. 
        Player1.PlayerName = Player1.PlayerNameString.text;
        Player2.PlayerName = Player2.PlayerNameString.text;
        Player3.PlayerName = Player3.PlayerNameString.text;
        Player4.PlayerName = Player4.PlayerNameString.text;
        Player5.PlayerName = Player5.PlayerNameString.text;
        Player6.PlayerName = Player6.PlayerNameString.text;
    }

    //This is where the code for changing the sprite based on the number that the player is on.
    void CharacterSelection(string input)
    {
        //Switch Case for when the player needs to decrement down their character selection number.
        switch (input)
        {
            // Each case checks its bound before changing the count, so charCount stays within
            // 0–11. Minus stops at 0 and plus stops at 11, the highest index ArtSwitch handles.
            case "P1_Minus":
                if (Player1.charCount > 0)
                {
                    Player1.charCount -= 1;
                }
                // activePlayer has to be set before ArtSwitch, which reads it to choose the slot.
                // It keeps naming the last pressed slot afterwards.
                activePlayer = "Player1";
                // ArtSwitch runs even when the bound blocked the change. Pressing plus at 11
                // re-applies the Mercenary and refills health to 3. Going from 1 to 0 matches no
                // character, so the slot keeps its previous title, art and health.
                ArtSwitch();
                break;

            case "P1_Plus":
                if (Player1.charCount < 11)
                {
                    Player1.charCount += 1;
                }
                activePlayer = "Player1";
                ArtSwitch();
                break;

            //*****************************************

            case "P2_Minus":
                // Player2's pair follows the same pattern, writing only to Player2 and naming
                // "Player2" for ArtSwitch.
                if (Player2.charCount > 0)
                {
                    Player2.charCount -= 1;
                }
                activePlayer = "Player2";
                ArtSwitch();
                break;

            case "P2_Plus":
                if (Player2.charCount < 11)
                {
                    Player2.charCount += 1;
                }
                activePlayer = "Player2";
                ArtSwitch();
                break;

            //***************************************
            case "P3_Minus":
                // Player3's pair; the Player4, Player5 and Player6 pairs below repeat the same
                // clamp, assignment and redraw with their own slot.
                if (Player3.charCount > 0)
                {
                    Player3.charCount -= 1;
                }
                activePlayer = "Player3";
                ArtSwitch();
                break;

            case "P3_Plus":
                if (Player3.charCount < 11)
                {
                    Player3.charCount += 1;
                }
                activePlayer = "Player3";
                ArtSwitch();
                break;

            //*********************************

            case "P4_Minus":
                if (Player4.charCount > 0)
                {
                    Player4.charCount -= 1;
                }
                activePlayer = "Player4";
                ArtSwitch();
                break;

            case "P4_Plus":
                if (Player4.charCount < 11)
                {
                    Player4.charCount += 1;
                }
                activePlayer = "Player4";
                ArtSwitch();
                break;

            //****************************************

            case "P5_Minus":
                if (Player5.charCount > 0)
                {
                    Player5.charCount -= 1;
                }
                activePlayer = "Player5";
                ArtSwitch();
                break;

            case "P5_Plus":
                if (Player5.charCount < 11)
                {
                    Player5.charCount += 1;
                }
                activePlayer = "Player5";
                ArtSwitch();
                break;

            //*******************************************

            case "P6_Minus":
                if (Player6.charCount > 0)
                {
                    Player6.charCount -= 1;
                }
                activePlayer = "Player6";
                ArtSwitch();
                break;

            case "P6_Plus":
                if (Player6.charCount < 11)
                {
                    Player6.charCount += 1;
                }
                activePlayer = "Player6";
                ArtSwitch();
                break;
        }
    }

    void SetStat()
    {
        //All the character management stuff I want to do with this is in ArtSwitch, so I may not need this. 
    }

    // This is the function for switching out the character sprites dependent on the number assigned to each game object
    void ArtSwitch()
    {
        // Two-level dispatch: activePlayer picks the slot, then that slot's charCount picks one of
        // eleven characters. Each case sets the title label and sprite, refreshes PlayerName from
        // the name label, and sets healthCap and PlayerHealth to the same number, so choosing a
        // character always restores full health.
        switch (activePlayer)
        {

            case "Player1":

                // Index to character: 1 Agent, 2 Bodyguard, 3 Medic, 4 Diver, 5 Climber, 6
                // Geologist, 7 Scout, 8 Leader, 9 Engineer, 10 Exterminator, 11 Mercenary. Index 0
                // has no case, so nothing changes for it.
                switch (Player1.charCount)
                {

                    // Player1 starts on index 1 from Start, so its first plus lands on 2
                    // (Bodyguard) and its first minus on 0, which changes nothing.
                    case 1: //Achievable
                        Player1.CharName.SetText("- THE AGENT -");
                        Player1.PlayerArt.sprite = Agent;
                        // PlayerName is read from the label here as well as in Submit, so the name
                        // Update shows follows the label's text at the last character change.
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    // The Bodyguard is the only character with 5 health. For example, switching
                    // from Agent at 3/3 to Bodyguard gives 5/5, and switching back to Agent resets
                    // to 3/3 even if health had been lowered.
                    case 2: //Achievable
                        Player1.CharName.SetText("- THE BODYGUARD -");
                        Player1.PlayerArt.sprite = Bodyguard;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 5;
                        Player1.PlayerHealth = 5;

                        break;

                    case 3: //Achievable
                        Player1.CharName.SetText("- THE MEDIC -");
                        Player1.PlayerArt.sprite = Medic;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player1.CharName.SetText("- THE DIVER -");
                        Player1.PlayerArt.sprite = Diver;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player1.CharName.SetText("- THE CLIMBER -");
                        Player1.PlayerArt.sprite = Climber;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player1.CharName.SetText("- THE GEOLOGIST -");
                        Player1.PlayerArt.sprite = Geologist;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player1.CharName.SetText("- THE SCOUT -");
                        Player1.PlayerArt.sprite = Scout;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player1.CharName.SetText("- THE LEADER -");
                        Player1.PlayerArt.sprite = Leader;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player1.CharName.SetText("- THE ENGINEER -");
                        Player1.PlayerArt.sprite = Engineer;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player1.CharName.SetText("- THE EXTERMINATOR -");
                        Player1.PlayerArt.sprite = Exterminator;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;

                    // Index 11 is the top of the range CharacterSelection allows, so this is the
                    // last character plus can reach.
                    case 11: //Achievable
                        Player1.CharName.SetText("- THE MERCENARY -");
                        Player1.PlayerArt.sprite = Mercenary;
                        Player1.PlayerName = Player1.PlayerNameString.text;
                        Player1.healthCap = 3;
                        Player1.PlayerHealth = 3;
                        break;
                }
                // This break ends the Player1 branch. C# rejects falling through from one case
                // section into the next, so each slot branch needs one.
                break;

            case "Player2":

                // This is the same map applied to Player2's fields. Any change to a character's
                // title, sprite or health has to be repeated in all six slot branches to stay
                // consistent. Start gives Player2 index 2, so its first minus lands on 1 (Agent, 3
                // health) and its first plus on 3 (Medic).
                switch (Player2.charCount)
                {

                    case 1: //Achievable
                        Player2.CharName.SetText("- THE AGENT -");
                        Player2.PlayerArt.sprite = Agent;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 2: //Achievable
                        Player2.CharName.SetText("- THE BODYGUARD -");
                        Player2.PlayerArt.sprite = Bodyguard;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 5;
                        Player2.PlayerHealth = 5;
                        break;

                    case 3: //Achievable
                        Player2.CharName.SetText("- THE MEDIC -");
                        Player2.PlayerArt.sprite = Medic;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player2.CharName.SetText("- THE DIVER -");
                        Player2.PlayerArt.sprite = Diver;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player2.CharName.SetText("- THE CLIMBER -");
                        Player2.PlayerArt.sprite = Climber;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player2.CharName.SetText("- THE GEOLOGIST -");
                        Player2.PlayerArt.sprite = Geologist;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player2.CharName.SetText("- THE SCOUT -");
                        Player2.PlayerArt.sprite = Scout;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player2.CharName.SetText("- THE LEADER -");
                        Player2.PlayerArt.sprite = Leader;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player2.CharName.SetText("- THE ENGINEER -");
                        Player2.PlayerArt.sprite = Engineer;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player2.CharName.SetText("- THE EXTERMINATOR -");
                        Player2.PlayerArt.sprite = Exterminator;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;

                    case 11: //Achievable
                        Player2.CharName.SetText("- THE MERCENARY -");
                        Player2.PlayerArt.sprite = Mercenary;
                        Player2.PlayerName = Player2.PlayerNameString.text;
                        Player2.healthCap = 3;
                        Player2.PlayerHealth = 3;
                        break;
                }
                break;

            case "Player3":
                // This is Player3's copy of the map. From Start's index 3 (Medic), minus gives 2
                // (Bodyguard, 5 health) and plus gives 4 (Diver).
                switch (Player3.charCount)
                {

                    case 1: //Achievable
                        Player3.CharName.SetText("- THE AGENT -");
                        Player3.PlayerArt.sprite = Agent;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 2: //Achievable
                        Player3.CharName.SetText("- THE BODYGUARD -");
                        Player3.PlayerArt.sprite = Bodyguard;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 5;
                        Player3.PlayerHealth = 5;
                        break;

                    case 3: //Achievable
                        Player3.CharName.SetText("- THE MEDIC -");
                        Player3.PlayerArt.sprite = Medic;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player3.CharName.SetText("- THE DIVER -");
                        Player3.PlayerArt.sprite = Diver;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player3.CharName.SetText("- THE CLIMBER -");
                        Player3.PlayerArt.sprite = Climber;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player3.CharName.SetText("- THE GEOLOGIST -");
                        Player3.PlayerArt.sprite = Geologist;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player3.CharName.SetText("- THE SCOUT -");
                        Player3.PlayerArt.sprite = Scout;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player3.CharName.SetText("- THE LEADER -");
                        Player3.PlayerArt.sprite = Leader;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player3.CharName.SetText("- THE ENGINEER -");
                        Player3.PlayerArt.sprite = Engineer;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player3.CharName.SetText("- THE EXTERMINATOR -");
                        Player3.PlayerArt.sprite = Exterminator;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;

                    case 11: //Achievable
                        Player3.CharName.SetText("- THE MERCENARY -");
                        Player3.PlayerArt.sprite = Mercenary;
                        Player3.PlayerName = Player3.PlayerNameString.text;
                        Player3.healthCap = 3;
                        Player3.PlayerHealth = 3;
                        break;
                }

                break;

            case "Player4":

                // This is Player4's copy of the map. From Start's index 4 (Diver), minus gives 3
                // (Medic) and plus gives 5 (Climber).
                switch (Player4.charCount)
                {

                    case 1: //Achievable
                        Player4.CharName.SetText("- THE AGENT -");
                        Player4.PlayerArt.sprite = Agent;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 2: //Achievable
                        Player4.CharName.SetText("- THE BODYGUARD -");
                        Player4.PlayerArt.sprite = Bodyguard;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 5;
                        Player4.PlayerHealth = 5;
                        break;

                    case 3: //Achievable
                        Player4.CharName.SetText("- THE MEDIC -");
                        Player4.PlayerArt.sprite = Medic;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player4.CharName.SetText("- THE DIVER -");
                        Player4.PlayerArt.sprite = Diver;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player4.CharName.SetText("- THE CLIMBER -");
                        Player4.PlayerArt.sprite = Climber;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player4.CharName.SetText("- THE GEOLOGIST -");
                        Player4.PlayerArt.sprite = Geologist;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player4.CharName.SetText("- THE SCOUT -");
                        Player4.PlayerArt.sprite = Scout;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player4.CharName.SetText("- THE LEADER -");
                        Player4.PlayerArt.sprite = Leader;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player4.CharName.SetText("- THE ENGINEER -");
                        Player4.PlayerArt.sprite = Engineer;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player4.CharName.SetText("- THE EXTERMINATOR -");
                        Player4.PlayerArt.sprite = Exterminator;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;

                    case 11: //Achievable
                        Player4.CharName.SetText("- THE MERCENARY -");
                        Player4.PlayerArt.sprite = Mercenary;
                        Player4.PlayerName = Player4.PlayerNameString.text;
                        Player4.healthCap = 3;
                        Player4.PlayerHealth = 3;
                        break;
                }
                break;

            case "Player5":


                // This is Player5's copy of the map. From Start's index 5 (Climber), minus gives 4
                // (Diver) and plus gives 6 (Geologist).
                switch (Player5.charCount)
                {

                    case 1: //Achievable
                        Player5.CharName.SetText("- THE AGENT -");
                        Player5.PlayerArt.sprite = Agent;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 2: //Achievable
                        Player5.CharName.SetText("- THE BODYGUARD -");
                        Player5.PlayerArt.sprite = Bodyguard;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 5;
                        Player5.PlayerHealth = 5;
                        break;

                    case 3: //Achievable
                        Player5.CharName.SetText("- THE MEDIC -");
                        Player5.PlayerArt.sprite = Medic;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player5.CharName.SetText("- THE DIVER -");
                        Player5.PlayerArt.sprite = Diver;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player5.CharName.SetText("- THE CLIMBER -");
                        Player5.PlayerArt.sprite = Climber;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player5.CharName.SetText("- THE GEOLOGIST -");
                        Player5.PlayerArt.sprite = Geologist;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player5.CharName.SetText("- THE SCOUT -");
                        Player5.PlayerArt.sprite = Scout;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player5.CharName.SetText("- THE LEADER -");
                        Player5.PlayerArt.sprite = Leader;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player5.CharName.SetText("- THE ENGINEER -");
                        Player5.PlayerArt.sprite = Engineer;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player5.CharName.SetText("- THE EXTERMINATOR -");
                        Player5.PlayerArt.sprite = Exterminator;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;

                    case 11: //Achievable
                        Player5.CharName.SetText("- THE MERCENARY -");
                        Player5.PlayerArt.sprite = Mercenary;
                        Player5.PlayerName = Player5.PlayerNameString.text;
                        Player5.healthCap = 3;
                        Player5.PlayerHealth = 3;
                        break;
                }
                break;

            case "Player6":

                // This is Player6's copy of the map. From Start's index 6 (Geologist), minus gives
                // 5 (Climber) and plus gives 7 (Scout).
                switch (Player6.charCount)
                {

                    case 1: //Achievable
                        Player6.CharName.SetText("- THE AGENT -");
                        Player6.PlayerArt.sprite = Agent;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 2: //Achievable
                        Player6.CharName.SetText("- THE BODYGUARD -");
                        Player6.PlayerArt.sprite = Bodyguard;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 5;
                        Player6.PlayerHealth = 5;
                        break;

                    case 3: //Achievable
                        Player6.CharName.SetText("- THE MEDIC -");
                        Player6.PlayerArt.sprite = Medic;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 4: //Achievable
                        Player6.CharName.SetText("- THE DIVER -");
                        Player6.PlayerArt.sprite = Diver;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 5: //Achievable
                        Player6.CharName.SetText("- THE CLIMBER -");
                        Player6.PlayerArt.sprite = Climber;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 6: //Achievable
                        Player6.CharName.SetText("- THE GEOLOGIST -");
                        Player6.PlayerArt.sprite = Geologist;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 7: //Achievable
                        Player6.CharName.SetText("- THE SCOUT -");
                        Player6.PlayerArt.sprite = Scout;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 8: //Achievable
                        Player6.CharName.SetText("- THE LEADER -");
                        Player6.PlayerArt.sprite = Leader;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 9: //Achievable
                        Player6.CharName.SetText("- THE ENGINEER -");
                        Player6.PlayerArt.sprite = Engineer;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 10: //Achievable
                        Player6.CharName.SetText("- THE EXTERMINATOR -");
                        Player6.PlayerArt.sprite = Exterminator;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;

                    case 11: //Achievable
                        Player6.CharName.SetText("- THE MERCENARY -");
                        Player6.PlayerArt.sprite = Mercenary;
                        Player6.PlayerName = Player6.PlayerNameString.text;
                        Player6.healthCap = 3;
                        Player6.PlayerHealth = 3;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// "Add" raises the shown player's health by one but not above healthCap, and "Minus" lowers it
    /// by one but not below 0. The target is activeDispPlayer, which Update derives from
    /// TurnOrder[turnCount]. The label is rewritten immediately rather than waiting for the next
    /// Update.
    /// </summary>
    void HealthManagement(string type)
    {
        switch (type)
        {
            case "Add":
                switch (activeDispPlayer)
                {
                    case 0:
                        // For example, healthCap 3 and health 2 gives 3, and a second press leaves
                        // it at 3. If ArtSwitch never ran for this slot, healthCap keeps its
                        // serialized value, and Add cannot raise health past it.
                        if (Player1.PlayerHealth < Player1.healthCap)
                        {
                            Player1.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player1.PlayerHealth);
                        break;

                    case 1:
                        if (Player2.PlayerHealth < Player2.healthCap)
                        {
                            Player2.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player2.PlayerHealth);
                        break;

                    case 2:
                        if (Player3.PlayerHealth < Player3.healthCap)
                        {
                            Player3.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player3.PlayerHealth);
                        break;

                    case 3:
                        if (Player4.PlayerHealth < Player4.healthCap)
                        {
                            Player4.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player4.PlayerHealth);
                        break;

                    case 4:
                        if (Player5.PlayerHealth < Player5.healthCap)
                        {
                            Player5.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player5.PlayerHealth);
                        break;

                    case 5:
                        if (Player6.PlayerHealth < Player6.healthCap)
                        {
                            Player6.PlayerHealth++;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player6.PlayerHealth);
                        break;
                }

                break;

            case "Minus":
                switch (activeDispPlayer)
                {
                    case 0:
                        // Health stops at 0: 1 goes to 0 and 0 stays 0. Reaching 0 triggers
                        // nothing else in this method.
                        if (Player1.PlayerHealth > 0)
                        {
                            Player1.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player1.PlayerHealth);
                        break;

                    case 1:
                        if (Player2.PlayerHealth > 0)
                        {
                            Player2.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player2.PlayerHealth);
                        break;

                    case 2:
                        if (Player3.PlayerHealth > 0)
                        {
                            Player3.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player3.PlayerHealth);
                        break;

                    case 3:
                        if (Player4.PlayerHealth > 0)
                        {
                            Player4.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player4.PlayerHealth);
                        break;

                    case 4:
                        if (Player5.PlayerHealth > 0)
                        {
                            Player5.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player5.PlayerHealth);
                        break;

                    case 5:
                        if (Player6.PlayerHealth > 0)
                        {
                            Player6.PlayerHealth--;
                        }
                        healthDisplay.SetText("- {0} HEALTH -", Player6.PlayerHealth);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Sizes TurnOrder to the seat count TurnSystem expects. A count of 5 or 6 gets that many
    /// entries, and any other count gets 4. Entries start in slot order 0, 1, 2 and so on, so
    /// Player1 takes the first seat. The array is replaced outright, so any earlier rotation is
    /// lost.
    /// </summary>
    void TurnSystemSetup()
    {
        switch(Sm.playerCount)
        {
            case 5:
                TurnOrder = new int[5];
                TurnOrder[0] = 0;
                TurnOrder[1] = 1;
                TurnOrder[2] = 2;
                TurnOrder[3] = 3;
                TurnOrder[4] = 4;
                break;

            case 6:
                TurnOrder = new int[6];
                TurnOrder[0] = 0;
                TurnOrder[1] = 1;
                TurnOrder[2] = 2;
                TurnOrder[3] = 3;
                TurnOrder[4] = 4;
                TurnOrder[5] = 5;
                break;

            // The default arm covers every count other than 5 or 6, including counts below 4. This
            // matches TurnSystem's "<= 4" branch, which cycles through four seats.
            default:
                TurnOrder = new int[4];
                TurnOrder[0] = 0;
                TurnOrder[1] = 1;
                TurnOrder[2] = 2;
                TurnOrder[3] = 3;
                break;
        }





    }

    /// <summary>
    /// Advances play by one seat. Each branch's seat count (4, 5 or 6) has to match TurnOrder's
    /// length, because the end-of-round shift writes every index up to that count. A playerCount
    /// above 6 matches no branch, so the button then does nothing.
    /// </summary>
    void TurnSystem(string action)
    {
        switch (action)
        {
            case "Shuffle":
                // Every count up to 4 uses four seats, so with 2 or 3 players a round still passes
                // through four TurnOrder entries.
                if (Sm.playerCount <= 4)
                {
                    if (turnCount < 3)
                    {
                        // Moves to the next seat. Update shows the new player on its next frame,
                        // and the number is also written to the log.
                        turnCount += 1;
                        Debug.Log(turnCount);
                    }
                    else if (turnCount == 3)
                    {
                        // Rotates the order left by one and puts the previous first player last.
                        // This relies on firstPlayer holding TurnOrder[0] before the shift. Trace:
                        // [0,1,2,3] with firstPlayer 0 becomes [1,2,3,0] and firstPlayer becomes
                        // 1; the next round end gives [2,3,0,1] with firstPlayer 2.
                        TurnOrder[0] = TurnOrder[1];
                        TurnOrder[1] = TurnOrder[2];
                        TurnOrder[2] = TurnOrder[3];
                        TurnOrder[3] = firstPlayer;
                        // firstPlayer is updated after the shift so the next rotation again moves
                        // the current leader to the end.
                        firstPlayer = TurnOrder[0];

                        // Resetting turnCount to 0 shows the new first seat, and the round counter
                        // and its label move on by one.
                        turnCount = 0;
                        roundCount += 1;
                        roundDisplay.SetText("Round {0}", roundCount);
                        // The hazard panel is switched on at every round change, and nothing in
                        // this class switches it off again.
                        hazardDisplay.SetActive(true);
                        // Update replaces this with TurnOrder[0] on the next frame, so the 0 only
                        // holds until then. In the trace above, that next frame shows player index
                        // 1.
                        activeDispPlayer = 0;
                    }
                }

                else if (Sm.playerCount == 5)
                {
                    // Five-player branch with seats 0 to 4: starting from 0, four presses reach
                    // seat 4 and the fifth press rotates the order.
                    if (turnCount < 4)
                    {
                        turnCount += 1;
                        Debug.Log(turnCount);
                    }
                    else if (turnCount == 4)
                    {
                        // Same left rotation over five entries: [0,1,2,3,4] with firstPlayer 0
                        // becomes [1,2,3,4,0], with firstPlayer 1.
                        TurnOrder[0] = TurnOrder[1];
                        TurnOrder[1] = TurnOrder[2];
                        TurnOrder[2] = TurnOrder[3];
                        TurnOrder[3] = TurnOrder[4];
                        TurnOrder[4] = firstPlayer;
                        firstPlayer = TurnOrder[0];

                        turnCount = 0;
                        roundCount += 1;
                        roundDisplay.SetText("Round {0}", roundCount);
                        hazardDisplay.SetActive(true);
                        activeDispPlayer = 0;
                    }
                }

                else if (Sm.playerCount == 6)
                {
                    // Six-player branch. It needs TurnOrder to have six entries, which
                    // TurnSystemSetup gives only when playerCount is 6.
                    if (turnCount < 5)
                    {
                        turnCount += 1;
                        Debug.Log(turnCount);
                    }
                    else if (turnCount == 5)
                    {
                        // Six-entry rotation: [0,1,2,3,4,5] with firstPlayer 0 becomes
                        // [1,2,3,4,5,0], and firstPlayer becomes 1.
                        TurnOrder[0] = TurnOrder[1];
                        TurnOrder[1] = TurnOrder[2];
                        TurnOrder[2] = TurnOrder[3];
                        TurnOrder[3] = TurnOrder[4];
                        TurnOrder[4] = TurnOrder[5];
                        TurnOrder[5] = firstPlayer;
                        firstPlayer = TurnOrder[0];

                        turnCount = 0;
                        roundCount += 1;
                        roundDisplay.SetText("Round {0}", roundCount);
                        hazardDisplay.SetActive(true);
                        activeDispPlayer = 0;
                    }
                }

                break;
        }
    }

    void EndSession()
    {
        // Loads the scene named "Menu" by name, so that scene has to be in the build's scene list.
        // This component saves no player or turn state before the load.
        SceneManager.LoadScene("Menu");
    }
}
