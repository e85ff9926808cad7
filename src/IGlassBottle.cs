/// <summary>
/// Declares one parameterless I_GlassBottle method for implementing types to supply.
/// </summary>
public interface IGlassBottle {
    void I_GlassBottle();
}
