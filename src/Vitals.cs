using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's gauges. Static so Clock and the items can read them without a reference; each
/// stays between 0 and its slider's maximum.
/// </summary>
public class Vitals : MonoBehaviour
{
    public static float _thirst;
    public static float _hunger;
    public static float _urine;
    public static float _alcohol;
    public static float _fatigue;
    public static int   _money;

    /// <summary>
    /// True in the one frame in which fatigue has come down to 0 from above, after sleeping.
    /// </summary>
    public static bool  isRested;

    /// <summary>
    /// In the order thirst, hunger, urine, alcohol, money, fatigue.
    /// </summary>
    public Slider[] vitalSliders;

    public int startMoney;

    void Start()
    {
        _thirst     = 0;
        _hunger     = 0;
        _urine      = 0;
        _alcohol    = 0;
        _fatigue    = 0;
        isRested    = false;

        _money      = startMoney;
    }

    void Update()
    {
        float lastFatigue = _fatigue;
        // Clock.fatigueTime is the one fatigue measure; the gauge follows it within its range.
        _fatigue    = Gauge(Clock.fatigueTime, 5);
        isRested    = _fatigue <= 0 && lastFatigue > 0;

        vitalSliders[0].value = _thirst;
        vitalSliders[1].value = _hunger;
        vitalSliders[2].value = _urine;
        vitalSliders[3].value = _alcohol;
        vitalSliders[4].value = _money;
        vitalSliders[5].value = _fatigue;
    }

    #region Gauges
    public void Drink(float amount)             { _thirst   = Gauge(_thirst - amount, 0); }
    public void Eat(float amount)               { _hunger   = Gauge(_hunger - amount, 1); }
    public void AddThirst(float amount)         { _thirst   = Gauge(_thirst + amount, 0); }
    public void AddHunger(float amount)         { _hunger   = Gauge(_hunger + amount, 1); }
    public void AddUrine(float amount)          { _urine    = Gauge(_urine + amount, 2); }
    public void AddAlcohol(float amount)        { _alcohol  = Gauge(_alcohol + amount, 3); }
    public void SubtractAlcohol(float amount)   { _alcohol  = Gauge(_alcohol - amount, 3); }
    public void SpendMoney(int amount)          { _money    = (int)Gauge(_money - amount, 4); }

    public void AddFatigue(float amount)
    {
        Clock.fatigueTime += amount;
    }

    float Gauge(float value, int slider)
    {
        return Mathf.Clamp(value, 0, vitalSliders[slider].maxValue);
    }
    #endregion
}
