/// <summary>
/// Declares one parameterless I_NPC method for implementing types to supply.
/// </summary>
public interface INPC {

    void I_NPC();
}
