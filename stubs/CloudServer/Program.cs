// Stand-in for the cloud server that the cloud client talks to (the real one can't be had here).
// It serves exactly the /api/upload/... calls that the client makes, each answering a Result
// (ResultCode 0 success, -1 failure) from what it holds in its data folder:
//   customers.json   the customers saved through SaveCustomer
//   templates.json   the personal templates and files (the client uploads none; edit this file)
//   files/{tel}/images, files/{tel}/excel   the uploaded pictures and Excel files, served at /files/...
// The SMS code of GetMessageCode is written to the console instead of being sent.
// Start: dotnet CloudServer.dll --urls http://127.0.0.1:8888 --data FOLDER
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;

var builder = WebApplication.CreateBuilder(args);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
string data = Path.GetFullPath(app.Configuration["data"] ?? "data");
Directory.CreateDirectory(data);
var json = new JsonSerializerOptions { PropertyNamingPolicy = null, WriteIndented = true, Encoder = JavaScriptEncoder.Create(UnicodeRanges.All) };
object gate = new object();

List<T> Load<T>(string name)
{
    string path = Path.Combine(data, name);
    return File.Exists(path) ? JsonSerializer.Deserialize<List<T>>(File.ReadAllText(path), json) : new List<T>();
}
void Save<T>(string name, List<T> list) => File.WriteAllText(Path.Combine(data, name), JsonSerializer.Serialize(list, json));
object Ok(object value) => new { ResultCode = 0, ResultValue = value };
object Fail(string message) => new { ResultCode = -1, ResultValue = message };
string Folder(string tel, string kind) => Path.Combine(data, "files", Path.GetFileName(tel ?? ""), kind);

var api = app.MapGroup("/api/upload");

api.MapGet("/GetMessageCode", (string tel) =>
{
    string code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
    Console.WriteLine($"SMS code for {tel}: {code}");
    return Ok(code);
});

api.MapGet("/GetCustomer", (string tel) =>
{
    lock (gate)
    {
        Customer customer = Load<Customer>("customers.json").FirstOrDefault(c => c.Tel == tel);
        return customer == null ? Fail("no customer") : Ok(customer);
    }
});

api.MapPost("/SaveCustomer", (Customer customer) =>
{
    lock (gate)
    {
        List<Customer> customers = Load<Customer>("customers.json");
        if (string.IsNullOrEmpty(customer.Tel) || customers.Any(c => c.Tel == customer.Tel)) return Fail("customer not saved");
        customer.ID = (customers.Select(c => int.Parse(c.ID)).DefaultIfEmpty(0).Max() + 1).ToString();
        customer.Email ??= "";
        customer.Address ??= "";
        customer.IndustryId ??= "";
        customers.Add(customer);
        Save("customers.json", customers);
        return Ok(customer.ID);
    }
});

api.MapGet("/GetPersonalTemplates", (int deviceType, string customerId) =>
{
    lock (gate) return Ok(Load<Template>("templates.json").Where(t => t.CustomerId == customerId && t.DeviceType == deviceType).ToList());
});

api.MapGet("/GetPersonalTemplate", (string templateId) =>
{
    lock (gate)
    {
        Template template = Load<Template>("templates.json").FirstOrDefault(t => t.ID == templateId);
        return template == null ? Fail("no template") : Ok(template);
    }
});

api.MapGet("/DeletePersonalTemplate", (string personalTemplateId) =>
{
    lock (gate)
    {
        List<Template> templates = Load<Template>("templates.json");
        if (templates.RemoveAll(t => t.ID == personalTemplateId) == 0) return Fail("no template");
        Save("templates.json", templates);
        return Ok(personalTemplateId);
    }
});

async Task<object> Upload(HttpRequest request, string tel, string kind)
{
    if (string.IsNullOrEmpty(tel) || !request.HasFormContentType) return Fail("no file");
    IFormFileCollection files = (await request.ReadFormAsync()).Files;
    if (files.Count == 0) return Fail("no file");
    string folder = Folder(tel, kind);
    Directory.CreateDirectory(folder);
    foreach (IFormFile file in files)
    {
        using FileStream stream = File.Create(Path.Combine(folder, Path.GetFileName(file.FileName)));
        await file.CopyToAsync(stream);
    }
    return Ok(files.Select(f => Path.GetFileName(f.FileName)).ToList());
}

object Urls(HttpRequest request, string tel, string kind)
{
    string folder = Folder(tel, kind);
    if (!Directory.Exists(folder)) return Ok(new List<string>());
    return Ok(Directory.GetFiles(folder).Select(f => $"{request.Scheme}://{request.Host}/files/{tel}/{kind}/{Path.GetFileName(f)}").ToList());
}

object Delete(string tel, string kind, string filename)
{
    string path = Path.Combine(Folder(tel, kind), Path.GetFileName(filename ?? ""));
    if (!File.Exists(path)) return Fail("no file");
    File.Delete(path);
    return Ok(filename);
}

api.MapPost("/UploadUserImage", (HttpRequest request, string tel) => Upload(request, tel, "images"));
api.MapPost("/UploadExcelByTel", (HttpRequest request, string tel) => Upload(request, tel, "excel"));
api.MapGet("/GetUserImage", (HttpRequest request, string tel) => Urls(request, tel, "images"));
api.MapGet("/GetCloudExcelUrls", (HttpRequest request, string tel) => Urls(request, tel, "excel"));
api.MapGet("/DeleteUserImage", (string filename, string tel) => Delete(tel, "images", filename));
api.MapGet("/DeleteCloudExcel", (string filename, string tel) => Delete(tel, "excel", filename));

app.MapGet("/files/{tel}/{kind}/{name}", (string tel, string kind, string name) =>
{
    string path = Path.Combine(Folder(tel, Path.GetFileName(kind)), Path.GetFileName(name));
    return File.Exists(path) ? Results.File(path, "application/octet-stream") : Results.NotFound();
});

app.Run();

class Customer
{
    public string ID { get; set; }
    public string Tel { get; set; }
    public string Email { get; set; }
    public string Address { get; set; }
    public string IndustryId { get; set; }
}

class Template
{
    public string ID { get; set; }
    public string CustomerId { get; set; }
    public int DeviceType { get; set; }
    public string Name { get; set; }
    public bool IsTemplate { get; set; }
    public double Height { get; set; }
    public int MaterialType { get; set; }
    public DateTime CreateTime { get; set; }
    public string ThumbnailUrl { get; set; }
    public string Content { get; set; }
}
