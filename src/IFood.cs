/// <summary>
/// Declares one parameterless I_Food method for implementing types to supply.
/// </summary>
public interface IFood {
    void I_Food();
}
