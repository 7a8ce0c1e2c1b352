namespace AiAgentProxy.Messages.Commands;

/// <summary>
/// Command to close an AI session.
/// </summary>
public sealed class CloseSessionCommand : Command, IAiAgentProxyMessage
{
    /// <summary>
    /// Gets the unique identifier of the session to close.
    /// </summary>
    public required string SessionId { get; init; }
}
