using PriceWatch;

/// <summary>
/// Does the browser's part: hands the address given on the command line to the add-in.
/// </summary>
static class SendToWatch
{
    static void Main(string[] args)
    {
        new IEAddin().SendToWatch(args[0]);
    }
}
