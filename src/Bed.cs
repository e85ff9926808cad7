/*
 * Lets the player skip time by sleeping: an interaction press sets a flag, and the next Update
 * runs one sleep pass that moves the shared Clock forward by sleepTime hours, lowers fatigue by
 * the same amount and changes the player's Vitals.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class Bed : Interactable
{
    protected bool _isSleeping = false;

    [HideInInspector] public float thirst;
    [HideInInspector] public float hunger;
    [HideInInspector] public float urine;
    [HideInInspector] public float alcohol;
    [HideInInspector] public float sleepTime;
    public override void Awake()
    {
        base.Awake();
    }

    public override void Start() 
    {
        base.Start();
        canBuy          = false;
        canConsume      = false;
        canHold         = false;
        isBought        = true;
        objectName      = "Bed";
        thirst          = 2.45f;
        hunger          = 2.60f;
        urine           = 2.00f;
        alcohol         = 2.00f;
        sleepTime       = 4;

    }

    public override void Update()
    {
        // Sleep has nothing to wait on before its yield, so StartCoroutine runs the whole body at
        // once and clears _isSleeping; one press gives one sleep.
        if (_isSleeping) StartCoroutine(Sleep());
        else StopCoroutine(Sleep());
    }

    public override void Interact()
    {
        if(Input.GetButtonDown("Interaction"))
        {
            _isSleeping = true;
        }
    }
    public override void InteractionInfo()
    {
        base.InteractionInfo();
    }


    IEnumerator Sleep()
    {
        // Clock.ClockTimer wraps values past 24 on its next Update: 22 + 4 = 26 becomes 2 and a
        // new day is counted.
        Clock.clockTime         += sleepTime;
        Clock.fatigueTime       -= sleepTime;

        // Each effect is sleepTime divided by a rate: with sleepTime 4, urine and alcohol change
        // by 2, hunger by about 1.54 and thirst by about 1.63.
        Player.instance.GetComponent<Vitals>().AddUrine(sleepTime / urine);
        Player.instance.GetComponent<Vitals>().AddHunger(sleepTime / hunger);
        Player.instance.GetComponent<Vitals>().AddThirst(sleepTime / thirst);
        Player.instance.GetComponent<Vitals>().SubtractAlcohol(sleepTime / alcohol);

        if (Clock.fatigueTime <= 0)
        {
            Clock.fatigueTime   = 0;
        }

        _isSleeping             = false;

        yield return null;
    }
}
