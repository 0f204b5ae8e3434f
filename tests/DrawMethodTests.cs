/*
 * Runs one pipe-code plug-in against the stub CAD API and checks the console lines the stub
 * prints. The test feeds the plug-in fixed dimensions and a colour string, captures the output,
 * and compares it with the expected sequence of calls and object numbers.
 */
using MainFormWithIterface;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class DrawMethodTests
{
    [Fact]
    public void DrawsTheLoftedSolidTurnedMovedAndColoured()
    {
        var method = ((IDrawMethod)new DrawMethod_UT_Z_TM_R_N.DrawMethod_UT_Z_TM_R_N()).DrawMethod();
        Assert.Equal(new[] { "UT_Z_TM_R_N" }, method.pipeCodes);
        var d = new Dictionary<string, double>
        {
            ["TMH1"] = 2, ["TML1"] = 1, ["TML2"] = 1.5, ["TMW1"] = 0.8, ["TMW2"] = 0.6, ["W"] = 3, ["P"] = 2, ["a"] = 90,
            ["x"] = 100, ["y"] = 200, ["z"] = 3, ["北偏角"] = 30
        };
        var output = new StringWriter();
        Console.SetOut(output);
        method.action(new Dictionary<string, string> { ["color"] = "#FF8000" }, d, new List<ulong>());
        // Ids 1–3 hold only if no earlier code in this process created objects, because the stub
        // counter is static. Solid 3 is turned by 北偏角 (30) and moved to x, y, z.
        Assert.StartsWith(string.Join(Environment.NewLine,
            "1: CreatePline closed=True (-1.4, 1.5, 0.056) (-1.4, -1, 0.056) (-1.4, -1, -1.944) (-1.4, 1.5, -1.944)",
            "2: CreatePline closed=True (-0.8, 1.5, 0.077) (-0.8, -1, 0.077) (-0.8, -1, -1.923) (-0.8, 1.5, -1.923)",
            "3: LoftSolid 1 2", "1: ObjectDelete", "2: ObjectDelete", "3: ObjectTransform_Z 30",
            "3: ObjectMove (0, 0, 0) (100, 200, 3)"), output.ToString());
        // Only the first and last lines are pinned, so any calls printed between them go
        // unchecked. "#FF8000" must arrive as 255 128 0.
        Assert.EndsWith("3: SetObjectColor 255 128 0" + Environment.NewLine, output.ToString());
    }
}
