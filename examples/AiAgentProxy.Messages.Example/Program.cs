/*
 * Sends commands one at a time through an unbounded channel to RunProxyStandIn, which answers each
 * one by invoking its OnSuccess or OnFailure callback. Send waits on a semaphore that only
 * Answered releases, and Answered is called from those callbacks, so the next message waits for
 * the answer to the previous one. Replies to questions arrive separately, on the session's text
 * channel.
 */
using System.Collections.Immutable;
using System.Threading.Channels;
using AiAgentProxy.Messages;
using AiAgentProxy.Messages.CommandResults;
using AiAgentProxy.Messages.Commands;

var inbox = Channel.CreateUnbounded<IAiAgentProxyMessage>();
// The count starts at zero, so every WaitAsync blocks until a callback calls Answered; if a
// message's callback never runs, Send waits forever.
var answered = new SemaphoreSlim(0);
_ = RunProxyStandIn(inbox.Reader);

// The caller prints each answer and waits for it before the next message.
Task Answered(string line) { Console.WriteLine(line); answered.Release(); return Task.CompletedTask; }
async Task Send(IAiAgentProxyMessage message) { await inbox.Writer.WriteAsync(message); await answered.WaitAsync(); }

// args[0] is required: the first initialize stores session s1 with the model name as its title,
// which prints as "session s1: <model>".
await Send(new InitializeCommand
{
    Credentials = new Credentials { Provider = null, Uri = null, Key = "example-key", ModelName = args[0] },
    OnSuccess = result => Answered(string.Join("\n", result.Sessions.Select(s => $"session {s.SessionId}: {s.Title}"))),
});
var text = Channel.CreateUnbounded<string>();
var sessionId = "";
// The counter is already 2 after initialize, so this session is s2; the callback assigns sessionId
// before Answered releases Send, so the id is set when Send returns.
await Send(new CreateNewSessionCommand
{
    WorkingDirectory = Environment.CurrentDirectory,
    MessageChannel = text,
    OnSuccess = id => Answered($"created session {sessionId = id}"),
});
foreach (var question in args[1..])
{
    // The echo is written to the channel before OnSuccess runs, so TryRead below finds it once
    // Send returns.
    await Send(new SendQuestionCommand { SessionId = sessionId, UserMessage = question, OnSuccess = () => Answered($"asked: {question}") });
    while (text.Reader.TryRead(out var answer)) Console.WriteLine($"answer: {answer}");
}
await Send(new CloseSessionCommand { SessionId = sessionId, OnSuccess = () => Answered($"closed session {sessionId}") });
// s2 was removed above, so the lookup yields a default tuple with null Text; the guard fails and
// the command falls to the last case, which calls OnFailure.
await Send(new SendQuestionCommand { SessionId = sessionId, UserMessage = "still there?", OnFailure = () => Answered("the question to the closed session failed") });

// A plain stand-in for the AI agent proxy, which is no part of this project: it keeps sessions by id
// and echoes each question through the session's channel.
static async Task RunProxyStandIn(ChannelReader<IAiAgentProxyMessage> inbox)
{
    var sessions = new Dictionary<string, (string Title, Channel<string>? Text)>();
    var count = 0;
    await foreach (var message in inbox.ReadAllAsync())
    {
        switch (message)
        {
            case InitializeCommand initialize:
                sessions[$"s{++count}"] = (initialize.Credentials.ModelName, null);
                var held = sessions.Select(s => new Session { SessionId = s.Key, Title = s.Value.Title });
                await initialize.OnSuccess!(new InitializeResult { Sessions = held.ToImmutableList() });
                break;
            case CreateNewSessionCommand create:
                var id = $"s{++count}";
                sessions[id] = (create.WorkingDirectory ?? "new session", create.MessageChannel);
                await create.OnSuccess!(id);
                break;
            // Unknown ids get a default tuple, and sessions added by initialize have a null
            // channel, so both fail this guard and reach the last case.
            case SendQuestionCommand send when sessions.GetValueOrDefault(send.SessionId).Text is { } text:
                await text.Writer.WriteAsync($"You asked: {send.UserMessage}");
                await send.OnSuccess!();
                break;
            case CloseSessionCommand close when sessions.Remove(close.SessionId):
                await close.OnSuccess!();
                break;
            case Command failed:
                await failed.OnFailure!();
                break;
        }
    }
}
