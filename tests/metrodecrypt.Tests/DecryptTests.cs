/*
 * Calls private static methods of the metro_decrypt.decrypt type in the metro assembly through
 * reflection. The tests cover a round trip through its own encrypt and decrypt, the error logged
 * for a missing input, and Main given a wrong first argument.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// The pass string that opens Main is not passed here: the tests begin behind it.
public class DecryptTests
{
    static readonly Type Decrypt = Type.GetType("metro_decrypt.decrypt, metro");
    /// <summary>
    /// Log file where the tested code writes its error lines.
    /// </summary>
    const string Log = @"\FlashDisk\Public\Utility\metro_log.txt";

    static object Call(string name, params object[] args) =>
        Decrypt.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

    [Fact]
    public void FileItsOwnSchemeWritesIsReadBack()
    {
        string file = Path.GetTempFileName();
        // The text written is read back, and only its opening is compared.
        Call("EncryptTextToFile", "<a><b><c><main k=\"1\"><test k=\"2\"><roam k=\"3\">", file);
        Assert.StartsWith("<a><b><c><main", (string)Call("DecryptTextFromFile", file));
        File.Delete(file);
    }

    [Fact]
    public void MissingInputIsLoggedAsError7()
    {
        // A missing input gives null and an error[7] line in the log.
        Assert.Null(Call("DecryptTextFromFile", "/nonexistent/metro.crx"));
        Assert.Contains("metro.exe error[7]", File.ReadAllText(Log));
    }

    [Fact]
    public void WrongPassStringDoesNothing()
    {
        string output = Path.Combine(Path.GetTempPath(), "metro_out.txt");
        File.Delete(output);
        // Nine arguments; the last names the output, which must not be created when the first one
        // is wrong.
        Call("Main", (object)new[] { "wrong", "", "", "", "", "", "", "", output });
        Assert.False(File.Exists(output));
    }
}
