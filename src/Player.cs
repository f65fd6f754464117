/*
 * Runs a bulls-and-cows guessing round for each player in turn on one screen. init fetches a fresh
 * secret from GameEngine and resets the round. CheckButtonClick scores a typed guess and may set
 * the state to WIN or LOSE. Update checks that state every frame: it records the try count, then
 * either passes play to the next player or shows the final table. The state, the scores and the
 * current player are static, so they outlast this component.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    private static Enums.DIFFICULTIES difficulty;
    private static int bulls = 0;
    private static int cows = 0;
    private static int number;

    public Text infoText;
    public Text statText;
    public Text errorText;
    public static string path;
    public Button checkButton;
    public InputField IFNumber;
    public Image img;

    private static int activePlayer;
    private static int[] playersScores;
    /// <summary>
    /// The active player's guess count; init resets it, and it becomes that player's score when the
    /// round ends.
    /// </summary>
    private int tries;

    private static Enums.STATES state = Enums.STATES.PLAYING;
    private static int numOfNumbers = 3;

    void Start()
    {
        init();
        statText.text = "";
        activePlayer = 0;
        
        playersScores = new int[GameEngine.Players];
        
        checkButton.onClick.AddListener(CheckButtonClick);
        // Uses the same digit counts as GameEngine, so the prompt and the length checks match the
        // secret.
        if (difficulty == Enums.DIFFICULTIES.PRACTISE)
        {
            numOfNumbers = 3;
        }
        else if (difficulty == Enums.DIFFICULTIES.EASY)
        {
            numOfNumbers = 4;
        }
        else if (difficulty == Enums.DIFFICULTIES.MEDIUM)
        {
            numOfNumbers = 5;
        }
        else if (difficulty == Enums.DIFFICULTIES.HARD)
        {
            numOfNumbers = 6;
        }
        
        infoText.text = "Введите " + numOfNumbers + "-х значное число";
    }
    
    void Update()
    {
        if(state == Enums.STATES.WIN || state == Enums.STATES.LOSE)
        {
            // Scores of 13 or more are shown as losses below, because a non-practice round is lost
            // on the 13th try.
            playersScores[activePlayer] = tries;

            // This runs every frame while the state stays WIN or LOSE, so the final table is
            // rebuilt until Space starts a new match.
            if (activePlayer == GameEngine.Players-1)
            {
                // The starting minimum is player one's score even when that player lost, so a
                // winner is named only when the minimum is under 13.
                int min = playersScores[0];
                int minPos = 0;
                System.Text.StringBuilder resultStr = new System.Text.StringBuilder("");
                for (int i = 0; i < activePlayer + 1; i++)
                {
                    if (playersScores[i] < 13)
                    {
                        resultStr.Append("Игрок номер " + (i+1) + " : " +playersScores[i] + " попыток\n");
                        if (playersScores[i] < min)
                        {
                            min = playersScores[i];
                            minPos = i;
                        }
                    }
                    else
                    {
                        resultStr.Append("Игрок номер " + (i+1) + ": Проигрыш\n");
                    }
                }
                if (min < 13)
                {
                    resultStr.Append("Победу одержал игрок номер "+(minPos+1)+": " + min + " попыток\n");
                }
                resultStr.Append("Нажмите пробел для продолжения,\nили Esc для выхода в меню.");
                statText.text = resultStr.ToString();

            }
            else
            {
                string statStr = "";
                if (state == Enums.STATES.WIN) {
                    statStr = "Игрок номер " + (activePlayer+1) + ": Победа\n Количество попыток: " + tries + "\n";
                }
                else
                {
                    statStr = "Игрок номер " + (activePlayer+1) + ": Поражение\n";
                }
                // init hides the stat text, so it must run before the status is written and the
                // text shown again. It also sets PLAYING, so this branch runs once per round.
                init();
                statText.text = statStr;
                statText.enabled = true;
                activePlayer++;
            }
        }
        else
        {
            // Cuts the input back to the digit count, so a guess is never longer than the secret.
            string inpStr = IFNumber.text;
            if (inpStr.Length > numOfNumbers)
            {
                IFNumber.text = inpStr.Substring(0, numOfNumbers);
            }
        }


        if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene("MainScreenScene");
            return;
        }
        if (Input.GetKeyUp(KeyCode.Space))
        {
            // Acts only after the last player has finished: it restarts from the first player with
            // a new secret. Old scores are overwritten as each player finishes.
            if (activePlayer == GameEngine.Players-1 && state != Enums.STATES.PLAYING)
            {
                init();
                activePlayer = 0;
                statText.text = "";
            }
        }
    }

    private void init()
    {
        errorText.enabled = false;
        difficulty = GameEngine.Difficulty;
        number = GameEngine.Number;
        statText.enabled = false;
        infoText.text = "Введите " + numOfNumbers + "-х значное число";
        state = Enums.STATES.PLAYING;
        tries = 0;
    }

    void CheckButtonClick()
    {
        if (state == Enums.STATES.PLAYING)
        {
            try
            {
                bulls = 0;
                cows = 0;
                // Empty or non-numeric input makes int.Parse throw into the catch, which shows the
                // error and leaves tries uncounted.
                if (int.Parse(IFNumber.text) == number)
                {
                    bulls = IFNumber.text.Length;
                    state = Enums.STATES.WIN;
                }
                else
                {
                    string num = number.ToString();
                    int n = IFNumber.text.Length;
                    // A short guess is rejected through the same catch as a parse failure.
                    if (n < numOfNumbers)
                    {
                        throw new System.Exception();
                    }
                    // For secret 1234 and guess 1243, i = 3 and i = 2 give cows and i = 1 and i =
                    // 0 give bulls: 2 bulls and 2 cows.
                    for (int i = n-1; i >= 0; i--)
                    {
                        // A secret digit found in the guess is a bull in the same place and a cow
                        // anywhere else; the secret's digits are distinct, so each counts once
                        // even when the guess repeats it.
                        if (IFNumber.text.Contains(num[i].ToString()))
                        {
                            if (num[i] == IFNumber.text[i])
                            {
                                bulls++;
                            }
                            else cows++;
                        }
                    }
                }
                errorText.enabled = false;
                tries++;
                Debug.Log("попытки: " + tries);
                // Every 13th try ends a non-practice round as lost. In practice mode the history
                // is cleared instead and play goes on.
                if (tries % 13 == 0)
                {
                    if (difficulty != Enums.DIFFICULTIES.PRACTISE)
                    {
                        state = Enums.STATES.LOSE;
                        Debug.Log("What the fuck?");
                    }
                    else
                    {
                        statText.text = "";
                    }
                }
                // The history grows by one block per guess. Once the round is won or lost, Update
                // replaces it with the status.
                statText.text += IFNumber.text + "-Число\n" + cows + "-Коров\n" + bulls + "-Быков\n";
                IFNumber.text = "";
            }
            catch (System.Exception)
            {
                errorText.enabled = true;
            }
        }

        // On the first click of a round, shows the history that init hid.
        if (!statText.enabled)
        {
            statText.enabled = true;
        }
    }
}
