// The start: plays the engine's part, with the scoreboard stand-in.
public class Example
{
    public static void Main (string[] args)
    {
        // Starts listening before any score is published to that address.
        new Scoreboard ("http://localhost:5080/");
        // Constructing these runs Awake, which sets the static instance read in the loop.
        new FacebookControl ();
        new EngineControl ();
        new WebControl ().URL = "http://localhost:5080/scores.json";
        // Reads arguments in threes, skipping a trailing incomplete group, so nine arguments give
        // i = 0, 3, 6.
        for (int i = 0; i + 2 < args.Length; i += 3)
        {
            FacebookControl.instance.firstname = args[i];
            FacebookControl.instance.email = args[i + 1];
            EngineControl.instance.giftsCollected = int.Parse (args[i + 2]);
            WebControl.instance.PublishScore ();
            Console.WriteLine (WebControl.instance.scores);
        }
    }
}
