/*
 * Holds the game's audio sources and clips in static fields so any code can play a sound through a
 * static method without a reference. Awake copies the inspector values into the statics, so the
 * scene must have an instance whose Awake runs before any sound is played; if there are several,
 * the last Awake wins. Each sound has its own source, so different sounds can overlap.
 */
using UnityEngine;

public class SFX_Storage : MonoBehaviour
{
    static AudioClip _drinkSFX;
    static AudioClip _burpSFX;
    static AudioClip _bottlehitGroundSFX;
    static AudioClip _emptyBottlehitGroundSFX;
    static AudioClip _brokenBottlehitGroundSFX;
    static AudioClip _cashRegisterSFX;
    static AudioClip _taskCompletedSFX;

    /// <summary>
    /// Static copies of the inspector fields below, filled in Awake.
    /// </summary>
    static AudioSource _drinkAS;
    static AudioSource _burpAS;
    static AudioSource _bottleAS1;
    static AudioSource _bottleAS2;
    static AudioSource _bottleAS3;
    static AudioSource _cashRegisterAS;
    static AudioSource _taskCompletedAS;


    public AudioSource drinkAS;
    public AudioSource burpAS;

    public AudioSource bottleAS1;
    public AudioSource bottleAS2;
    public AudioSource bottleAS3;

    public AudioSource cashRegisterAS;
    public AudioSource taskCompletedAS;

    [Space, Header("")]
    public AudioClip drink_SFX;
    public AudioClip burp_SFX;

    public AudioClip bottleHitGround_SFX;
    public AudioClip emptyBottleHitGround_SFX;
    public AudioClip brokenBottlehitGroundSFX;

    public AudioClip cashRegister_SFX;
    public AudioClip taskCompleted_SFX;


    void Awake()
    {
        _drinkAS = drinkAS;
        _burpAS = burpAS;
        _bottleAS1 = bottleAS1;
        _bottleAS2 = bottleAS2;
        _bottleAS3 = bottleAS3;
        _cashRegisterAS = cashRegisterAS;
        _taskCompletedAS = taskCompletedAS;

        _drinkSFX = drink_SFX;
        _burpSFX = burp_SFX;

        _bottlehitGroundSFX = bottleHitGround_SFX;
        _emptyBottlehitGroundSFX = emptyBottleHitGround_SFX;
        _brokenBottlehitGroundSFX = brokenBottlehitGroundSFX;

        _cashRegisterSFX = cashRegister_SFX;
        _taskCompletedSFX = taskCompleted_SFX;
    }

    /// <summary>
    /// The only looping sound: it keeps repeating until StopAudioSourceLoop clears loop, after
    /// which the current pass plays to its end.
    /// </summary>
    public static void drinkSFX()
    {
        _drinkAS.clip = _drinkSFX;
        _drinkAS.loop = true;
        _drinkAS.Play();
    }

    /// <summary>
    /// PlayOneShot's second argument scales volume, so the burp plays at a quarter volume.
    /// </summary>
    public static void burpSFX()
    {
        _burpAS.clip = _burpSFX;
        _burpAS.PlayOneShot(_burpAS.clip, 0.25f);
    }

    /// <summary>
    /// The three bottle sounds use separate sources, so a shattering and a clink can be heard
    /// together.
    /// </summary>
    public static void bottleHitGroundSFX()
    {
        _bottleAS1.clip = _bottlehitGroundSFX;
        _bottleAS1.PlayOneShot(_bottleAS1.clip, 1);
    }

    public static void emptyBottleHitGroundSFX()
    {
        _bottleAS2.clip = _emptyBottlehitGroundSFX;
        _bottleAS2.PlayOneShot(_bottleAS2.clip, 1);
    }

    public static void brokenBottleHitGroundSFX()
    {
        _bottleAS3.clip = _brokenBottlehitGroundSFX;
        _bottleAS3.PlayOneShot(_bottleAS3.clip, 0.25f);
    }

    public static void cashRegisterSFX()
    {
        _cashRegisterAS.clip = _cashRegisterSFX;
        _cashRegisterAS.PlayOneShot(_cashRegisterAS.clip, 1f);
    }

    public static void taskCompletedSFX()
    {
        _taskCompletedAS.clip = _taskCompletedSFX;
        _taskCompletedAS.PlayOneShot(_taskCompletedAS.clip, 1);
    }

    /// <summary>
    /// Stops all seven sources at once, including any sound already playing.
    /// </summary>
    public static void StopAudioSource()
    {
        _drinkAS.Stop();
        _burpAS.Stop();
        _bottleAS1.Stop();
        _bottleAS2.Stop();
        _bottleAS3.Stop();
        _cashRegisterAS.Stop();
        _taskCompletedAS.Stop();
    }

    /// <summary>
    /// Only clears the loop flag; the drink sound is not cut off and ends after its current pass.
    /// </summary>
    public static void StopAudioSourceLoop()
    {
        _drinkAS.loop = false;
    }
}
