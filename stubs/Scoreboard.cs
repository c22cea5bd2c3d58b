// Stand-in for the game's scoreboard server: an HttpListener on this machine, scores in memory.
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Web;

public class Scoreboard
{
    record Score (string player_name, int player_score);
    List<Score> scores = new ();
    HttpListener listener = new ();

    public Scoreboard (string prefix)
    {
        listener.Prefixes.Add (prefix);
        listener.Start ();
        Task.Run (Serve);
    }

    void Serve ()
    {
        while (true)
        {
            var context = listener.GetContext ();
            if (context.Request.HttpMethod == "POST")
            {
                var form = HttpUtility.ParseQueryString (new StreamReader (context.Request.InputStream).ReadToEnd ());
                int score = int.Parse (form["player_score"]);
                var hash = SHA256.HashData (Encoding.UTF8.GetBytes ((score * 1000000L).ToString ()));
                if (Convert.ToHexStringLower (hash) == form["token"])
                {
                    scores.Add (new Score (form["player_name"], score));
                }
                else
                {
                    context.Response.StatusCode = 403;
                }
            }
            var best = scores.OrderByDescending (s => s.player_score).Take (int.Parse (context.Request.QueryString["limit"]));
            context.Response.OutputStream.Write (JsonSerializer.SerializeToUtf8Bytes (best));
            context.Response.Close ();
        }
    }
}
