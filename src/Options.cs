/*
 * Lets the player choose the number of players and the difficulty. Until Accept, the choices live
 * only in the on-screen labels: ChangePlayers parses the player text, and ChangeDifficulty looks
 * up the difficulty text in the label array. Accept copies both into GameEngine's static settings
 * and returns to the menu scene. Cancel returns without copying anything.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Options : MonoBehaviour
{
    public Button BLPlayers;
    public Button BHPlayers;
    
    public Button BLDifficulty;
    public Button BHDifficulty;
    
    public Button BAccept;
    public Button BCancel;

    public Text Players;
    public Text Difficulty;

    /// <summary>
    /// Labels follow the order of the difficulty enum values, so an array index equals the enum's
    /// number.
    /// </summary>
    private string[] difficulty = {"Практика","Легкий","Средний","Трудный"};


    void Start()
    {
        BHPlayers.onClick.AddListener(IncreasePlayers);
        BLPlayers.onClick.AddListener(DecreasePlayers);
        
        BHDifficulty.onClick.AddListener(IncreaseDifficulty);
        BLDifficulty.onClick.AddListener(DecreaseDifficulty);
            
        BAccept.onClick.AddListener(Accept);
        BCancel.onClick.AddListener(Cancel);

        // Shows the stored settings, so editing starts from the current values.
        Players.text = GameEngine.Players.ToString();
        if (GameEngine.Difficulty == Enums.DIFFICULTIES.PRACTISE)
        {
            Difficulty.text = "Практика";
        }
        else if (GameEngine.Difficulty == Enums.DIFFICULTIES.EASY)
        {
            Difficulty.text = "Легкий";
        }
        else if (GameEngine.Difficulty == Enums.DIFFICULTIES.MEDIUM)
        {
            Difficulty.text = "Средний";
        }
        else if (GameEngine.Difficulty == Enums.DIFFICULTIES.HARD)
        {
            Difficulty.text = "Трудный";
        }
    }

    /// <summary>
    /// Steps the count within one to six and wraps around: up from 6 gives 1, down from 1 gives 6.
    /// </summary>
    private void ChangePlayers(bool increase)
    {
        
        int num = int.Parse(Players.text);
        if (increase)
        {
            if (num < 6)
            {
                num++;
            }
                
            else
            {
                num = 1;
            }
        }
        else
        {
            if (num >= 2)
            {
                num--;
            }
                
            else
            {
                num = 6;
            }
        }

        Players.text = num.ToString();
    }

    private void ChangeDifficulty(bool increase)
    {
        // Stays zero if the label matches no entry, so an unknown label is treated as the first
        // level.
        int index = 0;
        string currentDifStr = Difficulty.text;
        for (int i = 0; i < difficulty.Length; i++)
        {
            if (difficulty[i].Equals(currentDifStr))
            {
                index = i;
                break;
            }
        }
        
        // Wraps within indexes zero to three: up from 3 gives 0, down from 0 gives 3.
        if (increase)
        {
            if (index < 3)
            {
                index++;
            }
            else
            {
                index = 0;
            }
        }
        else
        {
            if (index >= 1)
            {
                index--;
            }
            else
            {
                index = 3;
            }
        }

        Difficulty.text = difficulty[index];
    }
    
    private void Accept()
    {
        GameEngine.Players = int.Parse(Players.text);
        
        // A label that matches none of the four leaves the stored difficulty unchanged.
        string difStr = Difficulty.text;
        if (difStr.Equals("Практика"))
        {
            GameEngine.Difficulty = Enums.DIFFICULTIES.PRACTISE;
        }
        else if (difStr.Equals("Легкий"))
        {
            GameEngine.Difficulty = Enums.DIFFICULTIES.EASY;
        }
        else if (difStr.Equals("Средний"))
        {
            GameEngine.Difficulty = Enums.DIFFICULTIES.MEDIUM;
        }
        else if (difStr.Equals("Трудный"))
        {
            GameEngine.Difficulty = Enums.DIFFICULTIES.HARD;
        }
        
        SceneManager.LoadScene("MainScreenScene");
    }
    
    /// <summary>
    /// Leaves GameEngine untouched, so the label changes are discarded.
    /// </summary>
    private void Cancel()
    {
        SceneManager.LoadScene("MainScreenScene");
    }
    
    private void IncreasePlayers()
    {
        ChangePlayers(true);
    }
    
    private void DecreasePlayers()
    {
        ChangePlayers(false);
    }
    
    private void IncreaseDifficulty()
    {
        ChangeDifficulty(true);
    }
    
    private void DecreaseDifficulty()
    {
        ChangeDifficulty(false);
    }
}
