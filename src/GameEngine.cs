/*
 * Holds settings shared across scenes in static fields: the options screen writes the player count
 * and difficulty, and the game screen reads them. Awake keeps the first instance alive across
 * scene loads and destroys any later copy. Each read of Number draws a fresh secret with distinct
 * digits, its length set by the difficulty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameEngine : MonoBehaviour
{

    private static GameEngine instance = null;

    private static int number;

    private static Enums enums = new Enums();

    private static Enums.DIFFICULTIES difficulty = Enums.DIFFICULTIES.EASY;

    private static int players = 1;

    public static int Players
    {
        get { return players; }
        set { players = value; }
    }
    
    public static Enums.DIFFICULTIES Difficulty
    {
        get { return difficulty; }
        set { difficulty = value; }
    }
    
    public static GameEngine Instance
    {
        get { return instance; }
    }
    
    /// <summary>
    /// Regenerates on every read, so a caller must keep the value it gets rather than read it
    /// again.
    /// </summary>
    public static int Number
    {
        get
        {
            GenerateNumber();
            return number;
        }
    }
    
    private void Awake()
    {
        if (instance)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    /// <summary>
    /// Draws digits without repeats by removing each pick from the list, and the first pick skips
    /// index zero so the number never starts with 0. For EASY, picking indexes 3, 0, 0, 0 takes 3,
    /// then 0, then 1, then 2, giving 3012.
    /// </summary>
    private static void GenerateNumber()
    {

        List<int> numbers = new List<int>(){0,1,2,3,4,5,6,7,8,9};
        int newNumber = 0;
        // PRACTISE keeps this default of three digits.
        int numOfNumbers = 3;
        if (difficulty == Enums.DIFFICULTIES.EASY)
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
        for (int i = 0; i < numOfNumbers; i++)
        {
            int randNum;
            if (i == 0)
            {
                randNum = UnityEngine.Random.Range(1,10-i);
            }
            else
            {
                randNum = UnityEngine.Random.Range(0,10-i);
            }
            
            newNumber += numbers[randNum];
            if (i < numOfNumbers-1)
            {
                newNumber *= 10;
            }
            numbers.RemoveAt(randNum);
        }

        number = newNumber;
        Debug.Log(newNumber);
    }
}
