/// <summary>
/// Declares one parameterless I_Alcohol method for implementing types to supply.
/// </summary>
public interface IAlcohol {

    void I_Alcohol();
}
