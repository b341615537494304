// Stand-in for the game's score server, not the server itself: the two pages the game asks for,
// with the rows kept in memory. Bind it to this machine: --urls http://127.0.0.1:PORT; the game
// reaches it through the http_proxy setting.
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var app = WebApplication.Create(args);
var rows = new List<Dictionary<string, string>>();
string[] key = { "table", "state", "player", "device_id" };

// Sets the score of that table's row for that state, player and device, or adds the row.
app.MapGet("/modi/update_val.php", (HttpRequest request) =>
{
    var row = key.Append("score").ToDictionary(k => k, k => request.Query[k].ToString());
    lock (rows)
    {
        var found = rows.FirstOrDefault(r => key.All(k => r[k] == row[k]));
        if (found == null) rows.Add(row);
        else found["score"] = row["score"];
    }
    return Results.Ok();
});

// The sum of score over that table's rows whose cond column equals value, as plain text (the game
// asks only for field=sum(score)).
app.MapGet("/modi/get_score.php", (string table, string cond, string value) =>
{
    lock (rows) return rows.Where(r => r["table"] == table && r.GetValueOrDefault(cond) == value).Sum(r => int.Parse(r["score"])).ToString();
});

app.Run();
