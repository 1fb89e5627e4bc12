using System;
using System.IO;
using SeltaTro.Template.Application;
using SeltaTro.Utility;
using Xunit;

public class SmokeTests : IClassFixture<Devices>
{
    public SmokeTests(Devices d) { }

    [Fact]
    public void Sequence_GrossIntoVariable()
    {
        LocalSettings.FileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "selta-smoke.config");
        ZendaliaApplication.StartApplication("SMOKE");
        Guid seq = Guid.NewGuid();
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Sequences] ([Oid],[Name]) VALUES (@Param1,@Param2)", seq, "WEIGH");
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Steps] ([Oid],[Sequence],[Action],[StepId],[Value],[Variable]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5,@Param6)", Guid.NewGuid(), seq, 15, 1, "A", "W");
        ZendaliaApplication.ExecuteSequence("WEIGH");
        Assert.Equal(20.0, Convert.ToDouble(ZendaliaApplication.GetValue("W")));
    }
}
