using System.Threading.Channels;

namespace AiAgentProxy.Messages.Commands;

/// <summary>
/// Command to create a new AI session.
/// </summary>
public sealed class CreateNewSessionCommand : Command<string>, IAiAgentProxyMessage
{
    /// <summary>
    /// Gets the working directory for the new session.
    /// </summary>
    public required string? WorkingDirectory { get; init; }

    /// <summary>
    /// Gets the channel used for streaming messages during the session.
    /// </summary>
    public required Channel<string> MessageChannel { get; init; }
}
