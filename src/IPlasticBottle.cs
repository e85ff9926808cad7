/// <summary>
/// Declares one parameterless I_PlasticBottle method for implementing types to supply.
/// </summary>
public interface IPlasticBottle {
    void I_PlasticBottle();
}
