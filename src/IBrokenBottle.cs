/// <summary>
/// Declares one parameterless I_BrokenBottle method for implementing types to supply.
/// </summary>
public interface IBrokenBottle {
    void I_BrokenBottle();
}
