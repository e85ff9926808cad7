/// <summary>
/// Requires implementers to expose a readable and writable integer ID.
/// </summary>
public interface IConsumable
{
    int ID { get; set; }
}
