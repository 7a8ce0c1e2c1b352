using AiAgentProxy.Messages.CommandResults;

namespace AiAgentProxy.Messages.Commands;

/// <summary>
/// Command to initialize the AI agent proxy with credentials and create initial sessions.
/// </summary>
public sealed class InitializeCommand : Command<InitializeResult>, IAiAgentProxyMessage
{
    /// <summary>
    /// Gets the credentials required to connect to the AI model.
    /// </summary>
    public required Credentials Credentials { get; init; }
}
