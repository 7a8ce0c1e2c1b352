namespace AiAgentProxy.Messages;

/// <summary>
/// Represents a conversation session.
/// </summary>
public sealed class Session
{
    /// <summary>
    /// Gets the unique identifier of the session.
    /// </summary>
    public required string SessionId { get; init; }
    
    /// <summary>
    /// Gets the display title of the session.
    /// </summary>
    public required string Title { get; init; }
}
