/// <summary>
/// Entry point: creates the XNA game and runs it until it exits.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        using (GameXNA game = new GameXNA())
        {
            game.Run();
        }
    }
}
