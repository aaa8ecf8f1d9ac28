/*
 * Lets a user page through event cards and play the sound tied to the card shown. Previous and
 * Next move cardCount between 1 and countMax. Every frame, Update recomputes countMax from the two
 * expansion flags on the linked SetupManager and assigns the card image and AudioSource clip for
 * the current cardCount. Confirm plays whatever clip Update last assigned and hides the pane, so
 * the sound played depends on Update having run since the last click.
 */
using UnityEngine;
using UnityEngine.UI;

public class Soundboard : MonoBehaviour
{
    public AudioClip DoomSD;
    public AudioClip LeaperSD;
    public AudioClip HorrorSD;
    public AudioClip FloodSD;
    public AudioClip CaveInSD;
    public AudioClip GasSD;
    public AudioClip TremorSD;
    public AudioClip OutOfTimeSD;
    public Sprite Doom;
    public Sprite Leaper;
    public Sprite Horror;
    public Sprite Flood;
    public Sprite CaveIn;
    public Sprite Gas;
    public Sprite Tremor;
    public Sprite OutOfTime;
    public Button Previous;
    public Button Next;
    public Button Confirm;
    public GameObject soundboardPane;

    public Image Card;

    /// <summary>
    /// Index of the card shown: values 1 to 6 are the base cards, and 7 and 8 depend on which
    /// expansions are selected.
    /// </summary>
    public int cardCount;
    public SetupManager Sm;
    public AudioSource audioPlay;
    /// <summary>
    /// Upper bound for Next, overwritten by Update every frame.
    /// </summary>
    public int countMax = 6;

    void Start()
    {
        
        Previous.onClick.AddListener(delegate () { CardCycle("Minus"); }); 
        Next.onClick.AddListener(delegate () { CardCycle("Plus"); });
        Confirm.onClick.AddListener(delegate () { PlaySound(); });
    }

   
    /// <summary>
    /// Six base cards, plus one for each of investigation and extraction, so one selected gives 7
    /// and both give 8.
    /// </summary>
    void Update()
    {
        if (Sm.investigationSelected == true && Sm.extractionSelected == false)
        {
            countMax = 7;
           

        }
        else if (Sm.investigationSelected == false && Sm.extractionSelected == true)
        {
            countMax = 7;
            
        }
        else if (Sm.investigationSelected == true && Sm.extractionSelected == true)
        {
            countMax = 8;
        }
        else if (Sm.investigationSelected == false && Sm.extractionSelected == false)
        {
            countMax = 6;
        }
            // A cardCount outside 1 to 8, such as 0, matches no case and leaves the previous image
            // and clip in place.
            switch (cardCount)
        {
            case 1:
                Card.sprite = Flood;
                audioPlay.clip = FloodSD;
                break;
            case 2:
                Card.sprite = CaveIn;
                audioPlay.clip = CaveInSD;
                break;
            case 3:
                Card.sprite = Gas;
                audioPlay.clip = GasSD;
                break;
            case 4:
                Card.sprite = Tremor;
                audioPlay.clip = TremorSD;
                break;
            case 5:
                Card.sprite = Horror;
                audioPlay.clip = HorrorSD;
                break;
            case 6:
                Card.sprite = OutOfTime;
                audioPlay.clip = OutOfTimeSD;
                break;
            // The seventh card is Doom when only investigation is selected, and Leaper when
            // extraction is selected, alone or with investigation. With neither selected, nothing
            // changes.
            case 7:
                if (Sm.investigationSelected == true && Sm.extractionSelected == false)
                {
                    Card.sprite = Doom;
                    audioPlay.clip = DoomSD;

                }
                else if (Sm.investigationSelected == false && Sm.extractionSelected == true)
                {
                    Card.sprite = Leaper;
                    audioPlay.clip = LeaperSD;

                }
                else if(Sm.investigationSelected == true && Sm.extractionSelected == true)
                {
                    Card.sprite = Leaper;
                    audioPlay.clip = LeaperSD;

                }
                break;
            // Next can reach 8 only when both expansions are selected, in which case the order
            // runs Leaper at 7 and then Doom at 8.
            case 8:
                if (Sm.investigationSelected == true)
                {
                    Card.sprite = Doom;
                    audioPlay.clip = DoomSD;

                }
                break;



        }
    }

    /// <summary>
    /// Steps by one per click, never below 1 and never above the countMax in effect at the time of
    /// the click.
    /// </summary>
    void CardCycle(string action)
    {
        switch (action)
        {
            case "Minus":
                Debug.Log("Minus");
                if(cardCount > 1)
                {
                    cardCount--;
                }
                break;
            case "Plus":
                Debug.Log("Plus");
                if(cardCount < countMax)
                {
                    cardCount++;
                }
                break;


        }
    }

    /// <summary>
    /// Plays the clip that Update assigned for the current card, then hides the pane.
    /// </summary>
    void PlaySound()
    {
        audioPlay.Play();
        Debug.Log("tet");
        soundboardPane.SetActive(false);
    }

    
}
