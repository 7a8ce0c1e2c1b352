namespace AiAgentProxy.Messages;

/// <summary>
/// Marks a message that the AI agent proxy receives; every command is one.
/// </summary>
public interface IAiAgentProxyMessage
{
}
