namespace AiAgentProxy.Messages;

/// <summary>
/// Represents credentials for accessing an AI model.
/// </summary>
public sealed class Credentials
{
    /// <summary>
    /// Gets the name of the model provider (e.g., OpenAI, Google AI), or null if using defaults.
    /// </summary>
    public required string? Provider { get; init; }
    
    /// <summary>
    /// Gets the URI endpoint for the model service, or null if using the provider's default endpoint.
    /// </summary>
    public required string? Uri { get; init; }
    
    /// <summary>
    /// Gets the API key for authentication with the model service.
    /// </summary>
    public required string Key { get; init; }
    
    /// <summary>
    /// Gets the name of the specific model to use (e.g., "gpt-4", "claude-3-5-sonnet-latest").
    /// </summary>
    public required string ModelName { get; init; }
}
