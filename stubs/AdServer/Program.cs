// Stand-in for the game's ad server: get_ad.php says whether there is an ad, and ad.png sends its picture.
// Start: dotnet run --project stubs/AdServer -- --urls http://127.0.0.1:5080 --ad stubs/AdServer/ad.png
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

WebApplication app = WebApplication.Create(args);
string ad = app.Configuration["ad"];
// Result "1" with the picture's address, on the host that the request named, while the picture exists.
app.MapGet("/tvgame/get_ad.php", (HttpRequest request) => File.Exists(ad)
	? Results.Json(new { result = "1", message = "", ad_url = "http://" + request.Host + "/tvgame/ad.png" })
	: Results.Json(new { result = "0", message = "" }));
app.MapGet("/tvgame/ad.png", () => File.Exists(ad) ? Results.File(Path.GetFullPath(ad), "image/png") : Results.NotFound());
app.Run();
