using System;
using System.Threading.Tasks;

namespace AiAgentProxy.Messages;

/// <summary>
/// Represents a command that can be executed with optional success and failure callbacks.
/// </summary>
public abstract class Command
{
    /// <summary>
    /// Gets the function to execute if the command succeeds.
    /// </summary>
    /// <value>An asynchronous function or null if no success callback is needed.</value>
    public Func<Task>? OnSuccess { get; init; }
    
    /// <summary>
    /// Gets the function to execute if the command fails.
    /// </summary>
    /// <value>An asynchronous function or null if no failure callback is needed.</value>
    public Func<Task>? OnFailure { get; init; }
}

/// <summary>
/// Represents a command that returns a result and can be executed with optional success and failure callbacks.
/// </summary>
/// <typeparam name="TResult">The type of the result returned by the command.</typeparam>
public abstract class Command<TResult>
{
    /// <summary>
    /// Gets the function to execute if the command succeeds.
    /// </summary>
    /// <value>An asynchronous function that receives the command result or null if no success callback is needed.</value>
    public Func<TResult, Task>? OnSuccess { get; init; }
    
    /// <summary>
    /// Gets the function to execute if the command fails.
    /// </summary>
    /// <value>An asynchronous function or null if no failure callback is needed.</value>
    public Func<Task>? OnFailure { get; init; }
}
