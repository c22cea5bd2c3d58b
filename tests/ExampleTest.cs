/*
 * Runs the entry point on three name, email and count triples and checks the captured console ends
 * with two players, highest score first.
 */
using Xunit;

public class ExampleTest
{
    [Fact]
    public void PublishesSignedUpPlayersAndFetchesTheBoard ()
    {
        var output = new StringWriter ();
        Console.SetOut (output);
        Example.Main (["Ann", "ann@example.com", "7", "", "", "3", "Bob", "bob@example.com", "12"]);
        Assert.EndsWith ("\n[{\"player_name\":\"Bob\",\"player_score\":12},{\"player_name\":\"Ann\",\"player_score\":7}]\n", output.ToString ());
    }
}
