/*
 * On Start, finds the three buttons by object name and wires them to loading the game scene,
 * loading the options scene and quitting the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    void Start()
    {
        GameObject.Find("BStart").GetComponent<Button>().onClick.AddListener(StartButton);
        GameObject.Find("BOptions").GetComponent<Button>().onClick.AddListener(OptionsButton);
        GameObject.Find("BExit").GetComponent<Button>().onClick.AddListener(ExitButton);
        
    }

    private void StartButton()
    {
        SceneManager.LoadScene("GameScene");
    }
    
    private void OptionsButton()
    {
        SceneManager.LoadScene("OptionsScene");
    }
    
    private void ExitButton()
    {
        Application.Quit();
    }
}
