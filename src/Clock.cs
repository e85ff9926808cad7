/*
 * Runs the game day: clockTime grows by frame time times speed, wraps at 24 and counts days, and
 * each frame writes hours, minutes and the day to a text label. Static fields are shared with Bed,
 * Shop and Vitals, which read or change them directly. A second counter, fatigueTime, grows faster
 * while the player moves or has alcohol in their Vitals.
 */
using System;
using UnityEngine;
using TMPro;

public class Clock : MonoBehaviour
{
    float _speed;
    float _startTime;
    int   _currentDay;

    TimeSpan _currentTime;

    public static float fatigueTime;
    public static int   fatigueDay;
    public static float clockTime;
    public static int shopRespawnDays;

    public Light  sunLight;
    public TMP_Text clockText;

    public float speed;
    public float startTime;

    void Start()
    {
        _currentDay = 1;
        shopRespawnDays = 1;
        fatigueDay = 1;
        fatigueTime = 0;

        _speed = speed;
        _startTime = startTime;
        clockTime = _startTime;
    }

    
    void Update()
    {
        ClockTimer();
        FatigueClock(2.55f, 5.1f);
    }


    void ClockTimer()
    {
        // clockTime is in hours: with speed 0.1, ten real seconds move the clock one hour.
        clockTime += Time.deltaTime * _speed;

        if (clockTime > 24)
        {
            // This counter only grows on midnights after a purchase; Shop resets it once it passes
            // its day limit.
            if(Shop.productIsBought) shopRespawnDays++;

            if (Vitals._fatigue >= Player.instance.GetComponent<Vitals>().vitalSliders[5].maxValue) fatigueDay++;

            _currentDay++;
            // Subtracting 24 instead of setting 0 keeps the part of the hour that ran past
            // midnight.
            clockTime -= 24;
        }

        _currentTime = TimeSpan.FromHours(clockTime);
        // TimeSpan prints hours, minutes and seconds separated by colons, so the first two parts
        // give an HH:MM label.
        string[] timeParts = _currentTime.ToString().Split(':');
        clockText.text = timeParts[0] + ":" + timeParts[1] + " - Day: " + _currentDay;
    }

    void FatigueClock(float moveFatigue, float alcoholFatigue)
    {
        // Every frame adds two terms: movement gives 2.55 times the base rate or 1 times it, and
        // alcohol gives 5.1 times it or 1 times it, so an idle, sober player gains twice the base
        // rate.
        if (Player.instance.GetComponent<PlayerController>().isMoving) fatigueTime += Time.deltaTime * _speed * moveFatigue;
        else fatigueTime += Time.deltaTime * _speed;

        if (Vitals._alcohol > 0) fatigueTime += Time.deltaTime * _speed * alcoholFatigue;
        else if (Vitals._alcohol <= 0)
        {
            fatigueTime += Time.deltaTime * _speed;
        }

        // The whole condition is true exactly when Vitals.isRested is set, which resets both
        // fatigue values.
        if (fatigueTime > 24 && Vitals.isRested || Vitals.isRested)
        {
            fatigueTime = 0;
            fatigueDay = 1;
        }
    }
}
