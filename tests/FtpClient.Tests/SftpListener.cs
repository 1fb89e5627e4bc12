/*
 * Starts a throwaway sshd for SFTP tests. The constructor builds a temporary folder holding a
 * world-writable Root/in, a fresh host key, a patched shadow copy and a config file. It then
 * launches sshd in its own mount namespace and polls its port. Dispose kills that process and
 * removes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Debian's sshd on 127.0.0.1 serving SFTP only, over the folder Root: the user "nobody" logs in with the
/// password "secret", which stands in a copy of /etc/shadow mounted for sshd alone (a private mount namespace).
/// </summary>
class SftpListener : IDisposable
{
    public readonly string Root;
    /// <summary>
    /// A random port from 20000 to 39999, written into the sshd config below.
    /// </summary>
    public readonly int Port = 20000 + new Random().Next(20000);
    readonly string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sshd" + Guid.NewGuid().ToString("N"));
    readonly Process sshd;

    public SftpListener()
    {
        Root = dir + "/root";
        Directory.CreateDirectory(Root + "/in");
        Run("chmod", "-R 777 " + Root);
        Run("ssh-keygen", "-q -t ed25519 -N \"\" -f " + dir + "/key");
        // Only the password field of the nobody line is replaced and the rest of the file is kept;
        // (?m) makes ^ match at every line start.
        File.WriteAllText(dir + "/shadow", System.Text.RegularExpressions.Regex.Replace(File.ReadAllText("/etc/shadow"), "(?m)^nobody:[^:]*:",
            "nobody:$6$abc$IdWKNKTJEb8LxY7CGg8YBXlvtfZzFw7Mp/r6niK9YB2mdvgY..TKjv1T..8RadRt2qvUHYRLr/TsVArtr91iR1:"));
        File.WriteAllText(dir + "/cfg", "ListenAddress 127.0.0.1\nPort " + Port + "\nHostKey " + dir + "/key\nPidFile " + dir + "/pid\nUsePAM no\n" +
            "PasswordAuthentication yes\nStrictModes no\nForceCommand internal-sftp\nSubsystem sftp internal-sftp\n");
        Directory.CreateDirectory("/run/sshd");
        // The bind mount happens inside unshare -m, so only this process tree sees the copied
        // shadow. exec and -D keep sshd in the started process, so Kill in Dispose stops sshd
        // itself.
        sshd = Process.Start(new ProcessStartInfo("unshare", "-m sh -c \"mount --bind " + dir + "/shadow /etc/shadow && exec /usr/sbin/sshd -D -f " + dir + "/cfg\"") { UseShellExecute = false });
        // Waits at most 50 × 100 ms; the constructor returns even if sshd never starts listening.
        for (int i = 0; i < 50 && !Listening(); i++) Thread.Sleep(100);
    }

    bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", Port)) return true; }
        catch (SocketException) { return false; }
    }

    static void Run(string file, string args)
    {
        using (var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false })) p.WaitForExit();
    }

    public void Dispose()
    {
        sshd.Kill();
        sshd.WaitForExit();
        Directory.Delete(dir, true);
    }
}
