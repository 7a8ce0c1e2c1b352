namespace AiAgentProxy.Messages.Commands;

/// <summary>
/// Command to send a message/question to an existing AI session.
/// </summary>
public sealed class SendQuestionCommand : Command, IAiAgentProxyMessage
{
    /// <summary>
    /// Gets the user's message or question to send to the AI.
    /// </summary>
    public required string? UserMessage { get; init; }

    /// <summary>
    /// Gets the unique identifier of the session to send the message to.
    /// </summary>
    public required string SessionId { get; init; }
}
