/*
 * Declares difficulty levels numbered zero to three and the playing, win and lose states.
 */
using UnityEngine;

public class Enums : MonoBehaviour
{
    public enum DIFFICULTIES
    {
        PRACTISE = 0,
        EASY = 1,
        MEDIUM = 2,
        HARD = 3
    }

    public enum STATES
    {
        PLAYING,
        WIN,
        LOSE
    }
    
}
