using FunctionalCollections;

namespace AiAgentProxy.Messages.CommandResults;

/// <summary>
/// Result returned by the Initialize command containing the created sessions.
/// </summary>
public sealed class InitializeResult
{
    
    /// <summary>
    /// Gets the immutable list of sessions created during initialization.
    /// </summary>
    public required FList<Session> Sessions { get; init; }
}
