using System.Collections.Immutable;

namespace AiAgentProxy.Messages.CommandResults;

/// <summary>
/// Result returned by the Initialize command containing the created sessions.
/// </summary>
public sealed class InitializeResult
{
    
    /// <summary>
    /// Gets the immutable list of sessions created during initialization.
    /// </summary>
    public required ImmutableList<Session> Sessions { get; init; }
}
