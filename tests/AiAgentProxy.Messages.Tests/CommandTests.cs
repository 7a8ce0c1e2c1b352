/*
 * Checks each command's callback contract from the caller's side. A command is built as an
 * IAiAgentProxyMessage and recovered with Assert.IsType, then the test plays the proxy by writing
 * to the command's channel or invoking a callback. Each callback returns Task.FromResult of an
 * assignment, so the captured value is set as soon as the callback is invoked.
 */
using System.Collections.Immutable;
using System.Threading.Channels;
using AiAgentProxy.Messages.CommandResults;
using AiAgentProxy.Messages.Commands;
using Xunit;

namespace AiAgentProxy.Messages.Tests;

public sealed class CommandTests
{
    [Fact]
    public async Task InitializeIsAnsweredWithTheSessionsInOrder()
    {
        InitializeResult? answer = null;
        IAiAgentProxyMessage message = new InitializeCommand
        {
            Credentials = new Credentials { Provider = "OpenAI", Uri = null, Key = "k", ModelName = "gpt-4" },
            OnSuccess = result => Task.FromResult(answer = result),
        };

        // Fails unless the runtime type is exactly InitializeCommand, and returns the message
        // typed so its members can be reached.
        var command = Assert.IsType<InitializeCommand>(message);
        var sessions = new List<Session>
        {
            new() { SessionId = "1", Title = command.Credentials.ModelName },
            new() { SessionId = "2", Title = command.Credentials.Provider! },
        };
        await command.OnSuccess!(new InitializeResult { Sessions = sessions.ToImmutableList() });

        // The titles keep list order: "gpt-4" from ModelName, then "OpenAI" from Provider.
        Assert.Equal(["gpt-4", "OpenAI"], answer!.Sessions.Select(s => s.Title));
    }

    [Fact]
    public async Task CreateNewSessionStreamsTextAndAnswersTheId()
    {
        string? id = null;
        var text = Channel.CreateUnbounded<string>();
        IAiAgentProxyMessage message = new CreateNewSessionCommand
        {
            WorkingDirectory = "/work",
            MessageChannel = text,
            OnSuccess = newId => Task.FromResult(id = newId),
        };

        var command = Assert.IsType<CreateNewSessionCommand>(message);
        // The channel is unbounded, so this write completes with no reader waiting, and the text
        // is read back below.
        await command.MessageChannel.Writer.WriteAsync($"ready in {command.WorkingDirectory}");
        await command.OnSuccess!("s1");

        Assert.Equal("ready in /work", await text.Reader.ReadAsync());
        Assert.Equal("s1", id);
    }

    [Fact]
    public async Task SendQuestionIsAnsweredThroughOnSuccess()
    {
        var answered = false;
        IAiAgentProxyMessage message = new SendQuestionCommand
        {
            SessionId = "s1",
            UserMessage = "Why?",
            OnSuccess = () => Task.FromResult(answered = true),
        };

        var command = Assert.IsType<SendQuestionCommand>(message);
        // Compares both properties at once as a tuple.
        Assert.Equal(("s1", "Why?"), (command.SessionId, command.UserMessage));
        await command.OnSuccess!();
        Assert.True(answered);
    }

    [Fact]
    public async Task CloseSessionIsAnsweredThroughOnFailure()
    {
        var failed = false;
        IAiAgentProxyMessage message = new CloseSessionCommand
        {
            SessionId = "s9",
            OnFailure = () => Task.FromResult(failed = true),
        };

        // Only OnFailure is set here, and the test never touches OnSuccess.
        var command = Assert.IsType<CloseSessionCommand>(message);
        Assert.Equal("s9", command.SessionId);
        await command.OnFailure!();
        Assert.True(failed);
    }
}
