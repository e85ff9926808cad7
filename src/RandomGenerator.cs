/*
 * Periodically overwrites a serialized name field with one of three fixed drink names, picked at
 * random.
 */
using System;
using UnityEngine;
using Random = System.Random;

public class RandomGenerator : MonoBehaviour
{
    [SerializeField] private string m_objectName;
    private string[] randomDrinkNames;
    private float timer;

    private void Update()
    {
        var timeout = 3.0f; 

        if (Time.time > timer) {  
            // The wait is three frames' worth of time, not three seconds: at 60 fps, 3 × 0.0167 ≈
            // 0.05 s.
            timer = Time.time + timeout * Time.deltaTime;
            RandomNameGenerator();
        }
    }

    void RandomNameGenerator()
    {
        randomDrinkNames = new[]
        {
            "Piss Light 5%",
            "Piss Strong 9%",
            "Piss Vodka 66%"
        };

        m_objectName = randomDrinkNames[new Random().Next(randomDrinkNames.Length)];
    }
}
