/// <summary>
/// One copy step of a build feature: from a source path to a destination path, with whether the
/// copy creates files there.
/// </summary>
public class Feature
{
    public string source;
    public string destination;
    public bool createFiles;

    public Feature(string source, string destination, bool createFiles = true)
    {
        this.source = source;
        this.destination = destination;
        this.createFiles = createFiles;
    }
}
